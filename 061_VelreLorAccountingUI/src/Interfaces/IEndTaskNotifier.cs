namespace VelreLor.AccountingUI.Interfaces
{
    /// <summary>
    /// This interface defines the methods needed to be a launcher class for a process that 
    /// requires LS1 AppAgent-based process tracking. An implementation of this interface 
    /// has to be passed to each LS1 task procedure involved in UI/business logic process 
    /// launching. This allows more than one business logic procedure to invoke methods of the 
    /// UI launcher class, which are needed for process tracking.
    /// </summary>
    public interface IEndTaskNotifier
    {
        /// <summary>
        /// This method is called prior to ending the LS1 task.
        /// This method should return true if the task can be ended, false if it cannot.
        /// </summary>
        bool BeforeEndTask();

        /// <summary>
        /// This method is called when ending the LS1 task.
        /// Tear down any dialogs and detach all lookkups when this method is called.
        /// </summary>
        void EndTask();
    }
}
