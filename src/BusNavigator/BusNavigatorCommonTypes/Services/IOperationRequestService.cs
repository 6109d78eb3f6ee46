/*
 * Requests a UserObjectOperation on an object for a Feature and a BusType and returns a bool;
 * suppressErrors defaults to false.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services
{
    public interface IOperationRequestService
    {
        bool RequestOperation(torneTec.BusNavigator.Data.Model.Base.Interfaces.IBnObject obj, Feature feature, torneTec.BusNavigator.Data.Model.Bus.Enums.BusType busType, UserObjectOperation userObjectOperation, bool suppressErrors = false);
    }
}
