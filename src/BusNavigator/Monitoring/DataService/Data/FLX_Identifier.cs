namespace torneTec.BusNavigator.Monitoring.DataService.Data
{
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;
    
    /// <summary>
    /// Helper struct representing a FlexrayId, changes between the hardware versions
    /// </summary>
    /// 
    [StructLayout(LayoutKind.Explicit)]
    public struct FLX_Identifier : IComparable, IComparable<FLX_Identifier> {
        /// <summary>
        /// The given id as a 64 bit unsigned int
        /// </summary>
        [FieldOffset(0)]
        internal ulong asUlong;

        /// <summary>
        /// the given slotId in a 1-bit shifted representation
        /// </summary>
        [FieldOffset(6)]
        internal ushort slotIDOneBitShifted;

        /// <summary>
        /// Union of slotIDOneBitShifted + a=0/b=1
        /// </summary>
        [FieldOffset(6)]
        internal FLXChannel channel;

        /// <summary>
        /// what kind of id was used
        /// </summary>
        [FieldOffset(5)]
        internal FLX_IdentifierType identifierType;

        /// <summary>
        /// cycleRepetition in case of FLX_IdentifierType.CycleRepetition
        /// </summary>
        [FieldOffset(4)]
        internal byte cycleRepetition;

        /// <summary>
        /// the cycle on which the ID shall send in case of FLX_IdentifierType.CycleCount
        /// </summary>
        [FieldOffset(4)]
        internal byte cycleCount;

        /// <summary>
        /// the basecycle on which the ID shall send in case of FLX_IdentifierType.CycleRepetition
        /// </summary>
        [FieldOffset(3)]
        internal byte baseCycle;

        /// <summary>
        /// Constructor for ids with a cycle repition other than 1
        /// </summary>
        /// <param name="slotId"></param>
        /// <param name="cycleRepetition"></param>
        /// <param name="baseCycle"></param>
        /// <param name="channel"></param>
        public FLX_Identifier(ushort slotId, byte cycleRepetition, byte baseCycle, FLXChannel channel) {
            // Clear all 8 bytes first; the overlapping fields cover only bytes 3 to 7, so bytes 0
            // to 2 stay zero and asUlong is fully defined for hashing and comparing.
            this.asUlong = 0;
            Thread.MemoryBarrier();
            this.identifierType = FLX_IdentifierType.CycleRepetition;
            // Channel overlaps slotIDOneBitShifted at offset 6; the next line then overwrites both
            // bytes.
            this.channel = FLXChannel.A; /// to init both bits for channel to 0
            Thread.MemoryBarrier();
            // Bit 0 holds the channel and the upper bits the slot. Example: slot 0x10 on channel
            // value 1 gives 0x21.
            this.slotIDOneBitShifted = (ushort)(((byte)channel) | (slotId << 1));
            // cycleCount shares byte 4 with cycleRepetition; this zero is overwritten just below.
            this.cycleCount = 0;
            Thread.MemoryBarrier();
            // Must come after the cycleCount write to the same byte, or the repetition would be
            // lost.
            this.cycleRepetition = cycleRepetition;
            this.baseCycle = baseCycle;
        }

        /// <summary>
        /// Constructor for ids with a cycle repition of 1
        /// </summary>
        /// <param name="slotId"></param>
        /// <param name="cycleCount"></param>
        /// <param name="channel"></param>
        public FLX_Identifier(ushort slotId, byte cycleCount, FLXChannel channel) {
            this.asUlong = 0;
            Thread.MemoryBarrier();
            // Byte 5 holds the type, so ids of the two kinds never compare equal even with the
            // same slot and cycle.
            this.identifierType = FLX_IdentifierType.CycleCount;
            this.channel = FLXChannel.A; /// to init both bits for channel to 0
            Thread.MemoryBarrier();
            this.slotIDOneBitShifted = (ushort)(((byte)channel) | (slotId << 1));
            this.cycleRepetition = 0;
            Thread.MemoryBarrier();
            // Written after the zeroing of cycleRepetition, since both occupy byte 4.
            this.cycleCount = cycleCount;
            this.baseCycle = 0;
        }

        /// Stringrepresentation
        /// Without From-/ToBinary/String methods because they need a defined memory layout
        public override string ToString() {
            // Any type other than CycleRepetition is shown as slot, channel and cycle count.
            if(this.identifierType != FLX_IdentifierType.CycleRepetition) {
                // Shifting right by one drops the channel bit. Example: 0x21 shows as "0x010".
                return String.Format("0x{0:x3} [{1},{2}]", (this.slotIDOneBitShifted >> 1), this.Channel.ToString(), this.cycleCount);
            } else {
                return String.Format("0x{0:x3} [{1},{2},{3}]", (this.slotIDOneBitShifted >> 1), this.Channel.ToString(), this.cycleRepetition, this.baseCycle);
            }            
        }
        private FLXChannel Channel {
            get {
                // Only bit 0 of the low byte of the shared field is the channel; masking removes
                // the slot bits stored in that byte.
                return (FLXChannel)((byte)((byte)this.channel & 1));
            }
        }

        /// <summary>
        /// Gets the hashcode of <see cref="asUlong"/>
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode() {
            // Hashing the whole 64-bit value keeps it consistent with CompareTo, which also uses
            // asUlong.
            return this.asUlong.GetHashCode();
        }

        /// <summary>
        /// CompareTo using <see cref="asUlong"/>
        /// </summary>
        /// <param name="obj"></param>
        public int CompareTo(object obj) {
            // Throws if obj is null or not an FLX_Identifier.
            var fi = (FLX_Identifier)obj;
            return this.asUlong.CompareTo(fi.asUlong);
        }

        /// <summary>
        /// CompareTo using <see cref="asUlong"/>
        /// </summary>
        public int CompareTo(FLX_Identifier other) {
            // Ordering follows the byte layout: slot and channel in the top bytes weigh most, then
            // type, then cycle values.
            return this.asUlong.CompareTo(other.asUlong);
        }
    }
}
