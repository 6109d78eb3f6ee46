/*
 * Identifies a LIN frame by frame id, service id, controller id and direction. GetIdentifier packs
 * all four into one long, and hashing, equality and ordering compare only that number, so
 * identifiers equal in all four fields are equal.
 */
using System;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Extensions;


namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Data
{
    public class LIN_Identifier : IFrameIdentifier, IComparable, IFormattable, IComparable<LIN_Identifier>, IEquatable<LIN_Identifier>
    {
        public uint FrameId { get; }

        public byte ServiceId { get; }

        public byte ControllerId { get; }

        public Direction Direction { get; }


        public LIN_Identifier(Direction direction, uint frameId, byte controllerId, byte serviceId)
        {
            Direction = direction;
            FrameId = frameId;
            ControllerId = controllerId;
            ServiceId = serviceId;
        }
         
        /// <summary>
        /// With get-only properties, an instance built here keeps all ids at 0 and the zero
        /// direction.
        /// </summary>
        public LIN_Identifier() {}

        /// <summary>
        /// Frame id fills bits 32 to 63, service id 16 to 23, controller id 8 to 15 and direction 0
        /// to 7, e.g. frame 0x12, controller 1, direction value 1 give 0x1200000101. Frame ids of
        /// 2^31 and above set the sign bit, so they sort before smaller ids.
        /// </summary>
        public long GetIdentifier() 
        {
            return (long)FrameId << 32 | (long)ServiceId << 16 | (long)ControllerId << 8 | (byte)Direction;           
        }

        /// <summary>
        /// The format string is ignored; decimal is used only when the provider's GetFormat(null)
        /// result prints as "D", otherwise a null provider or any other gives hex, e.g. frame 0x1A
        /// prints "0x1A".
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider)
        {           
            if (formatProvider?.GetFormat(null)?.ToString().Equals("D") == true)
                return $"{FrameId:D} [0x{ControllerId:X},{Direction}]";
            else
                return $"0x{FrameId:X2} [0x{ControllerId:X},{Direction}]";
        } 

        public override int GetHashCode()
        {
            return GetIdentifier().GetHashCode();
        }

        #region Comparison

        /// <summary>
        /// A null or foreign object is compared as long.MinValue, placing it before this instance
        /// unless this packed value is long.MinValue too.
        /// </summary>
        public int CompareTo(object obj)
        {
            var idtf = obj as LIN_Identifier;
            if (idtf != null) 
                return GetIdentifier().CompareTo(idtf.GetIdentifier());
            
            return GetIdentifier().CompareTo(long.MinValue);
        }

        /// <summary>
        /// A null argument throws NullReferenceException.
        /// </summary>
        public int CompareTo(LIN_Identifier other)
        {
            return GetIdentifier().CompareTo(other.GetIdentifier());
        }

        public bool Equals(LIN_Identifier other)
        {
            return other != null && GetIdentifier().Equals(other.GetIdentifier());
        }

        public override bool Equals(object other)
        {
            var idtf = other as LIN_Identifier;
            if (idtf != null)
                return GetIdentifier() == idtf.GetIdentifier();

            return false;
        }

        #endregion
    }
}
