using System.Runtime.InteropServices;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services.ResourceService
{
    /// <summary>
    ///     This data-structure identifies which icon to be used for the Signal messages.
    /// </summary>
    [ComVisible(false)]
    public struct SignalIconParams
    {

        #region Fields

        /// <summary>
        /// Bus type, message type, direction and flags together select the signal icon. The fields
        /// are assigned only in the constructor.
        /// </summary>
        private BusType busType;
        private MessageType messageType;
        private SignalIconFlags signalIconFlags;
        private Direction direction;

        #endregion

        #region ctor

        /// <summary>
        /// Direction comes before the flags here, which differs from the field order. Callers must
        /// follow the parameter list.
        /// </summary>
        public SignalIconParams(BusType busType, MessageType messageType, Direction direction,SignalIconFlags signalIconFlags)
        {
            this.busType = busType;
            this.messageType = messageType;
            this.direction = direction;
           this. signalIconFlags = signalIconFlags;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the type of the bus.<br/>
        /// The value can be:br/>
        ///    'torneTec.BusNavigator.BusNavigatorCommonTypes.Data.BusType.CAN'<br/>
        ///    'torneTec.BusNavigator.BusNavigatorCommonTypes.Data.BusType.FLX'<br/>
        ///    'torneTec.BusNavigator.BusNavigatorCommonTypes.Data.BusType.LIN'
        /// </summary>
        /// <value>
        /// The type of the bus.
        /// </value>
        public BusType BusType
        {
            get { return busType; }
        }

        /// <summary>
        /// Gets the type of the message.<br/>
        /// The value can be:br/>
        ///    'torneTec.BusNavigator.BusNavigatorCommonTypes.Services.ResourceService.MessageType.NORMAL'<br/>
        ///    'torneTec.BusNavigator.BusNavigatorCommonTypes.Services.ResourceService.MessageType.ERROR'<br/>
        ///    'torneTec.BusNavigator.BusNavigatorCommonTypes.Services.ResourceService.MessageType.DYNAMIC'
        /// </summary>
        /// <value>
        /// The type of the message.
        /// </value>
        public MessageType MessageType
        {
            get { return messageType; }
        }

        #region Flags

        /// <summary>
        /// Gets whether the sub flag is set.
        /// </summary>
        /// <value>
        /// The Sub flag.
        /// </value>
        public bool IsSub
        {
            get
            {
                // Each flag test is true only when all bits of the given flag are present in
                // signalIconFlags.
                return ((signalIconFlags & SignalIconFlags.Sub)
                    == SignalIconFlags.Sub);
            }
        }

        /// <summary>
        /// Gets whether the unread flag is set.
        /// </summary>
        /// <value>
        /// The Unread flag.
        /// </value>
        public bool IsUnread
        {
            get
            {
                return ((signalIconFlags & SignalIconFlags.Unread)
                    == SignalIconFlags.Unread);
            }
        }

        /// <summary>
        /// Gets whether the mode manager flag is set.
        /// </summary>
        /// <value>
        /// The ModeManager flag.
        /// </value>
        public bool IsModeManager
        {
            get
            {
                return ((signalIconFlags & SignalIconFlags.ModeManager)
                    == SignalIconFlags.ModeManager);
            }
        }

        /// <summary>
        /// Gets whether the mode dependent flag is set.
        /// </summary>
        /// <value>
        /// The ModeDependent flag.
        /// </value>
        public bool IsModeDependent
        {
            get
            {
                return ((signalIconFlags & SignalIconFlags.ModeDependent)
                    == SignalIconFlags.ModeDependent);
            }
        }

        /// <summary>
        /// Gets whether the start up flag is set. The test is the same bit test as the other flag
        /// properties.
        /// </summary>
        public bool IsStartUp
        {
            get
            {
                return ((signalIconFlags & SignalIconFlags.StartUp)
                    == SignalIconFlags.StartUp);
            }
        }

        /// <summary>
        /// Gets whether the sync flag is set.
        /// </summary>
        /// <value>
        /// The Sync flag.
        /// </value>
        public bool IsSync
        {
            get
            {
                return ((signalIconFlags & SignalIconFlags.Sync)
                    == SignalIconFlags.Sync);
            }
        }

        /// <summary>
        /// Gets whether the monitored flag is set.
        /// </summary>
        /// <value>
        /// The Monitored flag.
        /// </value>
        public bool IsMonitored
        {
            get
            {
                return ((signalIconFlags & SignalIconFlags.Monitored)
                    == SignalIconFlags.Monitored);
            }
        }

        #endregion

        /// <summary>
        /// Gets the direction.
        /// </summary>
        /// <value>
        /// The direction.
        /// </value>
        public Direction Direction
        {
            get { return direction; }
        }

        /// <summary>
        /// Exposes the raw flag combination for callers that need more than one flag at once.
        /// </summary>
        public SignalIconFlags SignalIconFlags
        {
            get { return signalIconFlags; }
        }

        #endregion
    }
}
