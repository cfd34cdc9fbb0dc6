using System;
using System.Windows.Input;

namespace BrideTor.Wpf.Extensions.Base
{
    /// <summary>
    /// Command that runs a delegate. Its CanExecuteChanged is WPF's RequerySuggested ("RS"), so bound
    /// controls re-query CanExecute whenever WPF suggests it.
    /// </summary>
    public class RelayCommandWithRS : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Predicate<object> _canExecute;

        public RelayCommandWithRS(Action<object> execute)
            : this(execute, null)
        {
        }

        /// <summary>
        /// A null canExecute means the command can always run.
        /// </summary>
        public RelayCommandWithRS(Action<object> execute, Predicate<object> canExecute)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }
}
