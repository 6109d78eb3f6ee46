/*
 * Collects bus statistic snapshots for one bus type and shows them through a bus-specific viewer.
 * ConfigureIfNeeded has to run first: it picks a viewer and updater pair for CAN, CAN FD or LIN
 * and copies the viewer's bindings, and until then AddStatisticFrame refuses every frame. Each
 * accepted frame is built by the updater from the newest stored snapshot plus an update model and
 * is then appended to the circular buffer. ShowLatestStatistics and ShowStatisticsAtTimestamp read
 * that buffer, while Reset and LoadFromLogfile empty it or fill it again.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic;

using System.Collections.Generic;
using System.Linq;
using Extensions;
using LogFile;
using Base;
using Can;
using Lin;
using Helpers;

internal class BusStatisticController : IBusStatisticController
{
    /// <summary>
    /// Filled from the current viewer's bindings on each Configure and cleared first, so switching
    /// the bus type never mixes bindings from two viewers.
    /// </summary>
    private readonly List<IBusStatisticBinding> bindingValues = [];
    /// <summary>
    /// Snapshot history; the last enumerated entry is the newest one and is the base for the next
    /// update.
    /// </summary>
    private readonly ICircularBuffer<IBusStatisticValueModel> statisticFrames;
    /// <summary>
    /// Total frame count of the previous accepted update; it starts at 1 so the very first update
    /// is processed even when its count is 0. Example: counts 0 then 0 mean the first is processed
    /// (last was 1) and the second is skipped.
    /// </summary>
    private uint lastIncrementFrameCount = 1;

    private IBusStatisticUpdater statisticUpdater;
    private IBusStatisticViewer statisticViewer;
    private LogFileBusType busType;
    private bool isConfigured;

    public IReadOnlyList<IBusStatisticBinding> BindingValues => bindingValues.AsReadOnly();

    /// <summary>
    /// Copies the buffer on every read, so callers get a snapshot that later adds do not change.
    /// </summary>
    public IReadOnlyList<IBusStatisticValueModel> StatisticFrames => statisticFrames.ToList().AsReadOnly();

    public BusStatisticController(int bufferCapacity)
    {
        statisticFrames = new CircularBuffer<IBusStatisticValueModel>(bufferCapacity);
    }

    /// <summary>
    /// Returns true after a first configuration attempt, even for a bus type that leaves the
    /// controller unconfigured; once configured, ReconfigureIfNeeded decides the result.
    /// </summary>
    public bool ConfigureIfNeeded(LogFileBusType busType)
    {
        if (isConfigured)
        {
            return ReconfigureIfNeeded(busType);
        }

        Configure(busType);
        return true;
    }

    private void Configure(LogFileBusType busType)
    {
        bindingValues.Clear();
        this.busType = busType;

        switch (this.busType)
        {
            case LogFileBusType.CAN:
                statisticViewer = new BusStatisticViewerCan(false);
                statisticUpdater = new BusStatisticUpdaterCan();
                break;
            case LogFileBusType.CANFD:
                statisticViewer = new BusStatisticViewerCan(true);
                statisticUpdater = new BusStatisticUpdaterCan();
                break;
            case LogFileBusType.LIN:
                statisticViewer = new BusStatisticViewerLin();
                statisticUpdater = new BusStatisticUpdaterLin();
                break;
            // No viewer is set and the controller stays unconfigured, so AddStatisticFrame keeps
            // returning false for Ethernet and FlexRay.
            case LogFileBusType.Ethernet:
            case LogFileBusType.FlexRay:
                // Currently not supported; the previous bus's viewer and updater are dropped.
                statisticViewer = null;
                statisticUpdater = null;
                return;
        }

        // Reached only through the CAN, CAN FD and LIN cases, which are the ones that set
        // statisticViewer.
        statisticViewer.Bindings.ForEach(bindingValues.Add);
        isConfigured = true;
    }

    public bool ReconfigureIfNeeded(LogFileBusType busType)
    {
        // Compared with the last requested bus type, including an unsupported one; an equal type
        // returns false without any work.
        if (this.busType == busType)
        {
            return false;
        }
        // Clearing the flag makes ConfigureIfNeeded go into Configure, which then returns true.
        isConfigured = false;
        return ConfigureIfNeeded(busType);
    }

    public void Reset()
    {
        // The updater is null before the first configuration and after an unsupported bus type.
        statisticUpdater?.Reset();
        statisticFrames.Clear();
        // With the buffer now empty, LastOrDefault yields null, so the viewer is shown null unless
        // IsPaused is set.
        ShowLatestStatistics();
    }

    /// <summary>
    /// Only ShowLatestStatistics checks this; ShowStatisticsAtTimestamp shows frames even while
    /// paused.
    /// </summary>
    public bool IsPaused { get; set; }

    public void ShowLatestStatistics()
    {
        if (!IsPaused)
        {
            statisticViewer?.Show(statisticFrames.AsEnumerable().LastOrDefault());
        }
    }

    public void ShowStatisticsAtTimestamp(double targetTime)
    {
        if (statisticViewer == null)
        {
            return;
        }

        // The probe model carries only a Timestamp holding targetTime, and
        // BusStatisticSnapshotComparer matches it against the stored snapshots; an empty buffer
        // shows null.
        var model = statisticFrames.AsEnumerable().Any()
            ? SearchHelper.BinarySearchBoundsFirst(statisticFrames.ToList(), new BusStatisticValueModel
            {
                Timestamp = new StatisticValue<double>(BusStatisticType.StatisticTime, false, false, targetTime)
            }, new BusStatisticSnapshotComparer())
            : null;

        statisticViewer.Show(model);
    }

    public bool AddStatisticFrame(double targetTime, IBusStatisticUpdateModel updateModel, out IBusStatisticValueModel resultingStatisticFrame)
    {
        resultingStatisticFrame = null;
        if (!isConfigured)
        {
            return false;
        }

        var totalFrameCount = updateModel.GetTotalFrameCount();
        // Two zero counts in a row mean there is nothing new to record.
        if (totalFrameCount == 0 && lastIncrementFrameCount == 0)
        {
            // Nothing has to be updated
            return false;
        }
        lastIncrementFrameCount = totalFrameCount;

        // The updater gets null when the buffer is empty and may produce no frame, in which case
        // nothing is stored and false is returned.
        statisticUpdater.UpdateModel(statisticFrames.AsEnumerable().LastOrDefault(), targetTime, updateModel, out resultingStatisticFrame);
        if (resultingStatisticFrame != null)
        {
            statisticFrames.Add(resultingStatisticFrame);
            return true;
        }
        return false;
    }

    public void LoadFromLogfile(IEnumerable<IBusStatisticValueModel> statisticFrames)
    {
        Reset();
        // Reuses the stored bus type; when already configured this does nothing.
        ConfigureIfNeeded(busType);
        this.statisticFrames.AddRange(statisticFrames);
        if (this.statisticFrames.AsEnumerable().Any())
        {
            // Jumps the view to the last loaded snapshot; a missing timestamp value becomes 0.
            ShowStatisticsAtTimestamp(this.statisticFrames.AsEnumerable().Last().Timestamp.Value.GetValueOrDefault());
        }
    }
}
