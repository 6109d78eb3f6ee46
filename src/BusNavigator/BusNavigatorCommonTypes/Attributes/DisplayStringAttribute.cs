/*
 * Gives a member a literal label, as LINDatagram does with "Dir" for Direction.
 */
using System;


namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Attributes
{
    public class DisplayStringAttribute : Attribute
    {
        public DisplayStringAttribute(string displayString)
        {
            DisplayString = displayString;
        }

        public string DisplayString { get; }
    }
}
