/*
 * Event arguments with no data; the event itself is the message.
 */
using System;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services
{
    public class UniqueObjectIdentifierEventHandlerArgs : EventArgs
    {
    }
}
