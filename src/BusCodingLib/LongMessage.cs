using torneTec.BusNavigator.Data.Model.Bus.Interfaces.BusManager.J1939;

namespace torneTec.BusCodingLib
{
    /// <summary>
    /// J1939 transport protocol: reassembles one long message from its TP.CM and TP.DT frames.
    /// A stream starts with a TP.CM BAM (broadcast) or RTS (peer to peer) frame, which carries the
    /// total size, the packet count and the contained PGN. The TP.DT packets (sequence number + 7 bytes)
    /// follow from the same source to the same destination; in peer-to-peer mode the receiver answers
    /// with CTS (packets it takes next) and EoMA, and either side may send a connection abort.
    /// </summary>
    public class LongMessage : ILongMessage
    {
        /// <summary>
        /// Called by RawDataIterator for each received payload byte.
        /// </summary>
        public delegate void IteratorDelegateForRawByte(ushort index, byte value);

        private const int NoAbort = 255;
        private const int BytesPerPacket = 7;

        private readonly byte[] payload = new byte[0];
        private readonly ushort totalSize;
        private readonly byte totalPackets;
        private readonly bool p2p;
        private byte nextSequence = 1;
        /// <summary>Highest sequence number the receiver has cleared (BAM: all packets).</summary>
        private int clearedUpTo;
        private bool aborted;

        /// <summary>
        /// Starts a stream with its TP.CM BAM or RTS frame. Any other frame gives a stream with a
        /// protocol error that expects nothing.
        /// </summary>
        public LongMessage(double hardwareTimeStamp, double globalTimestamp, uint canIdentifier, uint canUniqueId, byte[] transportRawData)
        {
            CanID = canIdentifier;
            CANUniqueID = canUniqueId;
            ApplicationTimestamp = hardwareTimeStamp;
            OnlineTimestamp = globalTimestamp;
            J1939Utility.TrySplitJ1939CanId(canIdentifier, out byte source, out _, out byte prio, out _, out uint destination);
            Source = source;
            Destination = (byte)destination;
            Prio = prio;
            ConnAbortReason = NoAbort;

            byte control = transportRawData != null && transportRawData.Length >= 8 ? transportRawData[0] : (byte)0;
            if (!J1939BaseMessageDefinitions.canIDMatchesTPCM(canIdentifier) ||
                (control != (byte)TPCMControlByte.BAM && control != (byte)TPCMControlByte.RTS))
            {
                HasProtocolError = true;
                return;
            }
            p2p = control == (byte)TPCMControlByte.RTS;
            totalSize = (ushort)(transportRawData[1] | (transportRawData[2] << 8));
            totalPackets = transportRawData[3];
            ContainedPGN = pgnOf(transportRawData);
            clearedUpTo = p2p ? 0 : totalPackets;
            payload = new byte[totalSize];
            for (int i = 0; i < payload.Length; i++)
            {
                payload[i] = 0xFF;
            }
        }

        private static uint pgnOf(byte[] tpcm)
        {
            return (uint)(tpcm[5] | (tpcm[6] << 8) | (tpcm[7] << 16));
        }

        public int ConnAbortReason { get; private set; }

        public uint ContainedPGN { get; }

        public uint CANUniqueID { get; }

        public uint CanID { get; }

        public byte Source { get; }

        public byte Destination { get; }

        /// <summary>A copy of the announced payload; bytes not received yet are 0xFF.</summary>
        public byte[] Payload => (byte[])payload.Clone();

        public bool HasProtocolError { get; private set; }

        public byte Prio { get; }

        public ushort ReceivedBytes { get; private set; }

        public byte ReceivedPackets { get; private set; }

        public double ApplicationTimestamp { get; private set; }

        public double OnlineTimestamp { get; private set; }

        public bool AddMessage(double hardwareTimeStamp, double globalTimestamp, uint canIdentifier, uint canUniqueId, byte[] transportRawData)
        {
            bool validConnAbort = false;
            if (!IsExpectedMessage(hardwareTimeStamp, globalTimestamp, canIdentifier, canUniqueId, transportRawData, ref validConnAbort))
            {
                return false;
            }
            ApplicationTimestamp = hardwareTimeStamp;
            OnlineTimestamp = globalTimestamp;

            if (J1939BaseMessageDefinitions.canIDMatchesTPDT(canIdentifier))
            {
                byte sequence = transportRawData[0];
                if (sequence != nextSequence || sequence > clearedUpTo)
                {
                    // sequence error, or a packet the receiver has not cleared
                    HasProtocolError = true;
                    return true;
                }
                int offset = (sequence - 1) * BytesPerPacket;
                for (int i = 1; i < transportRawData.Length && offset < totalSize; i++, offset++)
                {
                    payload[offset] = transportRawData[i];
                }
                nextSequence++;
                ReceivedPackets = sequence;
                ReceivedBytes = (ushort)Math.Min(totalSize, sequence * BytesPerPacket);
                return true;
            }

            switch ((TPCMControlByte)transportRawData[0])
            {
                case TPCMControlByte.CTS:
                    // number of packets that can be sent, next packet number (0 packets = hold)
                    if (transportRawData[1] > 0)
                    {
                        nextSequence = transportRawData[2];
                        clearedUpTo = transportRawData[2] + transportRawData[1] - 1;
                    }
                    break;
                case TPCMControlByte.EoMA:
                    if (!MessageIsComplete() || (transportRawData[1] | (transportRawData[2] << 8)) != totalSize)
                    {
                        HasProtocolError = true;
                    }
                    break;
                case TPCMControlByte.Abort:
                    aborted = true;
                    ConnAbortReason = transportRawData[1];
                    break;
            }
            return true;
        }

        /// <summary>
        /// A TP.DT packet from the source to the destination while the message is incomplete, or a
        /// TP.CM frame of the same connection and PGN: CTS / EoMA from the receiver (peer to peer),
        /// an abort from either side (sets validConnAbort). Nothing is expected after an abort.
        /// </summary>
        public bool IsExpectedMessage(double hardwareTimeStamp, double globalTimestamp, uint canIdentifier, uint canUniqueId, byte[] transportRawData, ref bool validConnAbort)
        {
            if (aborted || payload.Length == 0 || canUniqueId != CANUniqueID || transportRawData == null || transportRawData.Length == 0)
            {
                return false;
            }
            J1939Utility.TrySplitJ1939CanId(canIdentifier, out byte source, out _, out _, out _, out uint destination);
            bool fromSender = source == Source && destination == Destination;
            bool fromReceiver = source == Destination && destination == Source;

            if (J1939BaseMessageDefinitions.canIDMatchesTPDT(canIdentifier))
            {
                return fromSender && !MessageIsComplete();
            }
            if (!J1939BaseMessageDefinitions.canIDMatchesTPCM(canIdentifier) || transportRawData.Length < 8 || pgnOf(transportRawData) != ContainedPGN)
            {
                return false;
            }
            switch ((TPCMControlByte)transportRawData[0])
            {
                case TPCMControlByte.CTS:
                case TPCMControlByte.EoMA:
                    return p2p && fromReceiver;
                case TPCMControlByte.Abort:
                    if (p2p ? fromSender || fromReceiver : fromSender)
                    {
                        validConnAbort = true;
                        return true;
                    }
                    return false;
                default:
                    return false;
            }
        }

        /// <summary>0xFF beyond the received bytes.</summary>
        public byte GetRawByte(ushort index)
        {
            return index < ReceivedBytes ? payload[index] : (byte)0xFF;
        }

        public bool IsP2PMode()
        {
            return p2p;
        }

        public bool MessageIsComplete()
        {
            return payload.Length > 0 && ReceivedBytes == totalSize;
        }

        public void RawDataIterator(IteratorDelegateForRawByte callback)
        {
            for (ushort i = 0; i < ReceivedBytes; i++)
            {
                callback(i, payload[i]);
            }
        }
    }
}
