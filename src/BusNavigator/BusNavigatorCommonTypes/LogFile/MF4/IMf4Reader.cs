/*
 * Contract for reading CAN frames from an MF4 log file and classifying its bus type and CAN FD
 * content.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.MF4 {
	public interface IMf4Reader {
		public bool IsFileSupported();
		public ulong GetLastErrorCode();
		public LogFileBusType DetermineAndSetCookieBusTypeAndHasCanFdProperties(LogFileCookie cookie);
		public IEnumerable<IGenericLogFileLineContainer> ReadCanFrames();
	}
}
