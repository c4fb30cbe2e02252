/*
 * Holds the connection list that ConnectionFilteringHandler reads, and changes in place for
 * non-admin users.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Models;

namespace MelsaLor.Logic.Authorization.FilteringHandler.ConnectionFilter
{
    public class ConnectionHandlerContext
    {
        #region Properties

        /// <summary>
        /// The same list instance is handed out and mutated; the context makes no copy of it.
        /// </summary>
        private List<Connection> _connections;

        public List<Connection> Connections
        {
            get { return _connections; }
            set { _connections = value; }
        }

        #endregion
    }
}
