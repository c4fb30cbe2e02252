using System;
using System.Collections.Generic;
using System.Threading;

namespace Sage.Threading.Tasks
{
    /// <summary>
    /// Follows the progress of a long-running job: the steps done out of the steps expected, the
    /// messages reported along the way, and a cancellation request that the job checks.
    /// </summary>
    public class ProgressControl
    {
        private readonly object syncRoot = new object();
        private readonly List<string> messages = new List<string>();
        private int completedSteps;
        private int totalSteps;

        /// <summary>
        /// The source whose token is handed to the work so that it can be cancelled.
        /// </summary>
        public CancellationTokenSource CancellationTokenSource { get; } = new CancellationTokenSource();

        /// <summary>
        /// True once Cancel has been called.
        /// </summary>
        public bool IsCancellationRequested => this.CancellationTokenSource.IsCancellationRequested;

        /// <summary>
        /// The number of steps done so far.
        /// </summary>
        public int CompletedSteps { get { lock (this.syncRoot) return this.completedSteps; } }

        /// <summary>
        /// The number of steps the job expects to do.
        /// </summary>
        public int TotalSteps { get { lock (this.syncRoot) return this.totalSteps; } }

        /// <summary>
        /// The messages reported so far, oldest first.
        /// </summary>
        public IList<string> Messages { get { lock (this.syncRoot) return this.messages.ToArray(); } }

        /// <summary>
        /// Raised each time a message is reported.
        /// </summary>
        public event EventHandler<string> ProgressReported;

        /// <summary>
        /// Asks the job to stop.
        /// </summary>
        public void Cancel()
        {
            this.CancellationTokenSource.Cancel();
        }

        /// <summary>
        /// Records a message and tells the listeners.
        /// </summary>
        public void ReportProgress(string message)
        {
            lock (this.syncRoot)
            {
                this.messages.Add(message);
            }
            this.ProgressReported?.Invoke(this, message);
        }

        /// <summary>
        /// Counts one more step done.
        /// </summary>
        public static ProgressControl operator ++(ProgressControl progressControl)
        {
            if (progressControl != null)
            {
                lock (progressControl.syncRoot)
                {
                    progressControl.completedSteps++;
                }
            }
            return progressControl;
        }

        /// <summary>
        /// Reports an information message when a progress control is given.
        /// </summary>
        public static void SetInformation(ProgressControl progressControl, string message)
        {
            progressControl?.ReportProgress(message);
        }

        /// <summary>
        /// Reports a warning when a progress control is given.
        /// </summary>
        public static void SetWarning(ProgressControl progressControl, string message)
        {
            progressControl?.ReportProgress("Warning: " + message);
        }

        /// <summary>
        /// True when a progress control is given and its job has been asked to stop.
        /// </summary>
        public static bool CancelRequested(ProgressControl progressControl)
        {
            return progressControl != null && progressControl.IsCancellationRequested;
        }

        /// <summary>
        /// Adds to the number of steps expected when a progress control is given.
        /// </summary>
        public static void IncrementTotalSteps(ProgressControl progressControl, int steps)
        {
            if (progressControl != null)
            {
                lock (progressControl.syncRoot)
                {
                    progressControl.totalSteps += steps;
                }
            }
        }
    }
}
