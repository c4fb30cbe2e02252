using System.Security.AccessControl;
using System.Threading;

namespace VelreLor.AccountingCore.Helpers
{
    /// <summary>
    /// Static helper class for creating cross-process Semaphores.
    /// </summary>
    public static class SemaphoreHelper
    {
        /// <summary>
        /// Creates a new cross-process semaphor with the given name.
        /// </summary>
        /// <param name="semaphoreName">The system-wide name of the semaphore.</param>
        /// <returns>The existing or newly created semaphore.</returns>
        public static Semaphore TryCreateSemaphore(string semaphoreName)
        {
            // The caller owns the returned handle and must dispose of it.
            Semaphore semaphore = null;
            bool requiresCreation = false;

            try
            {
                // Opening with full control fails with a different exception when access is
                // refused, and this method does not catch that exception.
                semaphore = Semaphore.OpenExisting(semaphoreName, SemaphoreRights.FullControl);
            }
            catch (WaitHandleCannotBeOpenedException)
            {
                // Only the not-found case falls through to creation.
                requiresCreation = true;
            }

            if (requiresCreation)
            {
                bool didCreateSemaphore;
                //Create a security object that grants no access.
                var security = new SemaphoreSecurity();

                //Grant everyone full control.
                var rule = new SemaphoreAccessRule("Everyone", SemaphoreRights.FullControl,
                    AccessControlType.Allow);
                // Allowing everyone makes the semaphore usable from processes running under other
                // accounts.
                security.AddAccessRule(rule);

                // Initial and maximum count of one makes this act as a cross-process lock; if
                // another process creates the semaphore first, the existing one is returned here.
                semaphore = new Semaphore(1, 1, semaphoreName, out didCreateSemaphore, security);

            }

            return semaphore;
        }
    }
}
