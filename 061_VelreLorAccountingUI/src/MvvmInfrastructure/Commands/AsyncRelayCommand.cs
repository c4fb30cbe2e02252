// The MVVM infrastructure's command over an asynchronous delegate (written from its callers in 061).
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace VelreLor.MvvmInfrastructure.Commands
{
    /// <summary>
    /// An ICommand over a delegate that returns a Task. ExecuteAsync lets code await the work,
    /// while Execute serves bindings.
    /// </summary>
    public class AsyncRelayCommand : ICommand
    {
        private readonly Func<object, Task> execute;
        private readonly Predicate<object> canExecute;

        /// <summary>
        /// A null execute delegate throws ArgumentNullException at construction. A null canExecute
        /// leaves the command always enabled.
        /// </summary>
        public AsyncRelayCommand(Func<object, Task> execute, Predicate<object> canExecute = null)
        {
            if (execute == null)
                throw new ArgumentNullException("execute");
            this.execute = execute;
            this.canExecute = canExecute;
        }

        /// <summary>
        /// Handlers are neither stored nor raised, so bound controls never recheck CanExecute
        /// through this event.
        /// </summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter)
        {
            return canExecute == null || canExecute(parameter);
        }

        public Task ExecuteAsync(object parameter)
        {
            return execute(parameter);
        }

        /// <summary>
        /// This is async void, so the binding cannot await it, and an exception from the task is
        /// raised on the captured context instead of being returned.
        /// </summary>
        public async void Execute(object parameter)
        {
            await ExecuteAsync(parameter);
        }
    }
}
