using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;
using Microsoft.Win32;
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.PCAPNG
{
  /// <summary>
  /// Represents the pcapng section header. Write creates one, and ReadSectionHeader fills an
  /// instance from a stream.
  /// </summary>
  public class SectionHeaderBlock : Block
  {
    #region constructor
    public SectionHeaderBlock(int blockIdentifier) : base(blockIdentifier)
    {
      BlockType = Definitions.PcapngBlockType.SectionHeaderBlock;
      //Tornetec defaults
      PcapngTornetecMajorVersion = -1;
      PcapngTornetecMinorVersion = -1;
    }
    #endregion

    #region public properties
    public Int32 ByteOrderMagic { get; set; }
    public Int16 PcapngMajorVersion { get; set; }
    public Int16 PcapngMinorVersion { get; set; }
    public string UserAppl { get; private set; }
    public Int16 PcapngTornetecMajorVersion { get; set; }
    public Int16 PcapngTornetecMinorVersion { get; set; }
    #endregion

    #region public functions
    /// <summary>
    /// Writes a section header as version 1.0 with an unspecified section length (all bits set),
    /// followed by OS, application, hardware and custom version options.
    /// </summary>
    public static int Write(BinaryWriter streamWriter)
    {
      int blockLength = 0;
      //Block Type
      blockLength += Block.WriteInt32(streamWriter, (int)Definitions.PcapngBlockType.SectionHeaderBlock);
      //Block Total Length
      blockLength += Block.WriteInt32(streamWriter, 0);
      //Byte Order Magic
      blockLength += Block.WriteInt32(streamWriter, Definitions.ByteOrderMagic);

      //Block Body
      //Flow 
      //Mayor Version
      blockLength += Block.WriteInt16(streamWriter, Definitions.PcapNgMajorVersion);
      //Minor Version
      blockLength += Block.WriteInt16(streamWriter, Definitions.PcapNgMinorVersion);
      //Section Length
      blockLength += Block.WriteUInt64(streamWriter, Definitions.SectionLengthUndefined);

      //write options
      //Comment: "OS"
      string OsInformation = GetOsInformation();
      // Option codes used: 3 for OS, 4 for user application, 2 for hardware.
      blockLength += Block.WriteOptionString(streamWriter, Definitions.ShbOs, OsInformation);
      //1 User Appl which is name of DLL
      blockLength += Block.WriteOptionString(streamWriter, Definitions.ShbUsrAppl, Definitions.UserAppl);
      //Comment: Hardware Name
      string ProcessorInformation = GetProcessorInformation();
      blockLength += Block.WriteOptionString(streamWriter, Definitions.ShbHardware, ProcessorInformation);
      //Free(custom, not standardized) option "1"
      blockLength += Block.WriteCustomOptionVersion(streamWriter, Definitions.PcapNgTornetecMajorVersion, Definitions.PcapNgTornetecMinorVersion); 

      //End Of Options
      blockLength += Block.WriteOptionEndOfOpt(streamWriter);      

      //Write BlockTotalLength at end of block
      Block.WriteInt32(streamWriter, blockLength + 4);
      //go back 
      streamWriter.Seek(-blockLength, SeekOrigin.Current);
      //overwrite blockLength
      Block.WriteInt32(streamWriter, blockLength + 4);
      //set seek at end again
      streamWriter.Seek(0, SeekOrigin.End);

      return blockLength + 4;
    }

    /// <summary>
    /// Reads the section header body after the type and length fields. It returns -1 on a
    /// byte-order mismatch; otherwise it returns the bytes consumed and skips whatever remains of
    /// the block.
    /// </summary>
    public int ReadSectionHeader(BinaryReader streamReader, int blockTotalLength, ref int bytesToRead)
    {
      int noOfBytesRead = 0;
      short optionCode = 0;
      short optionLength = 0;
      short optionPadding = 0;
      int customOptionCode = 0;
      BlockIdent = 0;//0: sectionheaderblock
      BlockTotalLength = blockTotalLength;
      //Byte Order Magic, abort if it does not match
      ByteOrderMagic = streamReader.ReadInt32();
      noOfBytesRead += 4;
      bytesToRead -= 4;
      // Only the native byte order is accepted; a byte-swapped magic value is rejected, not
      // converted.
      if (ByteOrderMagic != Definitions.ByteOrderMagic)
      {
        return -1;
      }
      //Major Version  
      PcapngMajorVersion = streamReader.ReadInt16();
      noOfBytesRead += 2;
      bytesToRead -= 2;
      //Minor Version
      PcapngMinorVersion = streamReader.ReadInt16();
      noOfBytesRead += 2;
      bytesToRead -= 2;
      //Section Length
      Int64 sectionLength = streamReader.ReadInt64();
      noOfBytesRead += 8;
      bytesToRead -= 8;

      //Read Options while bytes to read are not fully read
      int optionByteStart = bytesToRead;
      while (Options.ReadOption(streamReader, ref bytesToRead, ref optionCode, ref optionLength, ref optionPadding) != 0)
      {
        //switch for options cases
        switch (optionCode)
        {
          // These four codes are custom option codes; only 19373 is searched for the version
          // entry.
          case Definitions.CustomUtf8Copy:
          case Definitions.CustomBinaryCopy:
          case Definitions.CustomUtf8NonCopy:
          case Definitions.CustomBinaryNonCopy:
            //Read custom option for "tornetec"
            if (optionCode == Definitions.CustomBinaryNonCopy)
            {
              // A return above 4 means the custom identifier matched and the custom option code
              // was read.
              if (Options.ReadCustomOption(streamReader, ref bytesToRead, ref optionLength, ref customOptionCode) > 4)
              {
                if (customOptionCode == Definitions.CustomEpbTornetecPcapngVersion)
                {
                  //pcapng tornetec version field found
                  //16 bits: major number
                  PcapngTornetecMajorVersion = streamReader.ReadInt16();
                  //16 bits: minor number
                  PcapngTornetecMinorVersion = streamReader.ReadInt16();
                  // The 4 version bytes are subtracted from bytesToRead but not from optionLength,
                  // and any padding of this option is not skipped here.
                  bytesToRead -= 4;
                }
                else
                {
                  //more bytes read than needed-> read them out
                  streamReader.ReadBytes(optionLength + optionPadding);
                  bytesToRead -= (optionLength + optionPadding);
                }
              }
              else
              {
                //custom option code not read so far -> read all bytes of option, because tornetec version info can't be found
                streamReader.ReadBytes(optionLength + optionPadding);
                bytesToRead -= (optionLength + optionPadding);
              }
            }
            else
            {
              //No custom option defined, just read out bytes
              streamReader.ReadBytes(optionLength + optionPadding);
              bytesToRead -= (optionLength + optionPadding);
            }
            break;
          //User application
          case Definitions.ShbUsrAppl:
            byte[] userAppl = streamReader.ReadBytes(optionLength + optionPadding);
            if (userAppl.Length > 0)
            {
              // The string is the option's length; the padding NULs after it are not part of it.
              UserAppl = Encoding.UTF8.GetString(userAppl, 0, optionLength).TrimEnd('\0');
            }
            bytesToRead -= (optionLength + optionPadding);
            break;
          case Definitions.EndOfOpt:    //not supported for now -> 
          case Definitions.Comment:    //not supported for now -> 
          case Definitions.ShbHardware:    //not supported for now -> 
          case Definitions.ShbOs:    //not supported for now -> 
            streamReader.ReadBytes(optionLength + optionPadding);
            bytesToRead -= (optionLength + optionPadding);
            break;
          default:
            streamReader.ReadBytes(optionLength + optionPadding);
            bytesToRead -= (optionLength + optionPadding);
            break;
        }

      }
      // Counts only option bytes read within the loop; the leftover bytes skipped below are not
      // included in the total.
      noOfBytesRead += optionByteStart - bytesToRead;
      //read out remaining bytes if there are some
      streamReader.ReadBytes(bytesToRead);      
      return noOfBytesRead;      
    }

    #endregion

    #region private functions
    /// <summary>
    /// Builds the OS description from the registry. When the product name is missing or reading
    /// fails, it returns "Unknown OS".
    /// </summary>
    private static string GetOsInformation()
    {
      try
      {
        // The "Microsoft " prefix is added only on Windows.
        string manufacturer = RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? string.Concat("Microsoft ") : string.Empty;
        //major OS version e. g. windows 11
        string productName = Convert.ToString(Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "productName", string.Empty));
        if (!string.IsNullOrEmpty(productName))
        {
          //minor os version (3 represent 0.0.0)
          string minorVersion = Environment.OSVersion.Version.ToString(3);
          //mode (64 or 32 bit windows)
          string mode = Environment.Is64BitOperatingSystem ? "64-bit" : "32-bit";
          return $"{manufacturer}{productName}, {minorVersion}, {mode}";
        }
      }
      catch (Exception)
      {
        //nothing to do
      }

      return "Unknown OS";
    }

    /// <summary>
    /// Builds the hardware description from the registry entry for CPU 0, with the identifier
    /// appended directly after the name. It falls back to "Unknown hardware".
    /// </summary>
    private static string GetProcessorInformation()
    {
      try
      {
        //read out some processor information from windows registry
        string processorName = Convert.ToString(Registry.GetValue(@"HKEY_LOCAL_MACHINE\HARDWARE\DESCRIPTION\System\CentralProcessor\0", "ProcessorNameString", string.Empty));
        if (!string.IsNullOrEmpty(processorName))
        {

          string identifier = Convert.ToString(Registry.GetValue(@"HKEY_LOCAL_MACHINE\HARDWARE\DESCRIPTION\System\CentralProcessor\0", "Identifier", string.Empty));
          //replace standard symbols (TM), (R), (C) with special chars
          processorName = processorName.Replace("(TM)", "™").Replace("(tm)", "™")
                                        .Replace("(R)", "®").Replace("(r)", "®")
                                        .Replace("(C)", "©").Replace("(c)", "©")
                                        .Replace("    ", " ").Replace("  ", " ");
          return processorName + identifier;
        }
      }
      catch (Exception)
      {
        //nothing to do
      }

      return "Unknown hardware";
    }
    #endregion
  }
}
