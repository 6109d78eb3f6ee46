/*
 * Identifies an Ethernet frame by frame type and controller id, given directly or copied from an
 * ETHDatagram. Hashing, equality and ordering all compare only the packed long from GetIdentifier.
 */
using System;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Extensions;


namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Data
{
    public class ETH_Identifier : IFrameIdentifier, IComparable, IFormattable, IComparable<ETH_Identifier>, IEquatable<ETH_Identifier>
    {       
        public EthernetApiFrameType FrameType { get; }

        public byte ControllerId { get; }


        public ETH_Identifier(EthernetApiFrameType frameType, byte controllerId)
        {
            FrameType = frameType;
            ControllerId = controllerId;
        }

        /// <summary>
        /// Takes the frame type and the controller from the datagram.
        /// </summary>
        public ETH_Identifier(ETHDatagram d)
        {
            FrameType = d.FrameType;
            ControllerId = d.ControllerId;
        }
         
        /// <summary>
        /// The properties are get-only, so an instance built here keeps the zero frame type and
        /// controller id 0.
        /// </summary>
        public ETH_Identifier() { }

        /// <summary>
        /// Frame type starts at bit 8 and controller id at bit 16, e.g. type 2 and controller 5
        /// give 0x50200; values stay distinct only while frame type stays below 256.
        /// </summary>
        public long GetIdentifier() 
        { 
            return (long)FrameType << 8 | (long)ControllerId << 16;
        }

        /// <summary>
        /// Both arguments are ignored; controller 10 prints as "[0xA]".
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider)
        {           
            return $"{FrameType.GetDisplayString()} [0x{ControllerId:X}]";
        } 

        public override int GetHashCode()
        {
            return GetIdentifier().GetHashCode();
        }

        /// <summary>
        /// A null argument throws NullReferenceException.
        /// </summary>
        public int CompareTo(ETH_Identifier idtf)
        {
            return GetIdentifier().CompareTo(idtf.GetIdentifier());
        }

        /// <summary>
        /// A null or non-ETH_Identifier argument stands for long.MinValue, so the result is
        /// positive.
        /// </summary>
        public int CompareTo(object obj)
        {
            var idtf = obj as ETH_Identifier;
            return GetIdentifier().CompareTo(idtf?.GetIdentifier() ?? long.MinValue);
        }
        public bool Equals(ETH_Identifier other)
        {
            if (other == null)
                return false;

            return GetIdentifier() == other.GetIdentifier();
        }

        public override bool Equals(object other)
        {
            var idtf = other as ETH_Identifier;
            if (idtf != null)
                return GetIdentifier() == idtf.GetIdentifier();

            return false;
        }
    }
}
