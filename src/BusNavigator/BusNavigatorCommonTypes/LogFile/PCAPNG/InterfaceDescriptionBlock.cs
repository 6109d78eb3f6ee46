using System;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.PCAPNG
{
    using System.IO;

    /// <summary>
    /// This class represents a PCAPNG IDB
    /// </summary>
    public class InterfaceDescriptionBlock : Block
    {
        /// <summary>
        /// Gets or sets the interface identifier
        /// </summary>
        /// <value>The interface ident</value>
        public int InterfaceIdent { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="InterfaceDescriptionBlock"/> class
        /// </summary>
        /// <param name="blockIdentifier">The block identifier.</param>
        /// <param name="interfaceIdentifier">The interface identifier</param>
        public InterfaceDescriptionBlock(int blockIdentifier, int interfaceIdentifier)
            : base(blockIdentifier)
        {
            BlockType = Definitions.PcapngBlockType.InterfaceDescriptionBlock;
            // The defaults stay in place when the IDB being read carries no tsresol or fcslen
            // option.
            TimeResolution = 6; // preset time resolution of 1µs resolution 10(-6)
            InterfaceIdent = interfaceIdentifier;
            FCSLength = 0;  // preset 0 Bytes, not transmitting the 4 Bytes FCS
        }

        /// <summary>
        /// Gets or sets the LinkLayerType
        /// </summary>
        public Int16 LinkLayerType { get; set; }

        /// <summary>
        /// Gets or sets the Reserved value
        /// </summary>
        public Int16 Reserved { get; set; }

        /// <summary>
        /// Gets or sets the (maximal possible) Snaplen of one frame.
        /// </summary>
        public Int32 SnapLen { get; set; }

        /// <summary>
        /// Gets or sets the resolution of the time stamp
        /// </summary>
        /// <value>The time resolution resolut</value>
        public sbyte TimeResolution { get; set; }

        /// <summary>
        /// Gets or sets the length of the FCS
        /// </summary>
        public byte? FCSLength { get; set; }

        /// <summary>
        /// Writes an IDB
        /// </summary>
        /// <param name="streamWriter">The binary writer of the corresponding stream</param>
        /// <param name="frameType">The type of the frame</param>
        /// <returns>The number of bytes written</returns>
        public static int Write(BinaryWriter streamWriter, Data.EthernetApiFrameType frameType)
        {
            int written = 0;

            // Block header
            written += WriteInt32(streamWriter, (int)Definitions.PcapngBlockType.InterfaceDescriptionBlock);
            written += WriteInt32(streamWriter, 0); // placeholder for the block total length

            if (frameType == Data.EthernetApiFrameType.LoopbackFrame)
            {
                written += WriteInt16(streamWriter, Definitions.LinkLayerTypeLoopback);
            }
            else if (frameType == Data.EthernetApiFrameType.EthernetFrame || frameType == Data.EthernetApiFrameType.EthernetFrameWithoutFcs)
            {
                written += WriteInt16(streamWriter, Definitions.LinkLayerTypeEthernet);
            }
            else
            {
                // Unsupported frame types take the 8 header bytes back and return 0.
                streamWriter.Seek(-written, SeekOrigin.Current);
                streamWriter.BaseStream.SetLength(streamWriter.BaseStream.Position);
                return 0;
            }

            written += WriteInt16(streamWriter, Definitions.Reserved);
            written += WriteInt32(streamWriter, Definitions.SnapLen);

            //Time resolution
            written += WriteOptionInt8(streamWriter, Definitions.IfTsresol, 8);      //10e-8

            // Length of FCS is never changed, size of FCS is always 4 bytes
            if (frameType == Data.EthernetApiFrameType.EthernetFrame)
            {
                // The FCS length is given in bits, so 32 means the 4-byte FCS is included in the
                // frames.
                written += WriteOptionUByte(streamWriter, Definitions.IfFcslen, 32);
            }
            else
            {
                written += WriteOptionUByte(streamWriter, Definitions.IfFcslen, 0);
            }

            written += WriteOptionEndOfOpt(streamWriter); // Opt_endofopt

            // Write the total length of the block to the end of the block
            WriteInt32(streamWriter, written + sizeof(UInt32));

            // Seeking back over "written" bytes lands just after the block type, which is where
            // the length placeholder sits.
            streamWriter.Seek(-written, SeekOrigin.Current);

            WriteInt32(streamWriter, written + sizeof(UInt32));

            streamWriter.Seek(0, SeekOrigin.End);

            return written + sizeof(UInt32);
        }

        /// <summary>
        /// Reads an IDB
        /// </summary>
        /// <param name="streamReader">The binary reader of the corresponding stream</param>
        /// <param name="blockTotalLength">The total length of the block</param>
        /// <param name="bytesToRead">The number of bytes to read</param>
        /// <returns>The number of bytes read, 0 in case of failure</returns>
        public int ReadInterfaceDescription(BinaryReader streamReader, int blockTotalLength, ref int bytesToRead)
        {
            int bytesRead = 0;
            Int16 optionCode = 0;
            Int16 payloadLen = 0;
            Int16 optionPadding = 0;
            int customOptionCode = 0;

            BlockTotalLength = blockTotalLength;
            LinkLayerType = streamReader.ReadInt16();
            bytesRead += sizeof(Int16);
            // bytesToRead is decreased in step with each field read, so the option loop knows how
            // much of the block body is left.
            bytesToRead = bytesToRead - sizeof(Int16);

            Reserved = streamReader.ReadInt16();
            bytesRead += sizeof(Int16);
            bytesToRead = bytesToRead - sizeof(Int16);

            SnapLen = streamReader.ReadInt32();
            bytesRead += sizeof(int);
            bytesToRead = bytesToRead - sizeof(int);

            // The remaining count is saved so the number of bytes consumed by options can be added
            // to the total afterwards.
            int optionBytesStart = bytesToRead;

            // read all possible options, more Options can be added here.
            while (0 != Options.ReadOption(streamReader, ref bytesToRead, ref optionCode, ref payloadLen, ref optionPadding))
            {
                switch (optionCode)
                {
                    case Definitions.EndOfOpt:
                    case Definitions.Comment:
                    case Definitions.IfName:
                    case Definitions.IfDescription:
                    case Definitions.IfIpv4Addr:
                    case Definitions.IfIpv6Addr:
                    case Definitions.IfMacAddr:
                    case Definitions.IfEuiAddr:
                    case Definitions.IfSpeed:
                    case Definitions.IfTzone:
                    case Definitions.IfFilter:
                    case Definitions.IfOs:
                    case Definitions.IfTsoffset:
                        // Options that are not used here are skipped along with their padding, so
                        // the stream stays aligned.
                        streamReader.ReadBytes(payloadLen + optionPadding);
                        bytesToRead -= (payloadLen + optionPadding);
                        break;

                    case Definitions.CustomBinaryNonCopy:

                        // Both branches skip the same remaining bytes. The custom code that was
                        // read is not used.
                        if (4 < Options.ReadCustomOption(streamReader, ref bytesToRead, ref payloadLen, ref customOptionCode))
                        {
                            streamReader.ReadBytes(payloadLen + optionPadding);
                            bytesToRead -= (payloadLen + optionPadding);
                        }
                        else
                        {
                            streamReader.ReadBytes(payloadLen + optionPadding);
                            bytesToRead -= (payloadLen + optionPadding);
                        }
                        break;

                    case Definitions.CustomBinaryCopy:
                    case Definitions.CustomUtf8NonCopy:
                    case Definitions.CustomUtf8Copy:
                        streamReader.ReadBytes(payloadLen + optionPadding);
                        bytesToRead -= (payloadLen + optionPadding);
                        break;

                    case Definitions.IfFcslen: //13
                        // Only the first payload byte is read. This assumes a 1-byte payload,
                        // where optionPadding covers the 3 padding bytes.
                        FCSLength = streamReader.ReadByte();
                        if (0 != optionPadding)
                        {
                            streamReader.ReadBytes(optionPadding);  //padding for 32 bit
                        }
                        bytesToRead -= (payloadLen + optionPadding);
                        break;

                    case Definitions.IfTsresol: //9
                        TimeResolution = streamReader.ReadSByte();
                        if (0 != optionPadding)
                        {
                            streamReader.ReadBytes(optionPadding);  //padding for 32 bit
                        }
                        bytesToRead -= (payloadLen + optionPadding);
                        break;

                    default:
                        //now read all remaining bytes
                        streamReader.ReadBytes(payloadLen + optionPadding);
                        bytesToRead -= (payloadLen + optionPadding);
                        break;
                }
            }
            bytesRead += (optionBytesStart - bytesToRead);

            // if bytesToRead != 0 , read all remaining bytes
            streamReader.ReadBytes(bytesToRead);

            return bytesRead;
        }
    }
}
