// The MVVM infrastructure's command that hands on to delegates (written from its callers in 061).
using System;
using System.Windows.Input;

namespace VelreLor.MvvmInfrastructure.Commands
{
    /// <summary>
    /// A synchronous ICommand that hands Execute and CanExecute to the delegates given at
    /// construction.
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action<object> execute;
        private readonly Predicate<object> canExecute;

        /// <summary>
        /// execute must not be null. canExecute may be null, and then CanExecute always returns
        /// true.
        /// </summary>
        public RelayCommand(Action<object> execute, Predicate<object> canExecute = null)
        {
            if (execute == null)
                throw new ArgumentNullException("execute");
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return canExecute == null || canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            execute(parameter);
        }

        /// <summary>
        /// Callers must call this after any state that canExecute reads has changed, because
        /// nothing else raises CanExecuteChanged. With no handlers attached it does nothing.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
