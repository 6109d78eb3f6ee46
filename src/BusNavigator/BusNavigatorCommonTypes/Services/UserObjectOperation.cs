/*
 * Operation kinds passed to IOperationRequestService, from Add at 0 to Generate at 4.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services
{
    public enum UserObjectOperation
    {
        //User object operations
        Add,
        Remove,
        Clear,
        Enable,
        Generate
    }
}
