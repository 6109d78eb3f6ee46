namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Data
{
    /// <summary>
    /// This ensures the implementation of an own gethashcode function
    /// which is using for comparison of two data objects.
    /// </summary>
    public interface IHashable
    {
        /// <summary>
        /// Redeclaring GetHashCode forces implementers to supply it; object's version would
        /// otherwise suffice.
        /// </summary>
        int GetHashCode();
    }
}
