/*
 * Holds one connection per ConnectionInfoType for the whole process in a shared table, and
 * notifies subscribers when one is set. Only the accounting entry can be set from outside. The
 * getters read their entries directly, and the system getter falls back to the CRE session's
 * SystemConnection when its entry is empty.
 */
using System;
using System.Collections;

using Sage.Data.AOF;

namespace Sage.Data.CRE
{
    public delegate void CurrentConnectionInfoChangedHandler(object sender, CurrentConnectionInfoChangedEventArgs args);

    /// <summary>
    /// The connection that a current connection type changed to.
    /// </summary>
    public class CurrentConnectionInfoChangedEventArgs : EventArgs
    {
        public CurrentConnectionInfoChangedEventArgs(ConnectionInfoType connectionInfoType, IConnectionInfo connectionInfo)
        {
            ConnectionInfoType = connectionInfoType;
            ConnectionInfo = connectionInfo;
        }

        public ConnectionInfoType ConnectionInfoType { get; private set; }

        public IConnectionInfo ConnectionInfo { get; private set; }
    }

    /// <summary>
    /// The process's current connections. The accounting one is set by the program; the system
    /// connection is the CRE session's, and the Timberline Office one is whatever was set.
    /// </summary>
    public static class CurrentConnectionInfo
    {
        /// <summary>
        /// Static and synchronized because every caller in the process shares these entries; the
        /// keys are ConnectionInfoType values.
        /// </summary>
        private static readonly Hashtable _infos = Hashtable.Synchronized(new Hashtable());

        public static event CurrentConnectionInfoChangedHandler CurrentConnectionInfoChanged;

        public static void SetAccountingInfo(IConnectionInfo connectionInfo)
        {
            Set(ConnectionInfoType.Accounting, connectionInfo);
        }

        public static IConnectionInfo GetAccountingInfo()
        {
            return _infos[ConnectionInfoType.Accounting] as IConnectionInfo;
        }

        public static IConnectionInfo GetSystemInfo()
        {
            IConnectionInfo info = _infos[ConnectionInfoType.System] as IConnectionInfo;
            // Nothing in this class stores a System entry, so this fallback is what supplies the
            // system connection.
            return info ?? CRESessionFactory.GetCRESession().SystemConnection;
        }

        public static IConnectionInfo GetTimberlineOfficeInfo()
        {
            return _infos[ConnectionInfoType.TimberlineOffice] as IConnectionInfo;
        }

        private static void Set(ConnectionInfoType type, IConnectionInfo connectionInfo)
        {
            _infos[type] = connectionInfo;
            // Reading the event into a local once means a handler removed between the check and
            // the call can't leave a null to invoke.
            CurrentConnectionInfoChangedHandler handler = CurrentConnectionInfoChanged;
            // Passing null clears the entry without raising the event, and the sender is always
            // null because the class is static.
            if (handler != null && connectionInfo != null)
            {
                handler(null, new CurrentConnectionInfoChangedEventArgs(type, connectionInfo));
            }
        }
    }
}
