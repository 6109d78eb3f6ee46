using System.Diagnostics.CodeAnalysis;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.LogFileSuccessInfo
{
    /// <summary>
    /// This class contains information about the result of an operation.
    /// </summary>
    public struct LogFileSuccessInfo
    {
        /// <summary>
        /// Error class
        /// </summary>
        /// <param name="errorCode">error code</param>
        private LogFileSuccessInfo(int errorCode)
        {
            // The error code is kept as given; Default uses 0 and a null message.
            ErrorCode = errorCode;
            // Every struct field must be assigned before a struct constructor returns.
            ErrorMessage = null;
        }

        /// <summary>
        /// Gets or sets the error code.
        /// </summary>
        /// <value>
        /// The error code.
        /// </value>
        public int ErrorCode { get; set; }

        /// <summary>
        /// Gets or sets the error message.
        /// </summary>
        /// <value>
        /// The error message.
        /// </value>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Gets the default.
        /// </summary>
        /// <value>
        /// The default.
        /// </value>
        public static readonly LogFileSuccessInfo Default = new LogFileSuccessInfo(0);
    }
}
