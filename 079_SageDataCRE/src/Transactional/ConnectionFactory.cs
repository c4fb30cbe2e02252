/*
 * Builds data connections from a provider name and keeps one process-wide registry of open
 * connections, grouped by database qualifier. CreateConnection matches the name without regard to
 * case against five fixed provider names and builds the matching connection type.
 * ConnectionManager keys its table by the upper-cased DatabaseQualifier, so a connection is only
 * found again if its qualifier is the same at AddConnection, RemoveConnection and
 * ResetRelatedConnections. ResetRelatedConnections flags every other registered connection under
 * that key for a reset. All three methods read and change the table while holding a lock on the
 * table itself.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Collections;

namespace Sage.Data.CRE.Transactional
{
    /// <summary>
    /// Factory to create a data connection.
    /// </summary>
    public sealed class ConnectionFactory
    {
        // Providers are instantiated by name.
        private const string m_accountingDataProvider = "Accounting Data";
        private const string m_coreProvider = "Core";
        private const string m_estimatingDatabaseProvider = "Estimating Database";
        private const string m_estimatingEstimateProvider = "Estimating Estimate";
        private const string m_systemProvider = "System";

        private static List<string> m_providers;

        static ConnectionFactory()
        {
            m_providers = new List<string>();
            m_providers.AddRange(new string[] { 
                m_accountingDataProvider, 
                m_coreProvider, 
                m_estimatingDatabaseProvider, 
                m_estimatingEstimateProvider, 
                m_systemProvider 
            });
            // Sort compares strings using the current culture; with these five names the sorted
            // order is the same as the declared order.
            m_providers.Sort();
        }

        /// <summary>
        /// List of valid providers
        /// </summary>
        public static string[] Providers
        {
            get
            {
                // ToArray returns a new array, so callers cannot change the shared list through
                // the result.
                return m_providers.ToArray();
            }
        }

        /// <summary>
        /// Create the named provider
        /// </summary>
        /// <param name="provider">Provider to instantiate</param>
        /// <returns>Connection</returns>
        public static IDataConnection CreateConnection(
            string provider
            )
        {
            IDataConnection conn = null;

            // The comparison ignores case under the current culture, so "core" and "CORE" both
            // select CoreConnection. A null provider matches no name and reaches the
            // ArgumentException.
            if (string.Compare(provider, m_accountingDataProvider, true, CultureInfo.CurrentCulture) == 0)
            {
                conn = new AccountingDataConnection();
            }

            else if (string.Compare(provider, m_coreProvider, true, CultureInfo.CurrentCulture) == 0)
            {
                conn = new CoreConnection();
            }

            else if (string.Compare(provider, m_estimatingDatabaseProvider, true, CultureInfo.CurrentCulture) == 0)
            {
                conn = new EstimatingDatabaseConnection();
            }

            else if (string.Compare(provider, m_estimatingEstimateProvider, true, CultureInfo.CurrentCulture) == 0)
            {
                conn = new EstimatingDataConnection();
            }

            else if (string.Compare(provider, m_systemProvider, true, CultureInfo.CurrentCulture) == 0)
            {
                conn = new SystemConnection();
            }

            else
            {
                string msg = string.Format("Invalid provider argument for ConnectionFactory: {0}", provider);
                throw new ArgumentException(msg, "provider");
            }

            return conn;
        }
    }

    /// <summary>
    /// Manage connection list
    /// </summary>
    public class ConnectionManager
    {
        /// <summary>
        /// Maps an upper-cased qualifier to an ArrayList of the connections opened on it. A key
        /// stays in the table once it is created, even after its list becomes empty.
        /// </summary>
        static Hashtable _connections = new Hashtable();

        /// <summary>
        /// Add connection to refresh_list.
        /// </summary>
        /// <param name="conn"></param>
        public static void AddConnection(IDataConnection conn)
        {
            if (conn != null)
            {
                // Qualifiers that differ only in case share one list, e.g. "c:\data" and
                // "C:\DATA".
                string res_path = conn.DatabaseQualifier.ToUpper();
                lock (_connections)
                {
                    ArrayList connections = _connections[res_path] as ArrayList;
                    if (connections == null)
                    {
                        connections = new ArrayList();
                        _connections.Add(res_path, connections);
                    }

                    // Contains uses Equals, so registering the same connection twice leaves it in
                    // the list once.
                    if (connections.Contains(conn) == false)
                    {
                        connections.Add(conn);
                    }
                }
            }
        }

        /// <summary>
        /// Remove connection to refresh_list.
        /// </summary>
        /// <param name="conn"></param>
        public static void RemoveConnection(IDataConnection conn)
        {
            if (conn != null)
            {
                string res_path = conn.DatabaseQualifier.ToUpper();
                lock (_connections)
                {
                    ArrayList connections = _connections[res_path] as ArrayList;
                    if (connections != null && connections.Contains(conn ))
                    {
                        connections.Remove(conn);
                    }
                }
            }
        }

        /// <summary>
        /// Resets all the connections that access the same Db (except the calling connection).
        /// </summary>
        /// <param name="conn"></param>
        public static void ResetRelatedConnections(IDataConnection conn)
        {
            if (conn != null)
            {
                string res_path = conn.DatabaseQualifier.ToUpper();
                lock (_connections)
                {
                    ArrayList connections = _connections[res_path] as ArrayList;
                    if (connections != null)
                    {
                        foreach (var c in connections)
                        {
                            // The caller is skipped by reference, and connections that do not
                            // implement ICacheCoherencyControl are skipped too. For
                            // AccountingDataConnection, Reset only sets a flag; the refresh runs
                            // on that connection's next cursor or formatter request.
                            if (c is ICacheCoherencyControl && c != conn)
                            {
                                ((ICacheCoherencyControl)c).Reset();
                            }
                        }
                    }
                }
            }
        }
    }
}
