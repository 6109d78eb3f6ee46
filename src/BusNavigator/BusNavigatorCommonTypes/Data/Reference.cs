namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Data
{
    /// <summary>
    /// Wraps a value in a class so that several holders share one mutable slot.
    /// </summary>
    public class Reference<T>
    {
        /// <summary>
        /// the object that is referenced
        /// </summary>
        public T Value { get; set; }

        public Reference(T value)
        {
            Value = value;
        }
    }
}
