// Stands in for the host application's progress bar context.
namespace torneTec.ControlDesk.ProgressBar
{
    public interface IProgressContext { }
}
