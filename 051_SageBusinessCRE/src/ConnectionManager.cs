/*
 * Builds and caches data accessors for an accounting connection, a system connection or a
 * TimberlineOffice connection, creating each one lazily on first property read. When
 * TimberlineOffice connection info is held, both AccountingAccessor and SystemAccessor return that
 * one shared accessor. Otherwise each accessor is built from this object's own accounting info or
 * from the process-wide CurrentConnectionInfo. The connection strings captured at creation let
 * callers test ConnectionChanged and then call ResetAccessor, so the next read rebuilds the
 * accessor. Refresh notices from the accounting provider are passed on through
 * AccountingDataRefreshed.
 */
using System.Data;
using Sage.Data.AOF;
using Sage.Data.Common;
using Sage.Data.MetaData;
using Sage.Data.CRE;

namespace Sage.Business.CRE
{
	internal sealed class ConnectionManager
	{
		internal ConnectionManager ()
		{}

		internal ConnectionManager(string accountingDataPath, string userId, string password)
		{
			_acctConnection = SetAccountingConnectionInfoPath(accountingDataPath, userId, password);
		}

		internal ConnectionManager(TimberlineOfficeConnectionInfo connectionInfo)
		{
			_timberlineOfficeConnectionInfo = connectionInfo;
		}

		internal ConnectionManager(AccountingConnectionInfo connectionInfo)
		{
			_acctConnection = connectionInfo;
		}

		private static readonly string NUnitTestPath = "tsPath://TestData/Construction";

		/// <summary>
		/// Stores the test-path accounting info, with empty credentials, in the shared
		/// CurrentConnectionInfo, so any ConnectionManager without its own accounting info picks it
		/// up through GetAccountingConnection.
		/// </summary>
		internal static void SetupWorkingSetForNUnit()
		{
			CurrentConnectionInfo.SetAccountingInfo(SetAccountingConnectionInfoPath(NUnitTestPath, "", ""));
		}

		private static AccountingConnectionInfo SetAccountingConnectionInfoPath(string dataPath,
			string userId, string password)
		{
            CRESession session = new CRESession();

			// Core and system connections are established before the folder and credentials are
			// set, and company connections only after them, so the returned
			// CompanyDataFolderConnection reflects the given path and user.
			ConnectionProvider.EstablishCoreConnection(session);
			ConnectionProvider.EstablishSystemConnection(session);

			session.CompanyDataFolder = dataPath;
			session.UserName = userId;
			session.Password = password;

			ConnectionProvider.EstablishCompanyConnections(session);

			return session.CompanyDataFolderConnection;
		}

		internal DataAccessor AccountingAccessor
		{
			get
			{
				// A TimberlineOffice connection overrides the other kinds: this property and
				// SystemAccessor return the same accessor.
				if(_timberlineOfficeConnectionInfo != null)
				{
					if(CreateAccessor(ConnectionInfoType.TimberlineOffice))
					{
						return _timberlineOfficeAccessor;
					}
					else
					{
						return null;
					}
				}
				// The accessor is built once. With no accounting info, CreateAccessor returns
				// false and null is returned, and the next read tries again.
				if (_acctAccessor == null && CreateAccessor(ConnectionInfoType.Accounting))
				{
                    // Opens and releases one connection only to record its connection string,
                    // which is the baseline that ConnectionChanged compares against.
                    IDbConnection conn = _acctAccessor.Provider.GetConnection();
					_acctString = conn.ConnectionString;
					_acctAccessor.Provider.ReleaseConnection(conn);
					// The handler is attached each time a new accounting accessor is built,
					// including after ResetAccessor.
					_acctAccessor.Provider.RefreshData += new RefreshDataHandler(AccountingProvider_RefreshData);
				}

				return _acctAccessor;
			}
		}

		internal bool AccountingConnectionExists
		{
			// Reading this builds the accounting accessor as a side effect when it does not exist
			// yet.
			get { return AccountingAccessor != null; }
		}

		internal bool IsTimberlineOfficeConnection
		{
			get { return _timberlineOfficeConnectionInfo != null; }
		}

		internal DataAccessor SystemAccessor
		{
			get
			{
				if(_timberlineOfficeConnectionInfo != null)
				{
					if(CreateAccessor(ConnectionInfoType.TimberlineOffice))
					{
						return _timberlineOfficeAccessor;
					}
					else
					{
						return null;
					}
				}
				// The system branch of CreateAccessor always assigns _sysAccessor, so its result
				// is not checked here.
				if (_sysAccessor == null)
				{
					CreateAccessor(ConnectionInfoType.System);
					IDbConnection conn = _sysAccessor.Provider.GetConnection();
					_sysString = conn.ConnectionString;
					_sysAccessor.Provider.ReleaseConnection(conn);
				}

				return _sysAccessor;
			}
		}

		private string _acctString;
		private string _sysString;

        /// <summary>
        /// Until an accessor has been built the stored string is null, so any non-null string
        /// reports a change. TimberlineOffice always yields false.
        /// </summary>
        internal bool ConnectionChanged(ConnectionInfoType connInfoType, string connString)
		{
			if(connInfoType == ConnectionInfoType.Accounting &&
				connString != _acctString)
			{
				return true;
			}
			else if(connInfoType == ConnectionInfoType.System &&
				connString != _sysString)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Clears only the cached accessor, so the next property read rebuilds it and captures its
		/// string again. The TimberlineOffice accessor is never reset here.
		/// </summary>
		internal void ResetAccessor(ConnectionInfoType connInfoType)
		{
			if(connInfoType == ConnectionInfoType.Accounting)
			{
				_acctAccessor = null;
			}
			else if(connInfoType == ConnectionInfoType.System)
			{
				_sysAccessor = null;
			}
		}

		/// <summary>
		/// Returns false only when no accounting info can be found; the system and TimberlineOffice
		/// branches always report true.
		/// </summary>
		private bool CreateAccessor(ConnectionInfoType connInfoType)
		{
			bool bReturnValue = true;
			if(connInfoType == ConnectionInfoType.Accounting)
			{
				IConnectionInfo connection = GetAccountingConnection();
				if (connection != null)
				{
					_acctAccessor = new DataAccessor(connection);
				}
				else
				{
					bReturnValue = false;
				}
			}
			else if(connInfoType == ConnectionInfoType.System)
			{
				IConnectionInfo connection = CurrentConnectionInfo.GetSystemInfo();
				_sysAccessor = new DataAccessor(connection);
			}
			else if(connInfoType == ConnectionInfoType.TimberlineOffice)
			{
				// Created once per manager. Missing info is taken from CurrentConnectionInfo, and
				// a value of another type becomes null through the as cast.
				if (_timberlineOfficeAccessor == null)
				{
					if(_timberlineOfficeConnectionInfo == null)
					{
						_timberlineOfficeConnectionInfo = CurrentConnectionInfo.GetTimberlineOfficeInfo() as TimberlineOfficeConnectionInfo;
					}
					_timberlineOfficeAccessor = new DataAccessor(_timberlineOfficeConnectionInfo);
				}
			}

			return bReturnValue;
		}

		/// <summary>
		/// Info passed to the constructor wins over CurrentConnectionInfo; the result may still be
		/// null.
		/// </summary>
		private IConnectionInfo GetAccountingConnection()
		{
			IConnectionInfo connection = _acctConnection;
			if (connection == null)
			{
				connection = CurrentConnectionInfo.GetAccountingInfo();
			}
			return connection;
		}

		internal event DataRefreshedHandler AccountingDataRefreshed;

		/// <summary>
		/// Raised with null event data, and skipped when there are no subscribers.
		/// </summary>
		private void AccountingProvider_RefreshData(object sender)
		{
			if (AccountingDataRefreshed != null)
			{
				AccountingDataRefreshed(this, null);
			}
		}

		private DataAccessor _acctAccessor;
		private DataAccessor _sysAccessor;
		private DataAccessor _timberlineOfficeAccessor;
		private AccountingConnectionInfo _acctConnection;
		private TimberlineOfficeConnectionInfo _timberlineOfficeConnectionInfo;
	}
}
