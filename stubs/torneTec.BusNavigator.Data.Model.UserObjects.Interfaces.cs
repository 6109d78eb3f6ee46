// Stands in for the host application's user objects (namespace torneTec.BusNavigator.Data.Model.UserObjects.Interfaces).
namespace torneTec.BusNavigator.Data.Model.UserObjects.Interfaces
{
    public interface IUserObject { }
    public interface ILogging : IUserObject { }
    public interface IMonitor : IUserObject { }
    public interface IReplay : IUserObject { }
}
