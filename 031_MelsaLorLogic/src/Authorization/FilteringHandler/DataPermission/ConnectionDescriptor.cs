using System;
using System.Collections.Generic;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.Logic.Authorization.FilteringHandler.DataPermission
{
    /// <summary>
    /// Tells which shared connection a report's connection param stands on, for the tenant mapping.
    /// </summary>
    internal static class ConnectionDescriptor
    {
        /// <summary>
        /// True when the connection is found and is a SQL Server connection migrated to a
        /// case-insensitive database, that is one whose query source category is set.
        /// </summary>
        public static bool TryIsCaseInsensitive(List<Connection> connections, Guid connectionId, out int ordinal)
        {
            ordinal = connections.FindIndex(x => x.Id == connectionId);
            return ordinal >= 0
                && connections[ordinal].QuerySourceCategory != null
                && (connections[ordinal].ServerTypeName ?? string.Empty).IndexOf("SQL", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// A mapping matches the param it names; a connection matches when it is the param's
        /// connection and stands on the same server and database.
        /// </summary>
        public static Func<object, ReportConnectionParam, bool> Create(ReportConnectionParam reportParam, List<Connection> connections)
        {
            var connectionId = reportParam.Value.ToGuidDef(Guid.Empty);
            return (item, param) =>
            {
                var mapping = item as GlobalDatabaseMappingDetailInfo;
                if (mapping != null)
                {
                    return mapping.ReportParamId.ToGuidDef(Guid.Empty) == param.Id;
                }

                var connection = item as Connection;
                return connection != null
                    && connection.Id == connectionId
                    && connections.Exists(x => x.Id == connection.Id)
                    && string.Equals(connection.DatabaseServer, param.DatabaseServer, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(connection.DatabaseName, param.DatabaseName, StringComparison.OrdinalIgnoreCase);
            };
        }

        /// <summary>
        /// The Guid the text holds, else the default.
        /// </summary>
        public static Guid ToGuidDef(this string value, Guid defaultValue)
        {
            Guid result;
            return Guid.TryParse(value, out result) ? result : defaultValue;
        }
    }
}
