// Stands in for the host application's base object interface (namespace torneTec.BusNavigator.Data.Model.Base.Interfaces).
namespace torneTec.BusNavigator.Data.Model.Base.Interfaces
{
    public interface IBnObject { }
}
