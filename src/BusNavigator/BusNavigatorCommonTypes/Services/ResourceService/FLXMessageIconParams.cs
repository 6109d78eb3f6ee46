using System.Runtime.InteropServices;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services.ResourceService
{
    /// <summary>
    ///     This data-structure identifies which icon to be used for the FLX message.
    /// </summary>
    [ComVisible(false)]
    public struct FLXMessageIconParams
    {
        #region Fields

        private MessageType messageType;
        private FLXMessageIconFlags flxMessageIconFlags;
        private Direction direction;

        #endregion

        #region ctor

        /// <summary>
        /// The fields are set only here, so the struct cannot be changed after construction. The
        /// flags value is a bit combination that the Is* properties test one flag at a time.
        /// </summary>
        public FLXMessageIconParams(MessageType messageType, Direction direction, FLXMessageIconFlags flags)
        {
            this.messageType = messageType;
            this.direction = direction;
            this.flxMessageIconFlags = flags;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the type of the message.<br/>
        /// The value can be:<br/>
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
                // The masked value is compared with the flag itself, so the result is true only
                // when every bit of that flag is set.
                return ((flxMessageIconFlags & FLXMessageIconFlags.Sub)
                    == FLXMessageIconFlags.Sub);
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
                return ((flxMessageIconFlags & FLXMessageIconFlags.Unread)
                    == FLXMessageIconFlags.Unread);
            }
        }

        /// <summary>
        /// Gets whether the start up flag is set.
        /// </summary>
        /// <value>
        /// The StartUp flag.
        /// </value>
        public bool IsStartUp
        {
            get
            {
                return ((flxMessageIconFlags & FLXMessageIconFlags.StartUp)
                    == FLXMessageIconFlags.StartUp);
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
                return ((flxMessageIconFlags & FLXMessageIconFlags.Sync)
                    == FLXMessageIconFlags.Sync);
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
                return ((flxMessageIconFlags & FLXMessageIconFlags.Monitored)
                    == FLXMessageIconFlags.Monitored);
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

        #endregion
    }
}
