using torneTec.BusNavigator.BusNavigatorCommonTypes.BusCoding.Interfaces;

namespace torneTec.BusCodingLib
{
  /// <summary>
  /// Representing a Bus LPDU type with offset
  /// </summary>
  public class OffsettedBusLpdu : BusLPDU, IOffsettedBusLpdu
  {
    /// <summary>
    /// Creates an instance of a Bus LPDU with offset
    /// </summary>
    /// <param name="lpduName">LPDU name</param>
    /// <param name="offset">Offset value</param>
    /// <param name="numberOfBytes"> defines the package size in [bytes] </param>
    public OffsettedBusLpdu(string lpduName, uint offset, byte numberOfBytes) : base(lpduName, numberOfBytes)
    {
      // Only stores the offset; this class does not apply it anywhere.
      this.Offset = offset;
    }

    /// <see cref="IOffsettedBusLpdu.Offset"/>
    public uint Offset { get; }
  }
}
