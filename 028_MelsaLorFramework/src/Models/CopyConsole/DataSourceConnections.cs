/*
 * Bundles four lists: Connections, AllSourceConnections, QuerySourceInfos and
 * QuerySourceFieldInfos. The constructor creates none of them, so each reads null until assigned,
 * and each setter stores the given list itself rather than a copy.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.CopyConsole
{
    public class DataSourceConnections
    {
        public DataSourceConnections()
        {
        }
        private List<Connection> _connections;

        public List<Connection> Connections
        {
            get { return this._connections; }
            set { this._connections = value; }
        }

        /// <summary>
        /// AllSourceConnections is a separate list from Connections, and nothing here keeps the two
        /// in step, so either may hold entries the other lacks.
        /// </summary>
        private List<Connection> _allSourceConnections;

        public List<Connection> AllSourceConnections
        {
            get { return this._allSourceConnections; }
            set { this._allSourceConnections = value; }
        }

        private List<QuerySourceInfo> _querySourceInfos;

        public List<QuerySourceInfo> QuerySourceInfos
        {
            get { return this._querySourceInfos; }
            set { this._querySourceInfos = value; }
        }

        private List<QuerySourceFieldInfo> _querySourceFieldInfos;

        public List<QuerySourceFieldInfo> QuerySourceFieldInfos
        {
            get { return this._querySourceFieldInfos; }
            set { this._querySourceFieldInfos = value; }
        }
    }
}
