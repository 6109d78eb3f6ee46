// Stands in for the host application's layout documents (namespace torneTec.Visualization.Layouter).
namespace torneTec.Visualization.Layouter
{
    public interface ILayoutDocument { }
}
