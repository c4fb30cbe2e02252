using System;
using Sage.Constants;
using Sage.HubService;

namespace Sage.Windows.Forms.Controls.HubControl
{
    /// <summary>
    /// Base of the hub's tasks: runs the task's own work through <see cref="OnInvokeTask"/> and
    /// reports state changes through <see cref="ITask.UpdateTaskState"/>.
    /// </summary>
    public abstract class TasksBase : ITask
    {
        public event EventHandler<TaskStatusEventArgs> UpdateTaskState;

        public IHubTaskProperties TaskProperties { get; set; }

        public HubTaskState TaskState { get; private set; }

        public void Initialize(HubTaskState initialState)
        {
            TaskState = initialState;
        }

        public bool InvokeTask()
        {
            return OnInvokeTask();
        }

        public virtual bool CheckPreconditions()
        {
            return true;
        }

        public virtual bool DisplayTask()
        {
            return true;
        }

        /// <summary>
        /// The task's own work; returns whether it ran.
        /// </summary>
        protected abstract bool OnInvokeTask();

        /// <summary>
        /// Records the new state and raises <see cref="UpdateTaskState"/>.
        /// </summary>
        protected void FireUpdateTasksStatus(object sender, TaskStatusEventArgs e)
        {
            TaskState = e.TaskStatus;
            UpdateTaskState?.Invoke(sender, e);
        }
    }
}
