// Stands in for the host application's user-object enums (namespace torneTec.BusNavigator.Data.Model.UserObjects.Enums).
namespace torneTec.BusNavigator.Data.Model.UserObjects.Enums
{
    /// <summary>Whether a filter condition lets matching frames pass or blocks them.</summary>
    public enum FilterConditionBehavior { Whitelist, Blacklist }
}
