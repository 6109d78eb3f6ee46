/*
 * Counts parsed ASC log entries by overriding the handler callbacks for standard and extended
 * messages, remote frames, error frames, CAN FD events, bus status and bus statistic lines. Each
 * override adds one to a running total and returns true. ASCFeeder looks up each rule's method on
 * ASCHandler by name and parameter types and invokes it on this instance, so virtual dispatch
 * reaches these overrides. Callbacks not overridden here are left to ASCHandler and cannot change
 * the count, because the field is private to this class.
 */
using torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.ASC.ParserTypes;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.ASC.Parser
{
    /// <summary>
    /// Pass an instance to the ASCFeeder constructor, run ParseFile, then read Count. Any line
    /// routed to a non-overridden callback is parsed but not counted.
    /// </summary>
    public class ASCFrameCounter : ASCHandler
    {
        /// <summary>
        /// Starts at zero when the object is created and is never reset, so parsing a second file
        /// with the same instance adds to the first total.
        /// </summary>
        private int count;
        public int Count { get { return count; } }

        /// <summary>
        /// Each override must keep the exact parameter list of the ASCHandler method it replaces.
        /// The feeder resolves methods by those types, and a differing overload would not be
        /// called.
        /// </summary>
        public override bool HandleMessage(double time, string channel, uint id, Direction direction, byte dlc, byte[] data, MessageFlags messageFlags) {
			count++;
			return true;
		}

		/// <summary>
		/// Returning true from every callback means ParseFile's combined success flag is never
		/// cleared by this handler. A line with no matching rule still makes ParseLine throw before
		/// any callback is reached.
		/// </summary>
		public override bool HandleMessage(double time, string channel, uint id, Direction direction, byte dlc, byte[] data, uint messageDuration, uint messageLength, MessageFlags messageFlags) {
			count++;
			return true;
		}

		public override bool HandleMessage(double time, string channel, uint id, Direction direction, byte dlc, byte[] data, uint messageDuration, uint messageLength, ulong idNum, MessageFlags messageFlags) {
			count++;
			return true;
		}

		/// <summary>
		/// The extended-identifier overloads are counted just like the standard ones, so Count does
		/// not separate 11-bit and 29-bit frames.
		/// </summary>
		public override bool HandleExtendedMessage(double time, string channel, uint extendedId, Direction direction, byte dlc, byte[] data, MessageFlags messageFlags) {
			count++;
			return true;
		}

		public override bool HandleExtendedMessage(double time, string channel, uint extendedId, Direction direction, byte dlc, byte[] data, uint messageDuration, uint messageLength, MessageFlags messageFlags) {
			count++;
			return true;
		}

		public override bool HandleExtendedMessage(double time, string channel, uint extendedId, Direction direction, byte dlc, byte[] data, uint messageDuration, uint messageLength, ulong extendedIdNum, MessageFlags messageFlags) {
			count++;
			return true;
		}

		/// <summary>
		/// Remote frames add to the same total as data frames.
		/// </summary>
		public override bool HandleRemoteFrame(double time, string channel, uint id, Direction direction) {
			count++;
			return true;
		}

		public override bool HandleRemoteFrame(double time, string channel, uint id, Direction direction, uint messageDuration, uint messageLength, ulong extendedIdNum) {
			count++;
			return true;
		}

		public override bool HandleRemoteFrame(double time, string channel, uint id, Direction direction, byte dlc, uint messageDuration, uint messageLength, ulong extendedIdNum) {
			count++;
			return true;
		}

		/// <summary>
		/// Error frames are included in the total as well, so Count covers every frame kind listed
		/// here, not only successful data transfers.
		/// </summary>
		public override bool HandleErrorFrame(double time, string channel) {
			count++;
			return true;
		}

		public override bool HandleErrorFrame(double time, string channel, uint ecc) {
			count++;
			return true;
		}

		public override bool HandleErrorFrameWCANCore(double time, string channel, ulong flags, ulong codeExt, ulong code, uint id, byte dlc, ulong position, ulong length) {
			count++;
			return true;
		}

		/// <summary>
		/// Each CAN FD callback variant, selected by the rule that matched the line, adds exactly
		/// one to the total.
		/// </summary>
		public override bool HandleCanFDMessageEvent_Pre_v8_0_SP3(double time, string channel, uint id, Direction direction, byte bitRateSwitch, byte errorStateIndicator, byte dlc, byte dataLength, byte[] data, MessageFlags messageFlags, uint messageDuration, uint messageLength, ulong idNum) {
			count++;
			return true;
		}

		public override bool HandleCanFDMessageEventExt_Pre_v8_0_SP3(double time, string channel, uint id, Direction direction, byte bitRateSwitch, byte errorStateIndicator, byte dlc, byte dataLength, byte[] data, MessageFlags messageFlags, uint messageDuration, uint messageLength, ulong idNum) {
			count++;
			return true;
		}

		public override bool HandleCanFDMessageEvent_v8_1(double time, string channel, Direction direction, uint id, string symbolicName, byte bitRateSwitch, byte errorStateIndicator, byte dlc, byte dataLength, byte[] data, uint messageDuration, uint messageLength, ulong flags2, ulong crc, uint bitTimingConfArb, uint bitTimingConfData) {
			count++;
			return true;
		}

		public override bool HandleCanFDMessageEventExt_v8_1(double time, string channel, Direction direction, uint id, string symbolicName, byte bitRateSwitch, byte errorStateIndicator, byte dlc, byte dataLength, byte[] data, uint messageDuration, uint messageLength, ulong flags2, ulong crc, uint bitTimingConfArb, uint bitTimingConfData) {
			count++;
			return true;
		}

		public override bool HandleCanFDMessageEvent_v8_5(double time, string channel, Direction direction, uint id, string symbolicName, byte bitRateSwitch, byte errorStateIndicator, byte dlc, byte dataLength, byte[] data, uint messageDuration, uint messageLength, ulong flags, ulong crc, uint bitTimingConfArb, uint bitTimingConfData, uint bitTimingConfExtArb, uint bitTimingConfExtData) {
			count++;
			return true;
		}

		public override bool HandleCanFDMessageEventExt_v8_5(double time, string channel, Direction direction, uint id, string symbolicName, byte bitRateSwitch, byte errorStateIndicator, byte dlc, byte dataLength, byte[] data, uint messageDuration, uint messageLength, ulong flags, ulong crc, uint bitTimingConfArb, uint bitTimingConfData, uint bitTimingConfExtArb, uint bitTimingConfExtData) {
			count++;
			return true;
		}

		/// <summary>
		/// The unparsed remainder of the CAN FD error line is ignored; only the occurrence is
		/// counted.
		/// </summary>
		public override bool HandleCanFDErrorFrame(double time, string channel, Direction direction, string rest) {
			count++;
			return true;
		}

		public override bool HandleBusStatusFrame(double time, string busStatusChannel, uint busState, uint txErrorCount, uint rxErrorCount) {
			count++;
			return true;
		}

		/// <summary>
		/// Bus statistic lines are counted too, so Count can exceed the number of frames actually
		/// seen on the bus.
		/// </summary>
		public override bool HandleBusStatisticFrame(string busStatisticFrame) {
			count++;
			return true;
		}
	}
}
