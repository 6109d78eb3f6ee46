// Stands in for the host application's visualization instruments (namespace torneTec.Visualization.Automation.Internal).
namespace torneTec.Visualization.Automation.Internal
{
    public interface ITabbedArrayInstrumentInternal { }
}
