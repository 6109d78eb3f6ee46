/*
 * Immutable key for one CAN frame source: frame ID, service and controller numbers, direction and
 * ID format, taken from separate values or from a CANDatagram. GetIdentifier packs all five into
 * one 64-bit number, and hashing, equality and ordering all use that number, so hashing agrees
 * with equality. Formatting prints the ID in decimal or hex, with the controller, the direction
 * and any nonzero service ID in brackets.
 */
using System;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Data {
    public class CAN_Identifier : IFrameIdentifier, IComparable, IFormattable, IComparable<CAN_Identifier>, IEquatable<CAN_Identifier> {
        public uint FrameId { get; }
        public byte ServiceId { get; }
        public byte ControllerId { get; }
        public Direction Direction { get; }
        public IdFormat IdFormat { get; }

        public CAN_Identifier(Direction direction, uint frameId, byte controllerId, byte serviceId, IdFormat format) {
            Direction = direction;
            FrameId = frameId;
            ControllerId = controllerId;
            ServiceId = serviceId;
            IdFormat = format;
        }
        public CAN_Identifier(CANDatagram d) {
            Direction = d.Direction;
            FrameId = d.Id;
            ControllerId = d.ControllerId;
            ServiceId = d.ServiceId;
            IdFormat = d.IdFormat;
        }

        public CAN_Identifier() { }


        /// <summary>
        /// FrameId fills bits 32 to 63, ServiceId 24 to 31, ControllerId 16 to 23, Direction 8 to
        /// 15 and IdFormat 0 to 7. E.g. FrameId 0x123, ServiceId 2, ControllerId 1, Direction 1 and
        /// IdFormat 0 give 0x0000012302010100. A FrameId with bit 31 set lands in the sign bit, so
        /// its key is negative and sorts below smaller IDs.
        /// </summary>
        public long GetIdentifier() => ((long)FrameId) << 32 | ((long)ServiceId) << 24 | ((long)ControllerId) << 16 | ((long)Direction) << 8 | ((long)IdFormat);

        /// <summary>
        /// The format argument is ignored. Decimal output is chosen only when the provider's
        /// GetFormat(null) returns an object whose text is exactly 'D'; any other provider, null
        /// included, gives hex.
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider) {
            string formatText = formatProvider?.GetFormat(null)?.ToString();
            
            if(formatText != null && formatText.Equals("D")) {
                // Both ID widths print alike in decimal, e.g. FrameId 0x123, controller 1 and
                // service 0 give '291 [0x1,' then the direction name and ']'.
                switch (IdFormat) {
                    case IdFormat.Standard:
                    case IdFormat.FDStandard:
                    
                        if (ServiceId == 0)
                            return $"{FrameId:D} [0x{ControllerId:X},{Direction}]";
                        return $"{FrameId:D} [0x{ControllerId:X},{Direction},{ServiceId}]";

                    case IdFormat.Extended:
                    case IdFormat.FDExtended:
                    
                        if (ServiceId == 0)
                            return $"{FrameId:D} [0x{ControllerId:X},{Direction}]";
                        return $"{FrameId:D} [0x{ControllerId:X},{Direction},{ServiceId}]";
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            } else {
                // Hex pads standard IDs to at least three digits and extended IDs to eight, e.g.
                // extended 0x123 prints as 0x00000123. In both branches an IdFormat outside the
                // four listed values throws.
                switch (IdFormat) {
                    case IdFormat.Standard:
                    case IdFormat.FDStandard:
                    
                        if (ServiceId == 0)
                            return $"0x{FrameId:X3} [0x{ControllerId:X},{Direction}]";
                        return $"0x{FrameId:X3} [0x{ControllerId:X},{Direction},{ServiceId}]";

                    case IdFormat.Extended:
                    case IdFormat.FDExtended:
                    
                        if (ServiceId == 0)
                            return $"0x{FrameId:X8} [0x{ControllerId:X},{Direction}]";
                        return $"0x{FrameId:X8} [0x{ControllerId:X},{Direction},{ServiceId}]";
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

        }


        public override int GetHashCode() {
            return GetIdentifier().GetHashCode();
        }

        public int CompareTo(CAN_Identifier idtf) {
            return GetIdentifier().CompareTo(idtf.GetIdentifier());
        }

        public int CompareTo(object obj) {
            CAN_Identifier idtf = obj as CAN_Identifier;
            // A null or non-identifier argument is compared as Int64.MinValue, so this instance
            // ranks after it unless its own key is exactly that value.
            return GetIdentifier().CompareTo(idtf?.GetIdentifier() ?? Int64.MinValue);
        }

        public bool Equals(CAN_Identifier other) {
            if(other == null)
                return false;
            return GetIdentifier() == other.GetIdentifier();
        }

        public override bool Equals(object other) {
            CAN_Identifier idtf = other as CAN_Identifier;
            if (idtf == null)
                return false;
            return GetIdentifier() == idtf.GetIdentifier();
        }

    }
}
