/*
 * Operations on monitors: lifecycle notifications, task ID lookup for a bus type, resync, window
 * handling, loading and saving monitoring data, paged access to displayed lines, and expanding or
 * collapsing rows by index. Most calls take an IMonitor.
 */
using torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile;
using torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.LogFileSuccessInfo;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Services;
using System;
using System.Collections.Generic;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services.MonitorService
{
    public interface IMonitorAccessService
    {
        bool MonitorAdded(torneTec.BusNavigator.Data.Model.UserObjects.Interfaces.IMonitor monitor);
        bool MonitorRemoved(torneTec.BusNavigator.Data.Model.UserObjects.Interfaces.IMonitor monitor);
        bool MonitorStarted(torneTec.BusNavigator.Data.Model.UserObjects.Interfaces.IMonitor monitor);
        bool MonitorStopped(torneTec.BusNavigator.Data.Model.UserObjects.Interfaces.IMonitor monitor);
        /// <summary>
        /// Takes the general IBnObject rather than IMonitor, together with a BusType, and returns
        /// an unsigned task ID.
        /// </summary>
        uint GetMonitoringTaskId(torneTec.BusNavigator.Data.Model.Base.Interfaces.IBnObject monitor, torneTec.BusNavigator.Data.Model.Bus.Enums.BusType busType);
        void ResyncFromControl(torneTec.BusNavigator.Data.Model.UserObjects.Interfaces.IMonitor monitor);
        void SaveWindowPositions();
        /// <summary>
        /// Identifies the monitor by platform name and a native-sized window handle rather than by
        /// an IMonitor object.
        /// </summary>
        bool CloseMonitor(string platformName, nint handle);
        bool HighlightMonitoringView(torneTec.BusNavigator.Data.Model.UserObjects.Interfaces.IMonitor monitor);
        bool LoadMonitoringData(torneTec.BusNavigator.Data.Model.UserObjects.Interfaces.IMonitor monitor, string filePath, int sectionIndex);
        /// <summary>
        /// Returns a LogFileSuccessInfo instead of a bool; useSyncTime and exportBusStatistics are
        /// passed through with the file path.
        /// </summary>
        LogFileSuccessInfo SaveMonitoringData(torneTec.BusNavigator.Data.Model.UserObjects.Interfaces.IMonitor monitor, string filePath, bool useSyncTime, bool exportBusStatistics);
        (List<string[]>, List<string>) GetLineData(torneTec.BusNavigator.Data.Model.UserObjects.Interfaces.IMonitor realMonitor, uint startIndex, uint length);
        /// <summary>
        /// Expand and Collapse address a row by an unsigned index, the same type GetLineData uses
        /// for its start index and length.
        /// </summary>
        void Expand(torneTec.BusNavigator.Data.Model.UserObjects.Interfaces.IMonitor monitor, uint index);
        void Collapse(torneTec.BusNavigator.Data.Model.UserObjects.Interfaces.IMonitor monitor, uint index);
    }
}
