/*
 * Writes a pcapng interface statistics block for the one interface. The block holds the header,
 * the interface ID, an end timestamp made from the reference time plus a fixed offset, and an
 * end-of-options marker. The total length field is patched in once the body size is known.
 */
using System.Text;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Services;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Properties;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.PCAPNG
{
  public class InterfaceStatisticsBlock: Block
  {

    #region constructor
    public InterfaceStatisticsBlock(int blockIdentifier):base(blockIdentifier)
    {
    }
    #endregion

    #region public functions
    public static int Write(BinaryWriter streamWriter, IGenericLogFileLineContainer frame, ulong referenceTime)
    {
      // blockLength counts every byte except the trailing length field. For example, 24 bytes
      // before the trailer give a total of 28, and seeking back 24 from the block end lands on the
      // length field at offset 4.
      int blockLength = 0;
      //fixed offset added to the reference time
      ulong timestampOffset = 6666666666ul;
      //headerInformation 
      //Block Type
      blockLength += Block.WriteInt32(streamWriter, (int)Definitions.PcapngBlockType.InterfaceStatisticsBlock);
      //Block Total Length
      blockLength += Block.WriteInt32(streamWriter, 0);
      //Interface ID
      blockLength += Block.WriteInt32(streamWriter, Definitions.InterfaceId);

      //blockBdy
      byte[] timestamp = BitConverter.GetBytes(referenceTime + timestampOffset * 100000000ul);
      // The 64-bit timestamp is written as its upper four bytes and then its lower four. On a
      // little-endian host this puts the high 32-bit word before the low one.
      for (int i = 4; i < 8; ++i)
      {
        blockLength += Block.WriteUByte(streamWriter, (byte)timestamp.GetValue(i));//ETS
      }
      for (int i = 0; i < 4; ++i)
      {
        blockLength += Block.WriteUByte(streamWriter, (byte)timestamp.GetValue(i));//ETS
      }

      //Options    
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
    #endregion
  }
}
