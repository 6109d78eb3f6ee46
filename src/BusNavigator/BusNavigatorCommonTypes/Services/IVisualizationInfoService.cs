/*
 * Shared display settings for monitoring: ID format and data byte format, both settable, and an
 * alternate row color, all with change notification.
 */
using torneTec.BusNavigator.Internal.MonitoringViewSettings;
using System.ComponentModel;
using System.Windows.Media;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services
{
    public interface IVisualizationInfoService: INotifyPropertyChanged
    {
        VisualType IdFormat { get; set; }
        VisualType DataByteFormat { get; set; }

        Color RowColorAlternate { get; }
    }
}
