/*
 * Masks connection details for anyone who is not a system admin: the connection list from the
 * context is changed in place and returned as the same list, with server and database names
 * replaced by a fixed placeholder.
 */
using System.Collections.Generic;
using App.Reporting;
using MelsaLor.Framework.Models;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.Filters;

namespace MelsaLor.Logic.Authorization.FilteringHandler.ConnectionFilter
{
    public class ConnectionFilteringHandler: IAuthorizationFilterHandler<ConnectionHandlerContext, List<Connection>>
    {
        public List<Connection> Execute(ConnectionHandlerContext context)
        {
            var connections = context.Connections;
            // A system admin gets the list untouched.
            if (AuthorizationService.IsSystemAdmin(UserHolder.CurrentUser))
            {
                return connections;
            }

            // Every other caller gets each connection's DatabaseServer and DatabaseName
            // overwritten, so the caller's list is altered as well.
            foreach (var connection in connections)
            {
                connection.DatabaseServer = Constants.RESTRICTED_CONNECTION_FOR_TENANTS_PLACEHOLDER;
                connection.DatabaseName = Constants.RESTRICTED_CONNECTION_FOR_TENANTS_PLACEHOLDER;
            }

            return connections;
        }
    }
}
