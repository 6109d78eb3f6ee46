namespace torneTec.BusNavigator.Monitoring.DataService.Data
{
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;

    /// <summary>
    /// Internal structure for uniquely identifying a FlexRay message.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct FLX_InternalIdentifier : IEquatable<FLX_InternalIdentifier>
    {
        /// <summary>
        /// asUInt shares bytes 0-3 with the fields below, so equality and hashing cover slot, cycle
        /// count and channel in one 32-bit compare. For example, slot 0x0102 puts 0x02 at byte 0
        /// and 0x01 at byte 1, and cycle 5 puts 0x05 at byte 2.
        /// </summary>
        [FieldOffset(0)]
        private uint asUInt;
        [FieldOffset(0)]
        public UInt16 slotID;
        [FieldOffset(2)]
        public byte cycleCount;
        [FieldOffset(3)]
        public FLXChannel channel;

        /// <summary>
        /// Constructor
        /// </summary>
        public FLX_InternalIdentifier(UInt16 slotId, byte cycleCount, FLXChannel channel)
        {
            // Zeroing the whole word first meets the struct definite-assignment rule. It must come
            // before the field writes, because writing asUInt afterwards would overwrite them.
            this.asUInt = 0;
            Thread.MemoryBarrier();

            this.slotID = slotId;
            this.cycleCount = cycleCount;
            this.channel = channel;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public FLX_InternalIdentifier(ref FLXDatagram d)
        {
            this.asUInt = 0;
            Thread.MemoryBarrier();

            this.slotID = d.id;
            this.cycleCount = d.cycleCount;
            this.channel = d.channel;
        }

        /// <summary>
        /// Hash code, to be able to use FLX identifier within Dictionary.
        /// </summary>
        public int GetHashCode()
        {
            // Hashing the overlaid word keeps GetHashCode consistent with Equals for Dictionary
            // keys.
            return this.asUInt.GetHashCode();
        }

        /// <summary>
        /// Determines, whether an instance of FlxInternalIdentifier is equal to this instance.
        /// </summary>
        public bool Equals(FLX_InternalIdentifier other)
        {
            // Two identifiers are equal only when all four overlaid bytes match.
            return (this.asUInt == other.asUInt);
        }
    }
}
