namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Data
{ 
    /// <summary>
    /// Data field generator options.
    /// </summary>
    public enum DataFieldGeneratorOptions
    {
        /// <summary>
        /// No options.
        /// </summary>
        None = 0,

        /// <summary>
        /// Generate a code for the property getter.
        /// </summary>
        PropertyGetter = 1,
        
        /// <summary>
        /// Field is column.
        /// </summary>
        Column = 2,
    }
}
