// Stands in for the host application's variables (namespace torneTec.BusNavigator.Data.Model.Features.Interfaces).
namespace torneTec.BusNavigator.Data.Model.Features.Interfaces
{
    public interface IVariable { }
}
