using System;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Helper
{
    /// <summary>
    /// A command that hands its parameter to an action; always executable.
    /// </summary>
    public class RelayCommand : DelegateCommand
    {
        public RelayCommand(Action<object?> execute)
            : base(execute)
        {
        }
    }
}
