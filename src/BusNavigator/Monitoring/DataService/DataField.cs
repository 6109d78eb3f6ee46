/*
 * Holds a field description: its runtime type, a label to show, an internal key that defaults to
 * the label, and a visibility flag that is true unless the second constructor sets it.
 */
using System;

namespace torneTec.BusNavigator.Monitoring.DataService
{
    public struct DataField
    {
        public Type Type;
        public string DisplayString;
        public string InternalString;
        public bool Visible;

        public DataField(Type type, string displayString, string internalString = null)
        {
            this.Type = type;
            this.DisplayString = displayString;
            // A null internal key falls back to the label, so DataField(typeof(string), "Name")
            // gets InternalString "Name".
            this.InternalString = internalString ?? displayString;
            this.Visible = true;
        }

        public DataField(Type type, string displayString, bool visible, string internalString = null)
        {
            this.Type = type;
            this.DisplayString = displayString;
            this.InternalString = internalString ?? displayString;
            this.Visible = visible;
        }
    }
}
