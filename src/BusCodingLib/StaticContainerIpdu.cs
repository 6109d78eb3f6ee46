/*
 * Works as a container PDU that holds several inner PDUs, each placed at an offset and keyed by
 * its LPDUName. Decoding a payload cuts the container's raw bytes at each inner PDU's Offset, for
 * that PDU's LPDUNumBytes, and passes the slice to that PDU's ReadFromPayload. Signal queries join
 * the signals of all inner PDUs. Inner PDUs take part only after they are registered through
 * AddContainedIPdu.
 */
using System.Collections.Generic;
using System.Linq;
using torneTec.BusNavigator.BusNavigatorCommonTypes.BusCoding.Interfaces;

namespace torneTec.BusCodingLib
{
    public class StaticContainerIpdu : BusLPDU, IBusLPDU
    {
        private readonly IDictionary<string, IOffsettedBusLpdu> containedIPdus;

        private readonly string name;

        public StaticContainerIpdu(string name)
            : base(name)
        {
            this.name = name;
            this.containedIPdus = new Dictionary<string, IOffsettedBusLpdu>();
        }

        public IOffsettedBusLpdu AddContainedIPdu(IOffsettedBusLpdu offsettedBusLpdu)
        {
            // Dictionary.Add throws ArgumentException if an inner PDU with the same LPDUName is
            // already present.
            this.containedIPdus.Add(offsettedBusLpdu.LPDUName, offsettedBusLpdu);
            return offsettedBusLpdu;
        }

        private IEnumerable<IBusSignal> GetAllSignalsInternal()
        {
            foreach (var containedIPduEntry in this.containedIPdus)
            {
                foreach (var busSignal in containedIPduEntry.Value.GetAllSignals())
                {
                    yield return busSignal;
                }
            }
        }

        public override List<IBusSignal> GetAllSignals()
        {
            return GetAllSignalsInternal().ToList();
        }

        public override void ReadFromPayload(byte[] rawData)
        {
            foreach (var containedIpdu in this.containedIPdus.Values)
            {
                var offset = this.CalculateOffset(containedIpdu);
                var length = this.CalculateLength(containedIpdu);
                
                // Example: Offset 4 and LPDUNumBytes 2 select bytes 4 and 5. A payload shorter
                // than offset plus length gives a shorter or empty slice rather than an exception.
                var extractedContent = this.ExtractRelevantRawData(offset, rawData, length);
                containedIpdu.ReadFromPayload(extractedContent);
            }
        }

        private byte CalculateLength(IOffsettedBusLpdu offsettedBusLpdu)
        {
            return offsettedBusLpdu.LPDUNumBytes;
        }

        private uint CalculateOffset(IOffsettedBusLpdu offsettedBusLpdu)
        {
            return offsettedBusLpdu.Offset;
        }

        private byte[] ExtractRelevantRawData(uint offset, byte[] rawData, byte length)
        {
            return rawData.Skip((int)offset).Take(length).ToArray();
        }
    }
}
