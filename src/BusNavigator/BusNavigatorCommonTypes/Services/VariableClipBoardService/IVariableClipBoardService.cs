/*
 * Declares the contract that takes physical signals, each with its list of variables, and returns
 * a Windows Forms clipboard data object.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using torneTec.BusNavigator.Data.Model.Bus.Interfaces.BusManager;
using torneTec.BusNavigator.Data.Model.Features.Interfaces;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services.VariableClipBoardService
{
    public interface IVariableClipBoardService
    {
        IDataObject FillClipBoardWithSignals(Dictionary<IBmPhysicalSignal, List<IVariable>> signalAndVariables);
    }
}
