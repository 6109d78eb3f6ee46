using System.Collections.Generic;
using System.Linq;
using torneTec.BusNavigator.BusNavigatorCommonTypes.BusCoding.Interfaces;
using torneTec.BusNavigator.Data.Model.Bus.Enums;

namespace torneTec.BusCodingLib
{
  /// <summary>
  /// Representing a SecuredBusLPDU type
  /// </summary>
  public class SecuredBusLPDU : BusLPDU, ISecuredBusLPDU
  {

    /// <summary>
    /// Creates an instance of secured  lpdu
    /// </summary>
    /// <param name="lpduName"> LPDU name </param>
    /// <param name="numberOfBytes"> defines the package size in [bytes] </param>
    /// <param name="securedHeader"> header size in byte of security extension for the SecuredPDU </param>
    public SecuredBusLPDU(string lpduName, byte numberOfBytes, SecuredPduHeader securedHeader) : base(lpduName, numberOfBytes)
    {
      this.SecuredHeader = securedHeader;
    }
    /// <summary>
    /// Creates an instance of <see cref="IBusLPDU"/>
    /// </summary>
    /// <param name="lpduName"> LPDU name </param>
    public SecuredBusLPDU(string lpduName) : base(lpduName)
    {}

    /// <inheritdoc/>
    public SecuredPduHeader SecuredHeader { get; }

    /// <inheritdoc/>
    public IBusLPDU AuthenticLpdu { get; set; }

    /// <see cref="ISecuredBusLPDU.GetAllSignals()"/>
    public override List<IBusSignal> GetAllSignals()
    {
      return this.AuthenticLpdu.GetAllSignals();
    }

    /// <inheritdoc/>
    public override void ReadFromPayload(byte[] rawData)
    {
      // The header size in bytes is the enum value; for example, a value of 2 skips 2 bytes and
      // then takes LPDUNumBytes bytes.
      if (SecuredHeader != SecuredPduHeader.None)
      {
        rawData = rawData.Skip((int)SecuredHeader).Take((int)this.LPDUNumBytes).ToArray();        
      }
      // AuthenticLpdu must be set before decoding; the constructors never set it.
      this.AuthenticLpdu.ReadFromPayload(rawData);
    }
  }
}
