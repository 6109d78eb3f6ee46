/*
 * Declares queries that derive facts about a variable, socket connection details for an Ethernet
 * message, and variable framework access for any bus navigator object.
 */
using System.Collections.Generic;
using torneTec.BusNavigator.Data.Model.Bus.Interfaces.Ethernet;
using torneTec.BusNavigator.Data.Model.Features.Interfaces;
using torneTec.BusNavigator.Data.Model.Base.Interfaces;
using torneTec.ControlDesk.BusDecoder.Formatter.FrameIdentifierBased.SomeIP.VariableFramework;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services.VariableInfoService
{
    public interface IVariableInfoService
    {
        /// <summary>
        /// Returns numeric values paired with names as a list of pairs, so order is kept and the
        /// same value may appear more than once.
        /// </summary>
        List<KeyValuePair<double, string>> GetValueNamePairs(IVariable variable);
        bool HasTrcUnit(IVariable variable);
        int GetSizeOfArrayVariable(IVariable variable);
        /// <summary>
        /// Server and Client on the returned details may be null when unknown.
        /// </summary>
        IEthernetSocketConnectionDetails GetEthernetSocketConnectionDetails(IEthernetMessage pdu);
        bool IsMeasurement(IVariable variable);
        IVariableFrameworkAccess CreateVariableFrameworkAccess(IBnObject busNavigatorObject);
    }
}
