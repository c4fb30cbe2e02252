using System;
using VelreLor.AccountingCore.Enums;

namespace VelreLor.AccountingServices.Interfaces.Service.Common
{
    /// <summary>
    /// Returns whether the replicator responded. A null timeout leaves the wait to the
    /// implementation.
    /// </summary>
    public interface IReplicatorNotificationService
    {
        /// <summary>
        /// Sends the replicator notification.
        /// </summary>
        /// <param name="pervasiveTableName">Name of the pervasive table.</param>
        /// <param name="rowID">The row identifier.</param>
        /// <param name="rowVersion">The row version.</param>
        /// <param name="action">The action.</param>
        /// <param name="replicationTimeout">the elapsed time in milliseconds to wait for
        /// replicator to respond.</param>
        /// <exception cref="InvalidOperationException">
        /// Thrown if the configuration file does not exist.
        /// </exception>
        bool NotifyReplicator(string pervasiveTableName, string rowID, string rowVersion, ReplicatorAction action, int? replicationTimeout = null);
    }
}
