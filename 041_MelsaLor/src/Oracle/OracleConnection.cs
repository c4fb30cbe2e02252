/*
 * Wraps the Oracle managed client behind IConnection: it opens connections, checks whether a
 * connection string works, and reads the server, user and database name from a string.
 * TestConnection opens a connection through OpenConnection and maps any failure to a
 * ConnectDBStatus value. When the connection opens, AdjustConnectionString may rewrite the
 * returned string depending on the server version. No state is kept between calls, because each
 * method works only on the string it is given and on any connection it opens and disposes itself.
 */
namespace MelsaLor.Oracle
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Transactions;
	using MelsaLor.Framework;
	using MelsaLor.Framework.Constants;
	using MelsaLor.Framework.Models;
	using global::Oracle.ManagedDataAccess.Client;
	using Reporting;

	public class OracleConnection : IConnection
	{
		public OracleConnection()
		{
		}

		public virtual ConnectionStatus TestConnection(Guid serverType, string connectionString)
		{
			// Status starts as Unknown and ConnectionString as the input, so the caller gets the
			// input back whenever no rewrite happens.
			ConnectionStatus result = new ConnectionStatus
			{
				Status = ConnectDBStatus.Unknown,
				ConnectionString = connectionString
			};
			try
			{
				// Opening the connection is the whole test, and the using block disposes it before
				// the result is returned.
				using (IDbConnection connection = OpenConnection(connectionString))
				{
					result.Status = ConnectDBStatus.Success;
					result.ConnectionString = AdjustConnectionString(connection, connectionString);
					return result;
				}
			}
			catch (global::Oracle.ManagedDataAccess.Client.OracleException exception)
			{
				// The server-not-found list is checked first, so a number matching it wins over
				// the later single-code checks.
				List<int> serverNotFoundCodes = new List<int>
				{
					EmbeddedResourceLoader.ResolveCode(2780),
					EmbeddedResourceLoader.ResolveCode(2784),
					EmbeddedResourceLoader.ResolveCode(2788),
					EmbeddedResourceLoader.ResolveCode(2792)
				};
				int invalidUserNameCode = EmbeddedResourceLoader.ResolveCode(2796);
				int networkErrorCode = EmbeddedResourceLoader.ResolveCode(2800);
				if (serverNotFoundCodes.Contains(exception.Number))
				{
					result.Status = ConnectDBStatus.ServerNotFound;
					return result;
				}
				if (exception.Number == invalidUserNameCode)
				{
					result.Status = ConnectDBStatus.InvalidUserName;
					return result;
				}
				if (exception.Number == networkErrorCode)
				{
					result.Status = ConnectDBStatus.NetworkError;
					return result;
				}
				// Any other Oracle error number falls through to this generic failure.
				result.Status = ConnectDBStatus.FailedToConnect;
				return result;
			}
			catch
			{
				// Non-Oracle exceptions end up here, including those thrown while the connection
				// is being built from the string.
				result.Status = ConnectDBStatus.InvalidConnectURI;
				return result;
			}
		}

		/// <summary>
		/// This is virtual so subclasses can change how connections are made, and the caller owns
		/// and must dispose the open connection.
		/// </summary>
		public virtual IDbConnection OpenConnection(string connectionString)
		{
			global::Oracle.ManagedDataAccess.Client.OracleConnection connection = new global::Oracle.ManagedDataAccess.Client.OracleConnection(connectionString);
			connection.Open();
			return connection;
		}

		public string GetDatabaseServer(string connectionString)
		{
			// This only parses the string without opening a connection, so an unreachable server
			// still yields its data source.
			OracleConnectionStringBuilder builder = new OracleConnectionStringBuilder(connectionString);
			return builder.DataSource;
		}

		public string GetDatabaseName(string connectionString)
		{
			try
			{
				// The scope option comes from a resolved code, and both the scope and the
				// connection are disposed before the name leaves.
				using (new TransactionScope((TransactionScopeOption)EmbeddedResourceLoader.ResolveCode(2824)))
				{
					using (global::Oracle.ManagedDataAccess.Client.OracleConnection oracleConnection = at.ra(OpenConnection(connectionString)))
					{
						return oracleConnection.DatabaseName;
					}
				}
			}
			catch
			{
				// Any failure, including failing to open, yields an empty string instead of an
				// exception.
				return string.Empty;
			}
		}

		public string GetUserName(string connectionString)
		{
			OracleConnectionStringBuilder builder = new OracleConnectionStringBuilder(connectionString);
			return builder.UserID;
		}

		private string AdjustConnectionString(IDbConnection connection, string connectionString)
		{
			try
			{
				// Only a server version starting with the cached prefix triggers the rewrite, and
				// other versions keep the string unchanged.
				if (at.ra(connection).ServerVersion.StartsWith(EmbeddedResourceCache.fv(11237)))
				{
					string original = connectionString;
					char[] trimChars = ay.rf(EmbeddedResourceLoader.ResolveCode(2828));
					trimChars[EmbeddedResourceLoader.ResolveCode(2832)] = (char)EmbeddedResourceLoader.ResolveCode(2836);
					// TrimEnd strips any trailing run of characters from the built set before the
					// formatted suffix is added.
					connectionString = original.TrimEnd(trimChars);
					return string.Format(EmbeddedResourceCache.fv(11242), connectionString, EmbeddedResourceCache.fv(11257));
				}
			}
			catch
			{
			}
			// Exceptions from the check are swallowed, so TestConnection still reports Success
			// with the unmodified string.
			return connectionString;
		}
	}
}
