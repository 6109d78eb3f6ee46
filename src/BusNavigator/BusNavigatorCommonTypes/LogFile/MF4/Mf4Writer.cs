/*
 * Writes CAN data and error datagrams into a new MF4 file through a wrapped CAN writer.
 * WriteCanFrames first filters the input with Mf4WriteRequest and then opens the writer. It stamps
 * the file header with the current time and the local time-zone offsets and registers every
 * channel found, and only after that writes the frames one by one. Each datagram is mapped field
 * by field onto one reused CanDataFrame, and its timestamp is converted from seconds back to
 * nanoseconds.
 */
using System;
using System.Collections.Generic;



using torneTec.BusNavigator.BusNavigatorCommonTypes; 
using torneTec.BusNavigator.BusNavigatorCommonTypes.Services;
using torneTec.BusNavigator.MF4AccessWrapper.Wrapped.Implementations;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.MF4 {
	internal class Mf4Writer : IMf4Writer {
		public const string Mf4WriterVersion = "CtrlDesk";

		private readonly LogFileCookie logFileCookie;

		public Mf4Writer (LogFileCookie logFileCookie) {
			this.logFileCookie = logFileCookie;
		}

		public void WriteCanFrames (IEnumerable<IGenericLogFileLineContainer> frames) {
			Mf4WriteRequest request = new Mf4WriteRequest (frames);
			request.PrepareForWriting ();
			List<uint> uniqueChannels = request.GetUniqueChannelNumbers ();
			List<CANDatagram> datagramsToWrite = request.GetDatagramsToWrite ();

			using (CanWriterWrapper writer = new CanWriterWrapper (
				logFileCookie.LogFilePath, 1e-9, Mf4WriterVersion, MF4Access.WriterFlags.ValueIdeMsg2Error)) {

				SetTimeInMf4FileHeader (writer);

				// The channel list and the datagrams come from the same request, so every
				// busChannel written below is in this list.
				writer.RegisterChannelsAndPrepareForWriting (uniqueChannels);

				// One frame object is reused, and every field is reassigned for each datagram, so
				// no value carries over from the previous one.
				var dataFrame = new MF4Access.CanDataFrame ();

				foreach (CANDatagram datagram in datagramsToWrite) {
					dataFrame.id = datagram.Id;
					
					dataFrame.dataLength = GetDataLengthFromPayload (datagram);

					// Only Slow or Fast mark a frame as CAN FD. None, or any other value, writes a
					// classic frame with BRS None, so GetBrsState never receives None from here.
					bool isFdFormat = datagram.BitRateSwitch == BitRateSwitch.Slow ||
										datagram.BitRateSwitch == BitRateSwitch.Fast;
					if (isFdFormat) {
						dataFrame.EDL = true;
						dataFrame.BRS = GetBrsState (datagram);
					}
					else {
						dataFrame.EDL = false;
						dataFrame.BRS = MF4Access.Brs.None;
					}

					dataFrame.IDE = datagram.IdFormat is IdFormat.Extended or IdFormat.FDExtended;
					dataFrame.payload = ConvertByteArrayToVectorUInt8 (datagram.RawBytes);
					dataFrame.timestamp = ConvertTimestampFromSecondsToNanoseconds (datagram.ApplicationTimestamp);
					dataFrame.busChannel = (uint)datagram.ControllerId;
					// Error datagrams use the same frame object and differ only in the event type.
					writer.WriteCanFrame (GetCanEventType (datagram), false, dataFrame);
				}
			}
		}

		private static void SetTimeInMf4FileHeader (CanWriterWrapper canWriter) {

			TimeZoneInfo localTimeZone = TimeZoneInfo.Local;

			// Whole milliseconds are scaled to nanoseconds, so sub-millisecond precision is
			// dropped; e.g. 1700000000123 ms gives 1700000000123000000 ns.
			ulong startTimeInNs = (ulong)DateTimeOffset.UtcNow.ToUnixTimeMilliseconds () * 1000000;

			// BaseUtcOffset is the standard offset without daylight saving, e.g. 60 minutes for
			// UTC+1 all year round; the DST part is passed separately.
			TimeSpan utcOffset = localTimeZone.BaseUtcOffset;
			short startTimeOffsetInMinutes = (short)Math.Truncate (utcOffset.TotalMinutes);

			short startTimeDST = 0;
			if (localTimeZone.SupportsDaylightSavingTime) {
				startTimeDST = (short)Math.Truncate (CalculateTotalDstOffsetInMinutesBasedOnDstAdjustmentRulesForTimeZone (localTimeZone));
			}
			canWriter.SetStartTime (startTimeInNs, startTimeOffsetInMinutes, startTimeDST);
		}

		// The time zone returns a DST offset of 1h for Central European Summertime, which cannot be stored in an int16_t. The AdjustmentRule, however, returns a 0.0 DST offset for the same time.
		// It looks for valid rules (e.g. current year in rule range) and calculates the total sum of ALL found rules, which should return the correct value.
		private static double CalculateTotalDstOffsetInMinutesBasedOnDstAdjustmentRulesForTimeZone (TimeZoneInfo timeZone) {

			// A rule counts only when the current local time is in DST and inside the rule's date
			// range, so outside DST the result is 0. For example, one matching rule with a
			// one-hour delta gives 60.
			DateTime currentTime = DateTime.Now;
			double totalTimeZoneDstOffset = 0;

			foreach (var adjustmentRule in timeZone.GetAdjustmentRules ()) {
				if (timeZone.IsDaylightSavingTime (currentTime) && currentTime >= adjustmentRule.DateStart && currentTime <= adjustmentRule.DateEnd) {
					totalTimeZoneDstOffset += adjustmentRule.DaylightDelta.TotalMinutes;
				}
			}
			return totalTimeZoneDstOffset;
		}

		private static byte GetDataLengthFromPayload (CANDatagram canDatagram) {
			// Convert.ToByte throws OverflowException for a payload longer than 255 bytes.
			return Convert.ToByte (canDatagram.RawBytes.Length);
		}

		private static ulong ConvertTimestampFromSecondsToNanoseconds (double applicationTimestamp) {
			// Convert.ToUInt64 rounds to the nearest integer and throws OverflowException when the
			// rounded value is negative; e.g. 1.5 s gives 1500000000 ns.
			return Convert.ToUInt64 (applicationTimestamp * 1e9);
		}

		private static MF4Access.CANEventType GetCanEventType (CANDatagram canDatagram) {

			MF4Access.CANEventType eventType;

			// Any frame type other than Error is written as a data frame.
			switch (canDatagram.FrameType) {

				case CANFrameType.Data:
					eventType = MF4Access.CANEventType.DataFrame;
					break;

				case CANFrameType.Error:
					eventType = MF4Access.CANEventType.ErrorFrame;
					break;
				default:
					eventType = MF4Access.CANEventType.DataFrame;
					break;
			}
			return eventType;
		}

		private static MF4Access.Brs GetBrsState (CANDatagram canDatagram) {

			MF4Access.Brs brsState;

			switch (canDatagram.BitRateSwitch) {

				case BitRateSwitch.None:
					brsState = MF4Access.Brs.None;
					break;

				case BitRateSwitch.Slow:
					brsState = MF4Access.Brs.Slow;
					break;

				case BitRateSwitch.Fast:
					brsState = MF4Access.Brs.Fast;
					break;

				default:
					throw new ArgumentOutOfRangeException (nameof (canDatagram.BitRateSwitch), "Invalid BitRateSwitch enum value.");
			}
			return brsState;
		}

		private static MF4Access.VectorUInt8 ConvertByteArrayToVectorUInt8 (byte[] bytes) {

			MF4Access.VectorUInt8 vector = new MF4Access.VectorUInt8 ();

			foreach (byte singleByte in bytes) {
				vector.Add (singleByte);
			}
			return vector;
		}
	}
}
