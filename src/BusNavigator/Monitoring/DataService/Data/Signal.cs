namespace torneTec.BusNavigator.Monitoring.DataService.Data
{
    using System;
    using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;
    using torneTec.BusNavigator.BusNavigatorCommonTypes.Services.ResourceService;

    /// <summary>
    /// Datastructure for a Signal
    /// </summary>
    public struct Signal : IComparable, IComparable<Signal> {
        #region public fields

        /// <summary>
        /// Optional <see cref="SignalIconParams"/>
        /// </summary>
        public SignalIconParams? iconParams;

        /// <summary>
        /// Name of the Signal
        /// </summary>
        public string shortName;

        /// <summary>
        /// Value of the Signal
        /// </summary>
        public string value;

        /// <summary>
        /// Unit of the Signal
        /// </summary>
        public string unit;

        /// <summary>
        /// the Datatype of the Signal
        /// </summary>
        public string datatype;

        /// <summary>
        /// Optional (<see cref="bool"/>, can be <see langword="null"/>) Updatebit of the Signal. <see langword="null"/> means, that the hardware does not support the updatebit.
        /// </summary>
        public bool? updateBit;

        /// <summary>
        /// Optional (<see cref="byte"/>, can be <see langword="null"/>) Bitlength of the Signal. <see langword="null"/> means, that the bitlength is not available.
        /// </summary>
        public byte? bitLength;

        /// <summary>
        /// Optional description of the Signal. <see langword="null"/> means, that the description is not available.
        /// </summary>
        public string description;

        /// <summary>
        /// The direction of the Signal.<br/>
        /// Control = Published by Master<br/>
        /// Status = Published by Slave
        /// </summary>
        public Direction direction;

        /// <summary>
        /// The color of the signal instance
        /// </summary>
        public readonly DisplayColor color;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="Signal"/> struct.
        /// </summary>
        /// <param name="shortName"><see cref="shortName"/></param>
        /// <param name="value"><see cref="value"/></param>
        /// <param name="unit"><see cref="unit"/></param>
        /// <param name="datatype"><see cref="datatype"/></param>
        /// <param name="updateBit">Optional (<see cref="bool"/>, can be <see langword="null"/>) <see cref="updateBit"/>. Value <see langword="null"/> means, that the updatebit is not supported.</param>
        /// <param name="bitLength">Optional (<see cref="byte"/>, can be <see langword="null"/>) <see cref="bitLength"/>. Value <see langword="null"/> means, that the bitLength is not available.</param>
        /// <param name="description">Optional <see cref="description"/> of the Signal. <see langword="null"/> means, that the description is not available.</param>
        /// <param name="direction"><see cref="direction"/></param>
        /// <param name="iconParams">The <see cref="iconParams"/></param>
        /// <param name="color">The color</param>
        public Signal(string shortName, string value, string unit, string datatype, bool updateBit, byte bitLength, string description, Direction direction, SignalIconParams? iconParams, DisplayColor color) {
            // Every field is assigned, as a struct constructor requires; updateBit and bitLength
            // always get a value here, so they are never null through this constructor.
            this.shortName = shortName;
            this.value = value;
            this.unit = unit;
            this.datatype = datatype;
            this.updateBit = updateBit;
            this.bitLength = bitLength;
            this.description = description;
            this.direction = direction;
            this.iconParams = iconParams;
            this.color = color;
        }
        /// <summary>
        /// Constructor without updatebit, bitlength and descritption
        /// </summary>
        /// <param name="shortName"></param>
        /// <param name="value"></param>
        /// <param name="unit"></param>
        /// <param name="datatype"></param>
        /// <param name="direction"></param>
        /// <param name="color"></param>
        public Signal(string shortName, string value, string unit, string datatype, Direction direction, DisplayColor color) {
            // Nullable fields are set to null explicitly to mark updatebit, bitlength and
            // description as unavailable, not false or zero.
            this.shortName = shortName;
            this.value = value;
            this.unit = unit;
            this.datatype = datatype;
            updateBit = null;
            bitLength = null;
            description = null;
            this.direction = direction;
            this.color = color;
            // No icon parameters are given through this constructor.
            this.iconParams = null;
        }

        /// <summary>
        /// CompareTo using the shortName
        /// </summary>
        /// <param name="obj"></param>
        public int CompareTo(object obj) {
            // Throws InvalidCastException if obj is not a Signal, and NullReferenceException if
            // this shortName is null. Order is culture-sensitive string comparison.
            return this.shortName.CompareTo(((Signal)obj).shortName);
        }

        /// <summary>
        /// CompareTo using the shortName
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public int CompareTo(Signal s) {
            // A null shortName on s sorts before any non-null name; a null on this instance
            // throws.
            return this.shortName.CompareTo(s.shortName);
        }
    }
}
