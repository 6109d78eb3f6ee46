/*
 * Selects a set of tree items and shows them, with an optional item to focus that defaults to
 * null; it returns a bool.
 */
using System.Collections.Generic;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services
{
    public interface IBusNavigatorTreeAccessService
    {
        bool SelectAndShowItems(IEnumerable<global::torneTec.BusNavigator.Data.Model.Base.Interfaces.IBnObject> busItems, global::torneTec.BusNavigator.Data.Model.Base.Interfaces.IBnObject focusedItem = null);
    }
}
