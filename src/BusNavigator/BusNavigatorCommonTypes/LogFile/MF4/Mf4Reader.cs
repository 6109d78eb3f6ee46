/*
 * Reads CAN data and error frames from an MF4 log file through a wrapped CAN reader and turns each
 * into a generic log-file line container holding a CANDatagram. The constructor opens one reader
 * that ReadCanFrames advances record by record, while bus-type detection opens a second reader of
 * its own. ReadCanFrames is a lazy iterator: it counts the frames it yields into the cookie's
 * first section and fills in delta times as it goes. Disposing the instance disposes the main
 * reader.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;
using torneTec.BusNavigator.MF4AccessWrapper.Wrapped.Implementations;
using torneTec.BusNavigator.Services.ErrorService;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Services;
using torneTec.BusNavigator.Internal;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.MF4 {
	public class Mf4Reader : IMf4Reader, IDisposable {
		private readonly CanReaderWrapper canReader;
		private readonly LogFileCookie logFileCookie;
		private readonly IErrorMessageService errorMessageService;


		public Mf4Reader (LogFileCookie logFileCookie, IErrorMessageService errorMessageService) {
			this.canReader = new CanReaderWrapper (logFileCookie.LogFilePath);
			this.logFileCookie = logFileCookie;
			this.errorMessageService = errorMessageService;
		}

		public bool IsFileSupported () {
			return this.canReader.IsFileSupported ();
		}

		public ulong GetLastErrorCode () {
			return this.canReader.GetLastErrorCode ();
		}

		// Currently the bus type is always CAN. Consider when implementing other bus types.
		public LogFileBusType DetermineAndSetCookieBusTypeAndHasCanFdProperties (LogFileCookie cookie) {
			LogFileBusType determinedBusType = LogFileBusType.CAN;
			cookie.BusType = determinedBusType;

			// A separate reader does the scan, so this.canReader, which ReadCanFrames uses, keeps
			// its position.
			using (CanReaderWrapper scanReader = new CanReaderWrapper (cookie.LogFilePath)) {
				while (scanReader.IsRecordAvailable ()) {
					// Scanning stops at the first data frame that Utils reports as CAN FD.
					// HasCANFDFrames is only ever set to true here and never cleared, so a file
					// without FD frames leaves the cookie's earlier value.
					if (scanReader.IsDataFrame () && Utils.IsCanFd (scanReader.GetDataFrame ())) {
						cookie.BusType = determinedBusType;
						cookie.HasCANFDFrames = true;
						break;
					}
					scanReader.MoveToNextRecord ();
				}
				return determinedBusType;
			}
		}

		public IEnumerable<IGenericLogFileLineContainer> ReadCanFrames () {
			// An iterator body runs on the first MoveNext, not at the call, so the count is reset
			// when enumeration starts. SectionInfos must hold at least one entry.
			this.logFileCookie.SectionInfos [0].NumFrames = 0;
			// One timing object spans the whole pass, so each frame's delta is taken against the
			// frames before it.
			ILogFileFrameTiming frameTiming = new LogFileFrameTiming ();
			while (this.canReader.IsRecordAvailable ()) {
				if (this.canReader.IsDataFrame ()) {
					MF4Access.CanDataFrame dataFrame = this.canReader.GetDataFrame ();
					// DataLengthCode is the index of the first CanFdDataLengths entry at least as
					// large as the payload length; e.g. a length equal to the fifth entry gives 4.
					// Convert.ToByte throws OverflowException for a channel above 255.
					var canContainer = new GenericLogFileLineContainer (new CANDatagram {
						ApplicationTimestamp = ConvertTimestampFromNanosecondsToSeconds (dataFrame),
						Id = Utils.GetFrameId (dataFrame.id),
						FrameType = CANFrameType.Data,
						DataLengthCode = (byte)Array.FindIndex (LogFileConstants.CanFdDataLengths, length => length >= dataFrame.dataLength),
						RawBytes = ConvertToArrayOfRawBytes (dataFrame.payload),
						ControllerId = Convert.ToByte (dataFrame.busChannel),
						IdFormat = GetFrameIdFormat (dataFrame),
						BitRateSwitch = Utils.GetBitRateSwitch (dataFrame)
					});
					frameTiming.CalculateAndSetDeltaTime (canContainer.CanLinContainer);
					frameTiming.CalculateAndSetDeltaTimeLastFrame (canContainer.CanLinContainer);
					this.logFileCookie.SectionInfos [0].NumFrames++;
					yield return canContainer;
				} else if (this.canReader.IsErrorFrame ()) {
					MF4Access.CanErrorFrame errorFrame = this.canReader.GetErrorFrame ();
					// Error frames take their length code straight from the record and leave
					// IdFormat and BitRateSwitch at the CANDatagram defaults.
					var canContainer = new GenericLogFileLineContainer (new CANDatagram {
						ApplicationTimestamp = ConvertTimestampFromNanosecondsToSeconds (errorFrame),
						Id = Utils.GetFrameId (errorFrame.id),
						FrameType = CANFrameType.Error,
						DataLengthCode = errorFrame.dataLengthCode,
						RawBytes = ConvertToArrayOfRawBytes (errorFrame.payload),
						ControllerId = Convert.ToByte (errorFrame.busChannel)
					});
					frameTiming.CalculateAndSetDeltaTime (canContainer.CanLinContainer);
					frameTiming.CalculateAndSetDeltaTimeLastFrame (canContainer.CanLinContainer);
					this.logFileCookie.SectionInfos [0].NumFrames++;
					yield return canContainer;
				}
				// Records that are neither data nor error frames are skipped without being
				// counted. The reader advances only after the consumer asks for the next item.
				this.canReader.MoveToNextRecord ();
			}
			// The empty-file error is logged only if the consumer enumerates to the end; stopping
			// early skips this check.
			if (this.logFileCookie.SectionInfos [0].NumFrames == 0)
				this.errorMessageService.AddToLogView ((int)errorIdEnum.NoFramesRead, Severity.Error, null);
		}

		private static double ConvertTimestampFromNanosecondsToSeconds (MF4Access.CanDataFrame dataFrame) {
			// Converts nanoseconds to seconds; e.g. 1500000000 ns gives 1.5 s.
			return dataFrame.timestamp * 1e-9;
		}

		private static double ConvertTimestampFromNanosecondsToSeconds (MF4Access.CanErrorFrame errorFrame) {
			return errorFrame.timestamp * 1e-9;
		}

		/// <summary>
		/// Classic CAN channels are tested before the CAN FD ones, so a frame that matches both is
		/// reported as Standard or Extended. A frame that matches neither throws.
		/// </summary>
		private static IdFormat GetFrameIdFormat (MF4Access.CanDataFrame dataFrame) {
			if (Utils.AreCanChannelsPresent (dataFrame)) {
				if (!Utils.IsExtendedIdentifierDefined (dataFrame.id)) {
					return IdFormat.Standard;
				}
				else if (Utils.IsExtendedIdentifierDefined (dataFrame.id)) {
					return IdFormat.Extended;
				}
			}
			if (Utils.AreCanFdRequiredChannelsPresent (dataFrame)) {
				if (!Utils.IsExtendedIdentifierDefined (dataFrame.id)) {
					return IdFormat.FDStandard;
				}
				else if (Utils.IsExtendedIdentifierDefined (dataFrame.id)) {
					return IdFormat.FDExtended;
				}
			}
			throw new ArgumentOutOfRangeException ("id is outside allowed range.");
		}

		private static byte[] ConvertToArrayOfRawBytes (MF4Access.VectorUInt8 payload) {
			return payload.ToArray ();
		}

		public void Dispose () {
			this.canReader?.Dispose ();
		}
	}
}
