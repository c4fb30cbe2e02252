/*
 * Creates, reads and releases credentials for delayed-execution tasks, with each call running in
 * its own transaction on either the company or the global database. Every public method picks the
 * connection from useGlobal and passes a lambda to ExecuteInTransaction. ExecuteInTransaction
 * opens the transaction through the server's UsingWithDeadLockRetryTransaction and carries the
 * lambda's result back out.
 */
using Sage.BISQL;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.SQL.Security;
using static Sage.SQL.Server;
using System;

namespace VelreLor.AccountingSQLRepositories.Repositories.Common
{
	/// <inheritdoc />
	public class DelayedExecutionTaskCredentialManager : IDelayedExecutionTaskCredentialManager
	{
		/// <summary>
		/// Database used whenever useGlobal is false, which is the default for every public method.
		/// </summary>
		private readonly ISQLConnection _companyConnection;
		/// <summary>
		/// Database used only when a caller passes useGlobal as true.
		/// </summary>
		private readonly ISQLConnection _globalConnection;
		private readonly IServer _server;

		/// <summary>
		/// Constructor for <see cref="DelayedExecutionTaskCredentialManager"/>.
		/// </summary>
		/// <param name="companyConnection">The company connection.</param>
		/// <param name="globalConnection">The global connection.</param>
		/// <param name="server">The server.</param>
		public DelayedExecutionTaskCredentialManager(ISQLConnection companyConnection, ISQLConnection globalConnection, IServer server)
		{
			_companyConnection = companyConnection ?? throw new ArgumentNullException(nameof(companyConnection));
			_globalConnection = globalConnection ?? throw new ArgumentNullException(nameof(globalConnection));
			_server = server ?? throw new ArgumentNullException(nameof(server));
		}

		/// <inheritdoc />
		public Guid? CreateCredentials(string taskName = "Task", string taskDescription = "DelayedExecutionTask", bool useGlobal = false)
		{
			return ExecuteInTransaction(transaction =>
			{				
				// Each call adds a fresh GUID suffix, so repeated calls with the default arguments
				// still give distinct values, e.g. "Task_<guid>" and
				// "DelayedExecutionTask_<guid>".
				var name = FormattableString.Invariant($"{taskName}_{Guid.NewGuid()}");
				var description = FormattableString.Invariant($"{taskDescription}_{Guid.NewGuid()}");

				// Only the credential id of the created task is returned; the task object itself
				// is not kept.
				var credentialId = DelayedExecutionTask.Create(transaction, name, description).CredentialId;
				return credentialId;
			}, useGlobal ? _globalConnection : _companyConnection);
		}

		/// <inheritdoc />
		public void DisposeCredentials(Guid credentialId, bool useGlobal = false)
		{
			ExecuteInTransaction(transaction =>
			{
				DelayedExecutionTask.ReleaseCredentials(transaction, credentialId);
				// The true value only satisfies the generic helper's return type and is discarded.
				return true;
			}, useGlobal ? _globalConnection : _companyConnection);
		}

		/// <inheritdoc />
		public Credentials GetCredentials(Guid credentialId, bool useGlobal = false)
		{
			return ExecuteInTransaction(transaction =>
			{				
				return DelayedExecutionTask.GetCredentials(transaction, credentialId);
			}, useGlobal ? _globalConnection : _companyConnection);
		}
		
		private TOutput ExecuteInTransaction<TOutput>(Func<Transaction, TOutput> action, ISQLConnection connection)
		{
			var result = default(TOutput);

			// The wrapper lambda returns nothing, so the callback's value is captured in result;
			// if the callback never runs, default(TOutput) is returned.
			_server.UsingWithDeadLockRetryTransaction(connection.Database, transaction =>
			{
				result = action(transaction);
			});

			return result;
		}
	}
}
