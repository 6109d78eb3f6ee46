// Stands in for the host application's variable access of the service decoder.
namespace torneTec.ControlDesk.BusDecoder.Formatter.FrameIdentifierBased.SomeIP.VariableFramework
{
    public interface IVariableFrameworkAccess { }
}
