#nullable enable

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile
{
    /// <summary>
    /// Evaluates the message field of bnv file lines for CAN specialities
    /// </summary>
    internal class MessageFieldEvaluatorCan
    {
        /// <summary>
        /// Evaluates the message field for CAN specialities
        /// </summary>
        /// <param name="messageField">the messgage field as denoted in the log file</param>
        /// <param name="cookie">the cookie to store the HasCANFDFrames property to</param>
        /// <param name="destination">the destination to store the properties ExtendedID,IsFast and IsFD to</param>
        internal static void EvaluateCanMessageField(
            string? messageField,
            LogFileCookie cookie,
            ILogFileLineContainer destination)
        {
            // The first letter selects a standard or extended ID. A trailing S marks CAN FD
            // without bit rate switching, and F marks CAN FD with it. Unknown or null values leave
            // all three flags unchanged.
            switch (messageField)
            {
                case "S":
                    destination.ExtendedID = false;
                    destination.IsFast = false;
                    destination.IsCanFD = false;
                    break;
                case "SS":
                    destination.ExtendedID = false;
                    destination.IsFast = false;
                    destination.IsCanFD = true;

                    // Remember that we found at least one CAN FD frame in the log file
                    cookie.HasCANFDFrames = true;
                    break;
                case "E":
                    destination.ExtendedID = true;
                    destination.IsFast = false;
                    destination.IsCanFD = false;
                    break;
                case "ES":
                    destination.ExtendedID = true;
                    destination.IsFast = false;
                    destination.IsCanFD = true;

                    // Remember that we found at least one CAN FD frame in the log file
                    cookie.HasCANFDFrames = true;

                    break;
                case "SF":
                    destination.ExtendedID = false;
                    destination.IsFast = true;
                    destination.IsCanFD = true;

                    // Remember that we found at least one CAN FD frame in the log file
                    cookie.HasCANFDFrames = true;
                    break;
                case "EF":
                    destination.ExtendedID = true;
                    destination.IsFast = true;
                    destination.IsCanFD = true;

                    // Remember that we found at least one CAN FD frame in the log file
                    cookie.HasCANFDFrames = true;
                    break;
                default:
                    break;
            }
        }
    }
}
