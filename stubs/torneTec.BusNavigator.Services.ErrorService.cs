// Stands in for the host application's error service types (namespace torneTec.BusNavigator.Services.ErrorService).
namespace torneTec.BusNavigator.Services.ErrorService
{
    /// <summary>A message a validator hands back to its caller.</summary>
    public interface IErrorMessage { }
}
