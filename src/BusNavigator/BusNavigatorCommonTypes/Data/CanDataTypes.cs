using torneTec.BusNavigator.BusNavigatorCommonTypes.Attributes;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Data
{
    /// <summary>
    /// Bit rate switch of a CAN FD frame.
    /// </summary>
    public enum BitRateSwitch : byte
    {
        /// <summary>
        /// None is shown as "---". Slow is shown as bit value 0 and Fast as bit value 1.
        /// </summary>
        [DisplayString("---")]
        None = 0,

        [DisplayString("0")]
        Slow = 1,

        [DisplayString("1")]
        Fast = 2,
    }

    /// <summary>
    /// Status of the bus.
    /// </summary>
    public enum BusStatus : byte
    {
        /// <summary>
        /// The states use single bit values, but the enum has no Flags attribute. Unknown (16) and
        /// None (0) both stand for an unknown state and show different texts.
        /// </summary>
        [DisplayString("Bus Status Unknown")]
        None = 0,

        [DisplayString("Bus Off")]
        Off = 1,

        [DisplayString("Bus Passive")]
        Passive = 2,

        [DisplayString("Bus Active")]
        Active = 4,

        [DisplayString("Bus Warning")]
        Warning = 8,

        [DisplayString("Bus State Unknown")]
        Unknown = 16,
    }

    /// <summary>
    /// Types of CAN frames.
    /// </summary>
    public enum CANFrameType : byte
    {
        None = 0,
        Data = 1,
        Status = 2,
        Error = 3,
    }

    /// <summary>
    /// Identifier formats of CAN frames.
    /// </summary>
    public enum IdFormat : byte
    {
        /// <summary>
        /// Bit 0 of the value marks an extended identifier and bit 1 marks CAN FD. For example,
        /// FDExtended is 3, which is 1 + 2.
        /// </summary>
        [DisplayString("CAN STD")]
        Standard = 0,

        [DisplayString("CAN XTD")]
        Extended = 1,

        [DisplayString("CAN FD STD")]
        FDStandard = 2,

        [DisplayString("CAN FD XTD")]
        FDExtended = 3,
    }
}
