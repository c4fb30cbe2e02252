using System;
using System.Linq.Expressions;

namespace VelreLor.WorkerEngineClient.Interfaces
{
    /// <summary>
    /// Queues work for the WorkerEngine service and cancels it by the id it was given.
    /// </summary>
    public interface IBackgroundOperation
    {
        /// <summary>
        /// Queues the call for a WorkerEngine worker and returns the operation (job) id.
        /// </summary>
        string QueueOperation(Expression<Action> operation);

        /// <summary>
        /// Cancels a queued or running operation; true when its state was changed.
        /// </summary>
        bool CancelOperation(string operationId);
    }
}
