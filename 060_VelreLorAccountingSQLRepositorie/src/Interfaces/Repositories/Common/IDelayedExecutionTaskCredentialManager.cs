using System;
using static Sage.SQL.Server;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common
{
  /// <summary>
  /// Interface that manages the creation and deletion of credentials for delayed tasks
  /// initiated by the API.
  /// </summary>
  public interface IDelayedExecutionTaskCredentialManager
  {
    /// <summary>
    /// Creates credentials that will only last 7 days from when they are created for use
    /// exclusively by DelayedExecutionTasks.
    /// </summary>
    /// <param name="taskName">Name of the execution task to create.  This will create the related credential names.</param>
    /// <param name="taskDescription">Description of the task being performed (i.e., jc-sov-email).</param>
    /// <param name="useGlobal">if set to <c>true</c> [use global].</param>
    /// <returns>The credential identifier to use for the request.</returns>
    /// <exception cref="ArgumentNullException">taskName;The taskName cannot be null.</exception>
    Guid? CreateCredentials(string taskName = "Task", string taskDescription = "DelayedExecutionTask", bool useGlobal = false);

    /// <summary>
    /// Disposes of the credentials specified.
    /// </summary>
    /// <param name="credentialId">The credential identifier.</param>
    /// <param name="useGlobal">if set to <c>true</c> [use global].</param>
    /// <exception cref="InvalidOperationException">You cannot dispose of a set of credentials before they expire.</exception>
    void DisposeCredentials(Guid credentialId, bool useGlobal = false);

    /// <summary>
    /// Gets the credentials associated with the identifier provided.
    /// </summary>
    /// <param name="credentialId">The credential identifier.</param>
    /// <param name="useGlobal">if set to <c>true</c> [use global].</param>
    /// <returns>Credentials.</returns>
    /// <exception cref="InvalidOperationException">Cannot retrieve credentials that have been disposed.</exception>
    Credentials GetCredentials(Guid credentialId, bool useGlobal = false);
  }
}
