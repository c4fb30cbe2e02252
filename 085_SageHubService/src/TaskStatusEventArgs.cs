/*
 * Event data for ITask.UpdateTaskState that pairs a task ID with its HubTaskState.
 */
#region Build Directives
#region Using Directives
using System;
using Sage.Constants;

#endregion
#endregion


namespace Sage.HubService
{
    public sealed class TaskStatusEventArgs : EventArgs
    {
        private string _taskId;
        private HubTaskState _eState;

        /// <summary>
        /// Both values are set only here, and no member changes them afterwards, so the data a
        /// handler reads stays as it was raised.
        /// </summary>
        public TaskStatusEventArgs(string taskId, HubTaskState eState)
        {
            _taskId = taskId;
            _eState = eState;
        }

        #region Properties
        public string TaskId
        {
            get { return _taskId; }
        }

        public HubTaskState TaskStatus
        {
            get { return _eState; }
        }
        #endregion
    }
}
