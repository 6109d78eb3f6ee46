using System;
using System.CodeDom;

namespace torneTec.BusNavigator.Monitoring.DataService
{
    /// <summary>
    /// Represents an attribute of the BusType.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    public class BusTypeAttribute : Attribute
    {
        private readonly string displayString;

        private BusType busType;

        /// <summary>
        /// Initializes a new instance of the <see cref="BusTypeAttribute"/> class.
        /// </summary>
        /// <param name="busType">Type of the bus.</param>
        /// <param name="displayString">The display string.</param>
        public BusTypeAttribute(BusType busType, string displayString)
        {
            this.busType = busType;

            // Stored without a check, so it can be null or empty.
            this.displayString = displayString;
        }
        
        /// <summary>
        /// Gets the DisplayString value of this bus.
        /// </summary>
        /// <value>The display string.</value>
        public string DisplayString
        {
            get { return this.displayString; }
        }

        public BusType BusType
        {
            get { return this.busType; }
        }
    }
}
