using torneTec.Common.MessageHandler;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Messages
{
    /// <summary> IDS_ONLY_RAW_PDU_DECODING_POSSIBLE </summary>
    public class IDS_ONLY_RAW_PDU_DECODING_POSSIBLE : BaseMessage
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="IDS_ONLY_RAW_PDU_DECODING_POSSIBLE" /> class.
        /// </summary>
        public IDS_ONLY_RAW_PDU_DECODING_POSSIBLE(string messageText) : base(Severity.CRITICAL)
        {
            ModuleName = "BusNavigatorCommonTypes";
            MainModuleNumber = 71;
            SubModuleNumber = 550;
            MessageCode = 2;
            
            // This message is shown with an OK button only and takes the message text as its
            // single parameter.
            DialogFormat = DialogFormat.OK_ONLY;

            AddParameter(messageText);
        }
    }
}
