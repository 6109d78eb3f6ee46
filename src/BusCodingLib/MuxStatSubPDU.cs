using System.Collections.Generic;

namespace torneTec.BusCodingLib
{
  /// <summary>
  /// Serves as a representation of a static MUX PDU<br/> 
  /// <c>void WriteToPayload() and void ReadFromPayload()</c> supports payload encoding/decoding.
  /// </summary>
  public class MuxStatSubPDU : MuxSubPDU
  {
    /// <summary>Initializes a static MUX PDU [single <see cref="MuxSubPDU"/> within a <see cref="MuxPDU"/>]</summary>
    /// <param name="parent"><see cref="IMuxPDU"/> that owns this <see cref="MuxSubPDU"/></param>
    /// <param name="busPdu"><see cref="IBusLPDU"/> of this <see cref="MuxSubPDU"/></param>
    /// <param name="segments"><see cref="List{T}"/> of <see cref="IMPDUSegment"/> for mapping this <see cref="MuxSubPDU"/> to the start bit of the corresponding <see cref="MuxPDU"/></param>
    public MuxStatSubPDU(IMuxPDU parent, IBusLPDU busPdu, List<IMPDUSegment> segments)
      : base(parent, busPdu, segments)
    {

    }
  }
}
