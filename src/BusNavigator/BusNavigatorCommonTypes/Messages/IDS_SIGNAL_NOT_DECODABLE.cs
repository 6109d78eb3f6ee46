using torneTec.Common.MessageHandler;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Messages
{
    /// <summary> IDS_SIGNAL_NOT_DECODABLE </summary>
    public class IDS_SIGNAL_NOT_DECODABLE : BaseMessage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IDS_SIGNAL_NOT_DECODABLE"/> class.
        /// </summary>
        /// <param name="signalName">Name of the signal.</param>
        /// <param name="rasterName">Name of the raster.</param>
        /// <param name="messageText">The message text.</param>
        public IDS_SIGNAL_NOT_DECODABLE(string signalName, string rasterName, string messageText) : base(Severity.CRITICAL)
        {
            ModuleName = "BusNavigatorCommonTypes";
            // The main module, sub module and message code together identify the message. Both
            // decoding messages share 71 and 550 and differ only in MessageCode.
            MainModuleNumber = 71;
            SubModuleNumber = 550;
            MessageCode = 1;
            
            DialogFormat = DialogFormat.SERIAL;
        // The parameters are added in a fixed order: signal name, raster name, then message text.
        AddParameter(signalName);
            AddParameter(rasterName);
            AddParameter(messageText);
        }
    }
}
