namespace torneTec.BusCodingLib
{
	/// <summary>
	/// Definition of the CAN bus status message
	/// </summary>
	public class CANBusStatusMessageDefinition
	{
		#region fields – fields

		private static IBusLPDU lpdu;

		#endregion fields – fields

		/// <summary>
		/// returns the name of the CANBusStatusMessage
		/// </summary>
		public static string CANBusStatusMessageName
		{
			get
			{
				create();
				return lpdu.LPDUName;
			}
		}

		/// <summary>
		/// returns a CANBusStatusMessage
		/// </summary>
		public static IBusLPDU CANBusStatusMessage
		{
			get
			{
				create();
				return lpdu;
			}
		}

		private static void create()
		{
			// A new one byte LPDU is built on every access, so each read returns a fresh instance.
			lpdu = new BusLPDU("Bus Status", 1, null);
			// The status signal is also rebuilt on each access, so callers never share its state.
			lpdu.AddSignal(CANBusStatusSignalDefinition.CANBusStatusSignal);
		}
	}
}
