/*
 * Bundles bus type, message type and direction into one immutable value, set only through the
 * constructor.
 */
using System.Runtime.InteropServices;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services.ResourceService
{
    /// <summary>
    /// Hides the struct from COM clients.
    /// </summary>
    [ComVisible(false)]
    public struct MessageIconParams
    {
        public MessageIconParams(BusType busType, MessageType messageType, Direction direction)
        {
            BusType = busType;
            MessageType = messageType;
            Direction = direction;
        }

        public BusType BusType { get; }

        public MessageType MessageType { get; }

        public Direction Direction { get; }
    }
}
