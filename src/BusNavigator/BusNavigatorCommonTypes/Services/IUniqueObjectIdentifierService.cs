/*
 * Declares a service that assigns a Guid to an IBnObject and withdraws it again, announcing both
 * steps through a pair of events.
 */
using torneTec.BusNavigator.Automation.Internal;
using System.Runtime.InteropServices;
using System;
using System.ComponentModel;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services
{
    [ComVisible(false)]
    [Description("IUniqueObjectIdentifierService interface")]
    public interface IUniqueObjectIdentifierService
    {
        event UniqueObjectIdentifierEventHandler UniqueObjectIdentifierAdvised;
        event UniqueObjectIdentifierEventHandler UniqueObjectIdentifierUnadvised;
        Guid AdviseUniqueObjectIdentifier(IBnObject o);
        /// <summary>
        /// Withdrawal takes the object together with its Guid, so callers must keep the value
        /// AdviseUniqueObjectIdentifier returned.
        /// </summary>
        void UnadviseUniqueObjectIdentifier(IBnObject o, Guid g);
    }

    public delegate void UniqueObjectIdentifierEventHandler(object sender, UniqueObjectIdentifierEventHandlerArgs args);
}
