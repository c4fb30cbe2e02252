/*
 * Contract for a hub task that is initialized with a state, checked for preconditions and invoked,
 * and that reports state changes through an event.
 */
#region Build Directives
#region Using Directives
using System;

using Sage.Constants;
#endregion
#endregion


namespace Sage.HubService
{
    public interface ITask
    {
        // Public Methods
        void Initialize(HubTaskState initialState);
        bool InvokeTask();
        bool CheckPreconditions();

        // Properties
        IHubTaskProperties TaskProperties { get; set; }
        bool DisplayTask();

        event EventHandler<TaskStatusEventArgs> UpdateTaskState;
    }
}
