using System;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Services;


namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Data
{
    /// <summary>
    /// Display record for a single signal. Ordering compares ShortName only, so signals with equal
    /// names sort as equal whatever their values.
    /// </summary>
    public struct Signal : IComparable, IComparable<Signal>
    {
        /// <summary>
        /// Color used to draw the signal name.
        /// </summary>
        public readonly DisplayColor Color;

        /// <summary>
        /// The Signal name.
        /// </summary>
        public String ShortName;

        /// <summary>
        /// The signal value as string.
        /// </summary>
        public String Value;

        /// <summary>
        /// The physical unit of the signal value.
        /// </summary>
        public String Unit;

        /// <summary>
        /// The datatype of the signal.
        /// </summary>
        public String Datatype;

        /// <summary>
        /// The update bit of the signal.
        /// </summary>
        public bool? UpdateBit;

        /// <summary>
        /// The number of bits used by this signal.
        /// </summary>
        public byte? BitLength;

        /// <summary>
        /// The description (Comment) of the signal.
        /// </summary>
        public String Description;

        /// <summary>
        /// The direction of the signal, either incoming or outgoing.
        /// </summary>
        public Direction Direction;

        public Services.ResourceService.SignalIconParams? IconParams;
        
        /// <summary>
        /// Creates a new signal representation.
        /// </summary>
        public Signal(string shortName, string value, string unit, string datatype, bool updateBit, byte bitLength, string description, Direction direction, Services.ResourceService.SignalIconParams? iconParams, DisplayColor color)
        {
            ShortName = shortName;
            Value = value;
            Unit = unit;
            Datatype = datatype;
            UpdateBit = updateBit;
            BitLength = bitLength;
            Description = description;
            Direction = direction;
            IconParams = iconParams;
            Color = color;
        }
         
        /// <summary>
        /// Creates a new signal representation.
        /// </summary>
        public Signal(string shortName, string value, string unit, string datatype, Direction direction, DisplayColor color)
        {
            ShortName = shortName;
            Value = value;
            Unit = unit;
            Datatype = datatype;
            Direction = direction;
            Color = color;

            UpdateBit = null;
            BitLength = null;
            Description = null;
            IconParams = null;
        }

        #region Comparison
        /// <summary>
        /// Throws if obj is not a Signal. A null ShortName on this instance also throws.
        /// </summary>
        public int CompareTo(object obj)
        {
            return ShortName.CompareTo(((Signal)obj).ShortName);
        }

        public int CompareTo(Signal s)
        {
            return ShortName.CompareTo(s.ShortName);
        }
        #endregion
    }
}
