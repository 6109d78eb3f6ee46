using System;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.PCAPNG
{
    using System.IO;
    using System.Text;

    /// <summary>
    /// This class implements PCAPNG Blocks
    /// </summary>
    public class Block
    {
        /// <summary>
        /// Gets or sets the type identifier of the block
        /// </summary>
        public Definitions.PcapngBlockType BlockType { get; set; }

        /// <summary>
        /// Gets or sets the block identifier of the block
        /// </summary>
        public int BlockIdent { get; set; }

        /// <summary>
        /// Gets or sets the block total length
        /// </summary>
        public int BlockTotalLength { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Block"/> class
        /// </summary>
        /// <param name="blockIdent">The block identifier.</param>
        public Block(int blockIdent)
        {
            BlockType = Definitions.PcapngBlockType.UnknownBlockType;
            BlockIdent = blockIdent;
            BlockTotalLength = 0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Block"/> class
        /// </summary>
        /// <param name="blockType">The type of the block</param>
        /// <param name="blockIdent">The block identifier</param>
        /// <param name="blockTotalLength">The block total length</param>
        public Block(Definitions.PcapngBlockType blockType, int blockIdent, int blockTotalLength)
        {
            BlockType = blockType;
            BlockIdent = blockIdent;
            BlockTotalLength = blockTotalLength;
        }

        /// <summary>
        /// Reads a block
        /// </summary>
        /// <param name="streamReader">The binary reader of the stream</param>
        /// <param name="blockType">The type of the block</param>
        /// <param name="blockTotalLength">The total length of the block</param>
        /// <returns>The number of bytes read, 0 in case of an error, other values in case of success</returns>
        public static int Read(BinaryReader streamReader, ref Definitions.PcapngBlockType blockType, ref int blockTotalLength)
        {
            int bytesRead = 0;
            try
            {
                // The block type and the total length are the first two 32-bit words of every
                // block.
                blockType = (Definitions.PcapngBlockType)streamReader.ReadInt32();
                blockTotalLength = streamReader.ReadInt32();
                // A block can never be shorter than 12 bytes: type, leading length and trailing
                // length. A smaller value is treated as a corrupt block, and 0 is returned even
                // though 8 bytes were consumed.
                if (blockTotalLength < 12)
                {
                    bytesRead = 0;
                }
                else
                {
                    // Only the 8 header bytes are counted here; the caller still has to read the
                    // block body.
                    bytesRead = sizeof(int) * 2;
                }
            }
            catch (EndOfStreamException)
            {
                // A stream that ends in the header also yields 0, so callers cannot tell an end of
                // file from a bad length.
                bytesRead = 0;
            }

            return bytesRead;
        }

        /// <summary>
        /// Write an unsigned byte
        /// </summary>
        /// <param name="streamWriter">A reference to the binary writer</param>
        /// <param name="value">The value to write</param>
        /// <returns>The number of bytes written</returns>
        public static int WriteUByte(BinaryWriter streamWriter, byte value)
        {
            streamWriter.Write(value);
            return sizeof(byte);
        }

        /// <summary>
        /// Reads an unsigned byte
        /// </summary>
        /// <param name="streamReader">A reference to the binary reader</param>
        /// <param name="value">The value to read</param>
        /// <returns>The number of bytes read</returns>
        public static int ReadUByte(BinaryReader streamReader, ref byte value)
        {
            value = streamReader.ReadByte();
            return sizeof(byte);
        }

        /// <summary>
        /// Adance the stream position
        /// </summary>
        /// <param name="streamReader">The binary reader of the corresponding stream</param>
        /// <param name="numberOfBytes">The number of bytes to advance</param>
        /// <returns>True in case of success, false otherwise</returns>
        public static bool AdvanceStream(BinaryReader streamReader, int numberOfBytes)
        {
            var position = streamReader.BaseStream.Position;
            try
            {
                // A failed seek is logged with its start position and distance, and false is
                // returned instead of throwing.
                streamReader.BaseStream.Seek(numberOfBytes, SeekOrigin.Current);
                return true;
            }
            catch (Exception ex)
            {
                BusNavigatorServiceProvider.GetService<Services.IErrorMessageService>().AddToLogFile(2034, torneTec.BusNavigator.Internal.Severity.Error, string.Format("{0}", position), string.Format("{0}", numberOfBytes));
                BusNavigatorServiceProvider.GetService<Services.IErrorMessageService>().AddToLogFile(2045, torneTec.BusNavigator.Internal.Severity.Error, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes a signed byte
        /// </summary>
        /// <param name="streamWriter">The binary writer of the corresponding stream</param>
        /// <param name="value">The value to write</param>
        /// <returns>The number of bytes written</returns>
        public static int WriteSByte(BinaryWriter streamWriter, sbyte value)
        {
            streamWriter.Write(value);
            return sizeof(sbyte);
        }

        /// <summary>
        /// Writes an unsigned 16 bit value
        /// </summary>
        /// <param name="streamWriter">The binary writer of the corresponding stream</param>
        /// <param name="value">The value to write</param>
        /// <returns>The number of bytes written</returns>
        public static int WriteUInt16(BinaryWriter streamWriter, UInt16 value)
        {
            streamWriter.Write(value);
            return sizeof(UInt16);
        }

        /// <summary>
        /// Writes a signed 16 bit value
        /// </summary>
        /// <param name="streamWriter">The binary writer of the corresponding stream</param>
        /// <param name="value">The value to write</param>
        /// <returns>The number of bytes written</returns>
        public static int WriteInt16(BinaryWriter streamWriter, Int16 value)
        {
            streamWriter.Write(value);
            return sizeof(Int16);
        }

        /// <summary>
        /// Writes an unsigned 32 bit value
        /// </summary>
        /// <param name="streamWriter">The binary writer of the corresponding stream</param>
        /// <param name="value">The value to write</param>
        /// <returns>The number of bytes written</returns>
        public static int WriteUInt32(BinaryWriter streamWriter, UInt32 value)
        {
            streamWriter.Write(value);
            return sizeof(UInt32);
        }

        /// <summary>
        /// Writes a signed 32 bit value
        /// </summary>
        /// <param name="streamWriter">The binary writer of the corresponding stream</param>
        /// <param name="value">The value to write</param>
        /// <returns>The number of bytes written</returns>
        public static int WriteInt32(BinaryWriter streamWriter, Int32 value)
        {
            streamWriter.Write(value);
            return sizeof(Int32);
        }

        /// <summary>
        /// Writes an unsigned 64 bit value
        /// </summary>
        /// <param name="streamWriter">The binary writer of the corresponding stream</param>
        /// <param name="value">The value to write</param>
        /// <returns>The number of bytes written</returns>
        public static int WriteUInt64(BinaryWriter streamWriter, UInt64 value)
        {
            streamWriter.Write(value);
            return sizeof(UInt64);
        }

        /// <summary>
        /// Writes a signed 64 bit value
        /// </summary>
        /// <param name="streamWriter">The binary writer of the corresponding stream</param>
        /// <param name="value">The value to write</param>
        /// <returns>The number of bytes written</returns>
        public static int WriteInt64(BinaryWriter streamWriter, Int64 value)
        {
            streamWriter.Write(value);
            return sizeof(Int64);
        }

        /// <summary>
        /// Writes a double
        /// </summary>
        /// <param name="streamWriter">The binary writer of the corresponding stream</param>
        /// <param name="value">The value to write</param>
        /// <returns>The number of bytes written</returns>
        public static int WriteDouble(BinaryWriter streamWriter, double value)
        {
            streamWriter.Write(value);
            return sizeof(double);
        }

        /// <summary>
        /// Writes a float
        /// </summary>
        /// <param name="streamWriter">The binary writer of the corresponding stream</param>
        /// <param name="value">The value to write</param>
        /// <returns>The number of bytes written</returns>
        public static int WriteSingle(BinaryWriter streamWriter, float value)
        {
            streamWriter.Write(value);
            return sizeof(float);
        }

        /// <summary>
        /// Write a byte array
        /// </summary>
        /// <param name="streamWriter">The binary writer of the corresponding stream</param>
        /// <param name="value">The byte array to write</param>
        /// <returns>The number of bytes written</returns>
        public static int WriteByteArray(BinaryWriter streamWriter, byte[] value)
        {
            int len = value.Length;
            // The body is padded up to a 4-byte boundary. Example: 5 bytes get 3 zero bytes, so 8
            // is returned.
            int padding = len % 4;
            if (padding != 0)
            {
                padding = 4 - padding;
            }
            int returnSize = len + padding;

            // The returned size includes the padding, and callers add it to the length of the
            // block.
            streamWriter.Write(value);
            for (int i = 0; i < padding; i++)
            {
                WriteUByte(streamWriter, 0);
            }

            return returnSize;
        }

        /// <summary>
        /// Read packet data
        /// </summary>
        /// <param name="streamReader">The binary reader of the corresponding stream</param>
        /// <param name="rawData">The raw data read</param>
        /// <param name="dataLength">The length of the data to be read</param>
        /// <param name="adjustFcs">Indicating if the FCS of the data should be adjusted by the group timestamp fragment or not</param>
        /// <returns>The number of bytes written or 0 for failure</returns>
        public static int ReadPacketData(BinaryReader streamReader, ref byte[] rawData, int dataLength, bool adjustFcs = false)
        {
            // With adjustFcs, 4 fewer bytes are read as data. The skipped 4 bytes are then counted
            // back into the length and padding, so the stream still ends on the option boundary.
            if (adjustFcs) dataLength -= sizeof(UInt32);

            rawData = streamReader.ReadBytes(dataLength);
            int len = rawData.Length;
            if (adjustFcs) len += sizeof(UInt32);
            // Example without adjustFcs: dataLength 61 reads 61 bytes, skips 3 padding bytes and
            // returns 64.
            int padding = len % 4;
            if (padding != 0)
            {
                padding = 4 - padding;
            }
            // With adjustFcs the 4 FCS bytes are skipped along with the padding.
            if (adjustFcs) padding += sizeof(UInt32);

            for (int i = 0; i < padding; i++)
            {
                streamReader.ReadByte();
            }
            return rawData.Length + padding;
        }

        /// <summary>
        /// Writes string
        /// </summary>
        /// <param name="streamWriter">The binary writer of the corresponding stream</param>
        /// <param name="value">The string to write</param>
        /// <returns>The number of bytes written</returns>
        public static int WriteString(BinaryWriter streamWriter, string value)
        {
            // The string is written as its UTF-8 bytes, with no length prefix; the size and the
            // padding count those bytes.
            byte[] valueArray = Encoding.UTF8.GetBytes(value);
            int len = valueArray.Length;
            int padding = len % 4;
            if (padding != 0)
            {
                padding = 4 - padding;
            }
            int returnSize = len + padding;

            streamWriter.Write(valueArray);
            for (int i = 0; i < padding; i++)
            {
                WriteUByte(streamWriter, 0);
            }

            return returnSize;
        }

        /// <summary>
        /// Write a option consisting of an option code as well as a byte array
        /// </summary>
        /// <param name="streamWriter">A reference to the binary writer</param>
        /// <param name="optionCode">The code of the option</param>
        /// <param name="value">The value to write</param>
        /// <returns>The number of bytes written</returns>
        public static int WriteOptionByteArray(BinaryWriter streamWriter, Int16 optionCode, byte[] value)
        {
            int written = 0;

            // The option length field is 16 bits, so a payload over 32767 bytes wraps in this
            // cast.
            Int16 payloadSize = (Int16)(value.Length);

            written += WriteInt16(streamWriter, optionCode);
            written += WriteInt16(streamWriter, payloadSize);
            // The length field holds the unpadded size, while the returned count includes the
            // padding.
            written += WriteByteArray(streamWriter, value);

            return written;
        }

        /// <summary>
        /// Write a custom option which consists of an option code, the pen and the number of bytes of the value as well as
        /// a custom option code and a byte array
        /// </summary>
        /// <param name="streamWriter">A reference to the binary writer</param>
        /// <param name="optionCode">The code of the option</param>
        /// <param name="customOptionCode">The custom code of the option</param>
        /// <param name="value">The value to write</param>
        /// <returns>The number of bytes written</returns>
        public static int WriteCustomOptionByteArray(BinaryWriter streamWriter, Int16 optionCode, Int32 customOptionCode, byte[] value)
        {
            int written = 0;

            Int16 payloadSize = (Int16)(value.Length);

            written += WriteInt16(streamWriter, optionCode);
            // The length covers the PEN and the custom code (8 bytes) as well as the payload.
            written += WriteInt16(streamWriter, (Int16)(payloadSize + sizeof(Int32) + sizeof(Int32)));
            written += WriteInt32(streamWriter, Definitions.PrivateEnterpriseNumber);
            written += WriteInt32(streamWriter, customOptionCode);
            written += WriteByteArray(streamWriter, value);

            return written;
        }

        /// <summary>
        /// Write a option consisting of an option code as well as a 8 byte floating point value
        /// </summary>
        /// <param name="streamWriter">A reference to the binary writer</param>
        /// <param name="optionCode">The code of the option</param>
        /// <param name="value">The value to write</param>
        /// <returns>The number of bytes written</returns>
        public static int WriteOptionDouble(BinaryWriter streamWriter, Int16 optionCode, double value)
        {
            int written = 0;

            written += WriteInt16(streamWriter, optionCode);
            // An 8-byte value needs no padding.
            written += WriteInt16(streamWriter, 8);
            written += WriteDouble(streamWriter, value);

            return written;
        }

        /// <summary>
        /// Writes a custom option which consists of an option code, the pen and the number of bytes of the value as well as
        /// a custom option code and an 8 byte floating point value
        /// </summary>
        /// <param name="streamWriter">A reference to the binary writer</param>
        /// <param name="optionCode">The code of the option</param>
        /// <param name="customOptionCode">The custom code of the option</param>
        /// <param name="value">The value to write</param>
        /// <returns>The number of bytes written</returns>
        public static int WriteCustomOptionDouble(BinaryWriter streamWriter, Int16 optionCode, Int32 customOptionCode, double value)
        {
            int written = 0;

            written += WriteInt16(streamWriter, optionCode);
            written += WriteInt16(streamWriter, sizeof(Int32) + sizeof(Int32) + sizeof(double));
            written += WriteInt32(streamWriter, Definitions.PrivateEnterpriseNumber);
            written += WriteInt32(streamWriter, customOptionCode);
            written += WriteDouble(streamWriter, value);

            return written;
        }

        /// <summary>
        /// Write a option consisting of an option code as well as a 4 byte floating point value
        /// </summary>
        /// <param name="streamWriter">A reference to the binary writer</param>
        /// <param name="optionCode">The code of the option</param>
        /// <param name="value">The value to write</param>
        /// <returns>The number of bytes written</returns>
        public static int WriteOptionSingle(BinaryWriter streamWriter, Int16 optionCode, float value)
        {
            int written = 0;

            written += WriteInt16(streamWriter, optionCode);
            written += WriteInt16(streamWriter, 4);
            written += WriteSingle(streamWriter, value);

            return written;
        }

        /// <summary>
        /// Writes a custom option which consists of an option code, the pen and the number of bytes of the value as well as
        /// a custom option code and a 4 byte floating point value
        /// </summary>
        /// <param name="streamWriter">A reference to the binary writer</param>
        /// <param name="optionCode">The code of the option</param>
        /// <param name="customOptionCode">The custom code of the option</param>
        /// <param name="value">The value to write</param>
        /// <returns>The number of bytes written</returns>
        public static int WriteCustomOptionSingle(BinaryWriter streamWriter, Int16 optionCode, Int32 customOptionCode, float value)
        {
            int written = 0;

            written += WriteInt16(streamWriter, optionCode);
            written += WriteInt16(streamWriter, sizeof(Int32) + sizeof(Int32) + sizeof(float));
            written += WriteInt32(streamWriter, Definitions.PrivateEnterpriseNumber);
            written += WriteInt32(streamWriter, customOptionCode);
            written += WriteSingle(streamWriter, value);

            return written;
        }

        /// <summary>
        /// Write a option consisting of an option code as well as a 4 byte signed integer
        /// </summary>
        /// <param name="streamWriter">A reference to the binary writer</param>
        /// <param name="optionCode">The code of the option</param>
        /// <param name="value">The value to write</param>
        /// <returns>The number of bytes written</returns>
        public static int WriteOptionInt32(BinaryWriter streamWriter, Int16 optionCode, Int32 value)
        {
            int written = 0;

            written += WriteInt16(streamWriter, optionCode);
            written += WriteInt16(streamWriter, 4);
            written += WriteInt32(streamWriter, value);

            return written;
        }

        /// <summary>
        /// Write a option consisting of an option code and an signed 8 bit integer
        /// </summary>
        /// <param name="streamWriter">A reference to the binary writer</param>
        /// <param name="optionCode">The code of the option</param>
        /// <param name="value">The value to write</param>
        /// <returns>The number of bytes written</returns>
        public static int WriteOptionInt8(BinaryWriter streamWriter, Int16 optionCode, sbyte value)
        {
            int written = 0;

            written += WriteInt16(streamWriter, optionCode);
            written += WriteInt16(streamWriter, 1);
            written += WriteSByte(streamWriter, value);
            // The 1-byte value is followed by 3 zero bytes, so the option ends on a 4-byte
            // boundary and 8 bytes are written in all.
            written += WriteUByte(streamWriter, 0);
            written += WriteUByte(streamWriter, 0);
            written += WriteUByte(streamWriter, 0);

            return written;
        }

        /// <summary>
        /// Writes a option consisting of an option code and an unsigned 8 bit integer
        /// </summary>
        /// <param name="streamWriter">A reference to the binary writer</param>
        /// <param name="optionCode">The code of the option</param>
        /// <param name="value">The value to write</param>
        /// <returns>The number of bytes written</returns>
        public static int WriteOptionUByte(BinaryWriter streamWriter, Int16 optionCode, byte value)
        {
            int written = 0;

            written += WriteInt16(streamWriter, optionCode);
            written += WriteInt16(streamWriter, 1);
            written += WriteUByte(streamWriter, value);
            // The 1-byte value is followed by 3 zero bytes for 4-byte alignment.
            written += WriteUByte(streamWriter, 0);
            written += WriteUByte(streamWriter, 0);
            written += WriteUByte(streamWriter, 0);

            return written;
        }

        /// <summary>
        /// Writes a custom option which consists of an option code, the pen and the number of bytes of the value as well as
        /// a custom option code and a 4 byte signed integer
        /// </summary>
        /// <param name="streamWriter">A reference to the binary writer</param>
        /// <param name="optionCode">The code of the option</param>
        /// <param name="customOptionCode">The custom code of the option</param>
        /// <param name="value">The value to write</param>
        /// <returns>The number of bytes written</returns>
        public static int WriteCustomOptionInt32(BinaryWriter streamWriter, Int16 optionCode, Int32 customOptionCode, Int32 value)
        {
            int written = 0;

            written += WriteInt16(streamWriter, optionCode);
            written += WriteInt16(streamWriter, sizeof(Int32) + sizeof(Int32) + sizeof(Int32));
            written += WriteInt32(streamWriter, Definitions.PrivateEnterpriseNumber);
            written += WriteInt32(streamWriter, customOptionCode);
            written += WriteInt32(streamWriter, value);

            return written;
        }

        /// <summary>
        /// Writes a custom option which consists of an option code, the pen and the number of bytes of the value as well as
        /// a custom option code and a 4 byte unsigned integer
        /// </summary>
        /// <param name="streamWriter">A reference to the binary writer</param>
        /// <param name="optionCode">The code of the option</param>
        /// <param name="customOptionCode">The custom code of the option</param>
        /// <param name="value">The value to write</param>
        /// <returns>The number of bytes written</returns>
        public static int WriteCustomOptionUInt32(BinaryWriter streamWriter, Int16 optionCode, Int32 customOptionCode, UInt32 value)
        {
            int written = 0;

            written += WriteInt16(streamWriter, optionCode);
            written += WriteInt16(streamWriter, sizeof(Int32) + sizeof(Int32) + sizeof(Int32));
            written += WriteInt32(streamWriter, Definitions.PrivateEnterpriseNumber);
            written += WriteInt32(streamWriter, customOptionCode);
            written += WriteUInt32(streamWriter, value);

            return written;
        }

        /// <summary>
        /// Write a option consisting of an option code as well as a 8 byte signed integer
        /// </summary>
        /// <param name="streamWriter">A reference to the binary writer</param>
        /// <param name="optionCode">The code of the option</param>
        /// <param name="value">The value to write</param>
        /// <returns>The number of bytes written</returns>
        public static int WriteOptionInt64(BinaryWriter streamWriter, Int16 optionCode, Int64 value)
        {
            int written = 0;

            written += WriteInt16(streamWriter, optionCode);
            written += WriteInt16(streamWriter, 8);
            written += WriteInt64(streamWriter, value);

            return written;
        }

        /// <summary>
        /// Writes a custom option which consists of an option code, the pen and the number of bytes of the value as well as
        /// a custom option code and a 8 byte signed integer
        /// </summary>
        /// <param name="streamWriter">A reference to the binary writer</param>
        /// <param name="optionCode">The code of the option</param>
        /// <param name="customOptionCode">The custom code of the option</param>
        /// <param name="value">The value to write</param>
        /// <returns>The number of bytes written</returns>
        public static int WriteCustomOptionInt64(BinaryWriter streamWriter, Int16 optionCode, Int32 customOptionCode, Int64 value)
        {
            int written = 0;

            written += WriteInt16(streamWriter, optionCode);
            written += WriteInt16(streamWriter, sizeof(Int32) + sizeof(Int32) + sizeof(Int64));
            written += WriteInt32(streamWriter, Definitions.PrivateEnterpriseNumber);
            written += WriteInt32(streamWriter, customOptionCode);
            written += WriteInt64(streamWriter, value);

            return written;
        }

        /// <summary>
        /// Writes a custom option which consists of an option code, the pen and the number of bytes of the value as well as
        /// a custom option code and a 8 byte unsigned integer
        /// </summary>
        /// <param name="streamWriter">A reference to the binary writer</param>
        /// <param name="optionCode">The code of the option</param>
        /// <param name="customOptionCode">The custom code of the option</param>
        /// <param name="value">The value to write</param>
        /// <returns>The number of bytes written</returns>
        public static int WriteCustomOptionUInt64(BinaryWriter streamWriter, Int16 optionCode, Int32 customOptionCode, UInt64 value)
        {
            int written = 0;

            written += WriteInt16(streamWriter, optionCode);
            written += WriteInt16(streamWriter, sizeof(Int32) + sizeof(Int32) + sizeof(Int64));
            written += WriteInt32(streamWriter, Definitions.PrivateEnterpriseNumber);
            written += WriteInt32(streamWriter, customOptionCode);
            written += WriteUInt64(streamWriter, value);

            return written;
        }

        /// <summary>
        /// Writes the End of Option identifier
        /// </summary>
        /// <param name="streamWriter">A reference to the binary writer</param>
        /// <returns>The number of bytes written</returns>
        public static int WriteOptionEndOfOpt(BinaryWriter streamWriter)
        {
            int written = 0;
            // Code 0 with length 0 ends an option list and takes 4 bytes.
            written += WriteInt16(streamWriter, Definitions.EndOfOpt);
            written += WriteInt16(streamWriter, 0);

            return written;
        }

        /// <summary>
        /// Write a option consisting of an option code as well as a string value
        /// </summary>
        /// <param name="streamWriter">A reference to the binary writer</param>
        /// <param name="optionCode">The code of the option</param>
        /// <param name="value">The value to write</param>
        /// <returns>The number of bytes written</returns>
        public static int WriteOptionString(BinaryWriter streamWriter, Int16 optionCode, string value)
        {
            int written = WriteInt16(streamWriter, optionCode);
            Encoding enc = Encoding.UTF8;
            // The length is the number of UTF-8 bytes, not characters. Example: "µs" is 2
            // characters but 3 bytes.
            Int16 payloadSize = (Int16)enc.GetByteCount(value);
            byte[] valueArray = enc.GetBytes(value);

            written += WriteInt16(streamWriter, payloadSize);
            written += WriteByteArray(streamWriter, valueArray);

            return written;
        }

        /// <summary>
        /// Writes a custom option which consists of an option code, the pen and the number of bytes of the value as well as
        /// a custom option code and and a string value
        /// </summary>
        /// <param name="streamWriter">A reference to the binary writer</param>
        /// <param name="optionCode">The code of the option</param>
        /// <param name="customOptionCode">The custom code of the option</param>
        /// <param name="value">The value to write</param>
        /// <returns>The number of bytes written</returns>
        public static int WriteCustomOptionString(BinaryWriter streamWriter, Int16 optionCode, Int32 customOptionCode, string value)
        {
            int written = WriteInt16(streamWriter, optionCode);

            Encoding enc = Encoding.UTF8;
            // The length counts the PEN and the custom code (4 bytes each) as well as the string
            // bytes, as in the other custom options.
            Int16 payloadSize = (Int16)(sizeof(Int32) + sizeof(Int32) + enc.GetByteCount(value));
            byte[] valueArray = enc.GetBytes(value);

            written += WriteInt16(streamWriter, payloadSize);
            written += WriteInt32(streamWriter, Definitions.PrivateEnterpriseNumber);
            written += WriteInt32(streamWriter, customOptionCode);
            written += WriteByteArray(streamWriter, valueArray);

            return written;
        }

        /// <summary>
        /// Writes a custom option which consists of an option code, the pen and the number of bytes of the value as well as
        /// a custom option code and the version of the custom PCAPNG format
        /// </summary>
        /// <param name="streamWriter">A reference to the binary writer</param>
        /// <param name="majorVersion">The major version</param>
        /// <param name="minorVersion">The minor version</param>
        /// <returns>The number of bytes written</returns>
        public static int WriteCustomOptionVersion(BinaryWriter streamWriter, Int16 majorVersion, Int16 minorVersion)
        {
            int written = WriteInt16(streamWriter, Definitions.CustomBinaryNonCopy);
            // The length is 12: PEN (4), custom code (4), major (2) and minor (2). No padding is
            // needed.
            written += WriteInt16(streamWriter, sizeof(Int32) + sizeof(Int32) + sizeof(Int16) + sizeof(Int16));
            written += WriteInt32(streamWriter, Definitions.PrivateEnterpriseNumber);
            written += WriteInt32(streamWriter, (Int32)(Definitions.CustomEpbTornetecPcapngVersion));
            written += WriteInt16(streamWriter, majorVersion);
            written += WriteInt16(streamWriter, minorVersion);

            return written;
        }
    }
}
