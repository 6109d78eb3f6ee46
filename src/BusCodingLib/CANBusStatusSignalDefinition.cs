/*
 * Builds an 8-bit Intel-standard status signal starting at bit 0, with a byte text coding that
 * maps 1, 2, 4 and 8 to bus state texts.
 */
namespace torneTec.BusCodingLib
{
	/// <summary>
	/// Class for the CAN bus status signal.
	/// </summary>
	public class CANBusStatusSignalDefinition
	{
		#region fields – fields

		private static IBusSignal statusSig;

		#endregion fields – fields

		/// <summary>
		/// returns CANBusStatusSignal
		/// </summary>
		public static IBusSignal CANBusStatusSignal
		{
			get
			{
				// Each read of the property creates a new signal through an unnamed BusLPDU and
				// overwrites the static field.
				statusSig = new BusLPDU(string.Empty).NewSignal("<Status>", string.Empty, 0, 8, CANSignalType.Intel_Standard);
				IBusCoding c = statusSig.AddCoding("Bus status texts", BusCoding.BusCodingDataType.BYTE, 8, string.Empty);
				c.AddText(1, "Bus Off");
				c.AddText(2, "Bus Passive");
				c.AddText(4, "Bus Active");
				c.AddText(8, "Bus Warning");
				return statusSig;
			}
		}
	}
}
