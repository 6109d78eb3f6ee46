// Stands in for the host application's time-cursor event (namespace torneTec.Common.Visualization).
namespace torneTec.Common.Visualization
{
    /// <summary>Raised when the synchronised time cursor moves to a new position.</summary>
    public delegate void SyncCursorPosEventHandler(object sender, double position);
}
