using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;
using System.Runtime.CompilerServices;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.PCAPNG
{
  public class Options
  {
    #region public functions
    /// <summary>
    /// Consumes only the 4-byte code/length header; the caller must read optionLength +
    /// optionPadding more bytes. Needs at least 8 bytes left so an end-of-options pair always fits,
    /// and returns 0 otherwise.
    /// </summary>
    public static int ReadOption(BinaryReader streamReader, ref int bytesToRead, ref short optionCode, ref short optionLength, ref short optionPadding)
    {
      if (bytesToRead >= 8) //minimal amount of bytes in options for: ordinary optioncode and optionlength pair (payload can be 0) + endoOptionCode and optionlength pair = 8Bytes
      {
        //Option Code
        optionCode = streamReader.ReadInt16();
        bytesToRead -= 2;
        //Option Length 
        optionLength = streamReader.ReadInt16();
        bytesToRead -= 2;

        optionPadding = 0;
        // Pads the payload up to a 4-byte boundary, e.g. a length of 5 gives a padding of 3 and a
        // length of 8 gives 0.
        int tmp = optionLength % 4;
        if (tmp != 0)
        {
          optionPadding = (short)(4 - tmp);
        }
        //Option Payload ->stream must read option length + padding number of bytes
        return 4;
      }
      return 0;
    }
    /*
     * returns 8 if a custom option code was read, 4 if another value was read, 0 if the option is too short
     */
    public static int ReadCustomOption(BinaryReader streamReader, ref int bytesToRead, ref short optionLength, ref int customOptionCode)
    {
      int noOfBytesRead=0;
      // Fewer than 4 payload bytes cannot hold the 32-bit identifier, so nothing is read and the
      // stream is left in place.
      if (optionLength >= 4)
      {
        // The first 4 bytes are consumed whether or not they match, so the caller must skip only
        // the reduced optionLength.
        if (streamReader.ReadInt32() == Definitions.PrivateEnterpriseNumber)
        {
          bytesToRead -= 4;
          optionLength -= 4;
          customOptionCode = streamReader.ReadInt32();
          bytesToRead -= 4;
          optionLength -= 4;
          noOfBytesRead = 8;
        }
        else
        {
          bytesToRead -= 4;
          optionLength -= 4;
          noOfBytesRead = 4;
        }
      }
      else
      {
        noOfBytesRead = 0;
      }
      return noOfBytesRead;

    }
    #endregion
  }
}
