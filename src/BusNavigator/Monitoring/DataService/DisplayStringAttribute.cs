/*
 * An attribute that holds one display string, given when the attribute is applied and read-only
 * afterwards.
 */
using System;

namespace torneTec.BusNavigator.Monitoring.DataService
{
    public class DisplayStringAttribute : Attribute
    {
        private string displayString;


        public DisplayStringAttribute(string displayString)
        {
            this.displayString = displayString;
        }


        /// <summary>
        /// There is no setter, so the value passed to the constructor, null included, stays
        /// unchanged.
        /// </summary>
        public string DisplayString
        {
            get { return displayString; }
        }

    }
}
