using System;
using System.Threading;

namespace Sage.Threading
{
    /// <summary>
    /// Holds a named system-wide mutex for the life of a using block, so that processes on the
    /// machine take turns.
    /// </summary>
    public sealed class GlobalMutex : IDisposable
    {
        private Mutex mutex;

        /// <summary>
        /// Waits up to the given time for the named mutex; throws TimeoutException when it stays held.
        /// </summary>
        public GlobalMutex(int millisecondsTimeout, string name)
        {
            Mutex candidate = new Mutex(false, name);
            bool acquired;
            try
            {
                acquired = candidate.WaitOne(millisecondsTimeout);
            }
            catch (AbandonedMutexException)
            {
                // The previous holder ended without releasing: the mutex is now ours.
                acquired = true;
            }
            if (!acquired)
            {
                candidate.Dispose();
                throw new TimeoutException($"The mutex “{name}” was not released within {millisecondsTimeout} ms.");
            }
            this.mutex = candidate;
        }

        /// <summary>
        /// Releases the mutex.
        /// </summary>
        public void Dispose()
        {
            if (this.mutex != null)
            {
                this.mutex.ReleaseMutex();
                this.mutex.Dispose();
                this.mutex = null;
            }
        }
    }
}
