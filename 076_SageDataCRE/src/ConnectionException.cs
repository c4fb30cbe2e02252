/*
 * Exception for failed connections that records which kind of connection failed, so a caller can
 * tell, for example, a core failure from a data folder failure.
 */
using System;

namespace Sage.Data.CRE
{
    [Serializable]
    public sealed class ConnectionException : Exception
    {
        public enum ConnectionType
        {
            CoreConnection,
            SystemConnection,
            CompanyDatabaseConnection,
            CompanyDataFolderConnection,
            LinkServer
        }

        /// <summary>
        /// Set only by the constructors; ConnectionProvider uses CompanyDataFolderConnection when
        /// it wraps lookup and test failures.
        /// </summary>
        private ConnectionType _connectionType;

        public ConnectionException(string message, Exception e, ConnectionType type) : base(message, e) 
        { 
            _connectionType = type;
        }

        public ConnectionException(string message, ConnectionType type) : base(message) 
        { 
            _connectionType = type;
        }

        public ConnectionType connectionType
        {
            get
            {
                return _connectionType;
            }
        }
    }
}
