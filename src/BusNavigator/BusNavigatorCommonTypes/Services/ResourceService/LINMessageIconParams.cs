using System.Runtime.InteropServices;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services.ResourceService
{

    /// <summary>
    ///     This data-structure identifies which icon to be used for the LIN message.
    /// </summary>
    [ComVisible(false)]
    public struct LINMessageIconParams
    {

        #region Fields

        /// <summary>
        /// All seven values together select the LIN icon. They are assigned only in the constructor
        /// and exposed read-only.
        /// </summary>
        private LINFrameType linFrameType;
        private MessageType messageType;
        private LINType linType;
        private FrameStatus frameStatus;
        private EventID eventId;
        private EventIDDetail eventIdDetail;
        private Direction direction;

        #endregion

        #region ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="LINMessageIconParams"/> struct.
        /// </summary>
        /// <param name="linFrameType">Type of the lin frame.</param>
        /// <param name="messageType">Type of the message.</param>
        /// <param name="linType">Type of the lin.</param>
        /// <param name="frameStatus">The frame status.</param>
        /// <param name="eventId">The event id.</param>
        /// <param name="eventIdDetail">The event id detail.</param>
        /// <param name="direction">The direction.</param>
        public LINMessageIconParams(LINFrameType linFrameType,
                                    MessageType messageType,
                                    LINType linType,
                                    FrameStatus frameStatus,
                                    EventID eventId,
                                    EventIDDetail eventIdDetail,
                                    Direction direction)
        {
            // Argument order matters, because several parameters are distinct enum types passed
            // positionally by callers.
            this.linFrameType = linFrameType;
            this.messageType = messageType;
            this.linType = linType;
            this.frameStatus = frameStatus;
            this.eventId = eventId;
            this.eventIdDetail = eventIdDetail;
            this.direction = direction;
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
        public MessageType MessageType => messageType;

        /// <summary>
        /// Gets the direction.
        /// </summary>
        /// <value>
        /// The direction.
        /// </value>
        public Direction Direction => direction;

        /// <summary>
        /// Gets the type of the lin frame.
        /// </summary>
        /// <value>
        /// The type of the lin frame.
        /// </value>
        public LINFrameType LinFrameType => linFrameType;

        /// <summary>
        /// Gets the type of the lin.
        /// </summary>
        /// <value>
        /// The type of the lin.
        /// </value>
        public LINType LinType => linType;

        /// <summary>
        /// Gets the status of the frame.
        /// </summary>
        /// <value>
        /// The status of the frame.
        /// </value>
        public FrameStatus FrameStatus => frameStatus;

        /// <summary>
        /// Gets the event id.
        /// </summary>
        /// <value>
        /// The event id.
        /// </value>
        public EventID EventId => eventId;

        /// <summary>
        /// Gets the event id detail.
        /// </summary>
        /// <value>
        /// The event id detail.
        /// </value>
        public EventIDDetail EventIdDetail => eventIdDetail;

        #endregion
    }
}
