using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace MelsaLor.Utility.Tasks
{
    /// <summary>
    /// Task scheduler enables user to control the  number of used threads in parrallel works
    /// </summary>
    // Provides a task scheduler that ensures a maximum concurrency level while 
    // running on top of the ThreadPool.
    public class LimitedConcurrencyLevelTaskScheduler : TaskScheduler
    {
        /// <summary>
        /// Per-thread flag, set only while a pool thread is draining this scheduler's queue;
        /// inlining is refused on any other thread.
        /// </summary>
        [ThreadStatic]
        private static bool _currentThreadIsProcessingItems;

        private readonly LinkedList<Task> _tasks = new LinkedList<Task>();
        private readonly int _maxDegreeOfParallelism;
        /// <summary>
        /// Count of pool work items queued or running for this scheduler; guarded by the lock on
        /// _tasks and never above _maxDegreeOfParallelism.
        /// </summary>
        private int _delegatesQueuedOrRunning;

        public LimitedConcurrencyLevelTaskScheduler(int maxDegreeOfParallelism)
        {
            // Values below 1 are rejected, so the scheduler always allows at least one
            // worker.
            if (maxDegreeOfParallelism < 1) 
            {
                throw new ArgumentOutOfRangeException("maxDegreeOfParallelism");
            }

            _maxDegreeOfParallelism = maxDegreeOfParallelism;
        }

        protected sealed override void QueueTask(Task task)
        {
            // Add the task to the list of tasks to be processed.  If there aren't enough
            // delegates currently queued or running to process tasks, schedule another.
            lock (_tasks)
            {
                var t = _tasks.AddLast(task);
                // A new pool work item is requested only while under the cap; otherwise an already
                // running worker picks the task up from the list.
                if (_delegatesQueuedOrRunning < _maxDegreeOfParallelism)
                {
                    ++_delegatesQueuedOrRunning;
                    NotifyThreadPoolOfPendingWork();
                }
            }
        }

        /// <summary>
        /// Informs the ThreadPool that there's work to be executed for this scheduler.
        /// </summary>
        private void NotifyThreadPoolOfPendingWork()
        {
            // The work item takes no state; each worker drains the shared list until it is empty.
            bool t = ThreadPool.UnsafeQueueUserWorkItem(ProcessPendingTasks, null);
        }

        protected sealed override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
        {
            // If this thread isn't already processing a task, we don't support inlining
            if (!_currentThreadIsProcessingItems) return false;

            // If the task was previously queued, remove it from the queue
            if (taskWasPreviouslyQueued)
                // Try to run the task.
                if (TryDequeue(task))
                    return TryExecuteTask(task);
                else
                    return false;
            // Not previously queued, so there is nothing to remove from the list before running it
            // here.
            return TryExecuteTask(task);
        }

        protected sealed override bool TryDequeue(Task task)
        {
            lock (_tasks) return _tasks.Remove(task);
        }

        public sealed override int MaximumConcurrencyLevel { get { return _maxDegreeOfParallelism; } }

        protected sealed override IEnumerable<Task> GetScheduledTasks()
        {
            bool lockTaken = false;
            try
            {
                Monitor.TryEnter(_tasks, ref lockTaken);
                // Only a snapshot under the lock is meaningful; when the lock is busy
                // NotSupportedException is thrown, which the debugger treats as "tasks
                // unavailable".
                if (lockTaken) return _tasks;
                else throw new NotSupportedException();
            }
            finally
            {
                if (lockTaken) Monitor.Exit(_tasks);
            }
        }

        private void ProcessPendingTasks(object obj)
        {
            // Indicate that we're processing tasks in case of inlining
            _currentThreadIsProcessingItems = true;
            try
            {
                // Process all available items in the queue.
                while (true)
                {
                    Task item;
                    lock (_tasks)
                    {
                        // When there are no more items to be processed,
                        // note that we're done processing, and get out.
                        if (_tasks.Count == 0)
                        {
                            // The counter is decremented under the same lock that QueueTask
                            // checks, so a task added right after this point always gets a new
                            // worker.
                            --_delegatesQueuedOrRunning;
                            break;
                        }

                        // Get the next item from the queue
                        item = _tasks.First.Value;
                        // Tasks run in FIFO order; the task is removed before it runs so
                        // TryDequeue cannot also take it.
                        _tasks.RemoveFirst();
                    }

                    // Execute the task we pulled out of the queue
                    bool t = TryExecuteTask(item);
                }
            }
            // We're done processing in case of inlining
            finally { _currentThreadIsProcessingItems = false; }
        }
    }
}
