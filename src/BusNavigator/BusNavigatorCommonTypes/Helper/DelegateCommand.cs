using System;
using System.Windows.Input;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Helper
{
    /// <summary>
    /// A command that runs an action, optionally guarded by a can-execute function (always executable without one).
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action<object?> execute;
        private readonly Func<bool>? canExecute;

        public DelegateCommand(Action execute)
            : this(execute, null)
        {
        }

        public DelegateCommand(Action<object?> execute)
        {
            this.execute = execute;
        }

        public DelegateCommand(Action execute, Func<bool>? canExecute)
        {
            this.execute = _ => execute();
            this.canExecute = canExecute;
        }

        /// <summary>
        /// Handlers hear WPF's requery (CommandManager.RequerySuggested), so buttons follow the guard; only subscribing needs WPF.
        /// </summary>
        public event EventHandler? CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public bool CanExecute(object? parameter) => canExecute == null || canExecute();

        public void Execute(object? parameter) => execute(parameter);
    }
}
