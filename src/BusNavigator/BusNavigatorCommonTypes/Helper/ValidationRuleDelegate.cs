namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Helper
{
    /// <summary>
    /// Validation rule as delegate.
    /// </summary>
    /// <param name="instance">The source instance.</param>
    /// <param name="memberName">The member name for which the value is needed.</param>
    /// <returns>Error string, empty if ok</returns>
    public delegate string ValidationRuleDelegate(object instance, string memberName);
}
