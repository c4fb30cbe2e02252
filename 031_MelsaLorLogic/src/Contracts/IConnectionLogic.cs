/*
 * Contract for database connections. It covers visibility, deletion, saving, testing, schema
 * loading and reloading, and connection lists per tenant. Tenant ids are strings for the
 * connection list methods but Guid or nullable Guid elsewhere. GetConnectionDetails also hands
 * back a hash code through an out parameter, and GetConnectionsHashCode computes one for a given
 * list.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Setting;

namespace MelsaLor.Logic.Contracts
{
    public interface IConnectionLogic
    {
        List<Connection> GetAllConnections();
        bool SetVisible(Guid connectionId);
        bool SetInvisible(Guid connectionId);
        bool DeleteConnection(Guid connectionId);
        
        List<Connection> GetConnections(string tenantId, bool systemAdminIsRequired);

        List<Connection> GetConnectionsBasicInfo(string tenantId);

        List<Connection> GetDistinctConnectionByTenants(List<Guid> tenantIds);

        /// <summary>
        /// Only tenantId and the out hashCode are required. By default fields and selected query
        /// sources load, while stored procedure schemas and inactive connections do not. Empty
        /// parents are removed, default values are set and checked, and pagedRequest and
        /// treePagingInfo are null.
        /// </summary>
        List<Connection> GetConnectionDetails(string tenantId, out string hashCode, bool loadFields = true,
            bool loadSelectedQuerySources = true,
            bool loadStoreProcSchema = false,
            bool loadInactiveConnections = false, 
            bool removeEmptyParent = true, 
            bool initDefaultValue = true,
            bool defaultChecked = true,
            PagedRequest pagedRequest = null,
            Dictionary<string, object> treePagingInfo = null);

        void LoadQuerySourceFields(List<Connection> connections,
            OtherSetting otherSetting = null);

        void RemoveQuerySourceFields(List<Connection> connections);

        void LoadConnection(Connection connection);

        void LoadQuerySourceCategory(QuerySourceCategory category);

        /// <summary>
        /// physicalChange defaults to -1 in both overloads, one for connections and one for query
        /// source categories.
        /// </summary>
        void ResetPhysicalChange(List<Connection> connections, int physicalChange = -1);

        void ResetPhysicalChange(List<QuerySourceCategory> categories, int physicalChange = -1);

        Guid SaveConnection(Connection connection);
        List<DatabaseType> GetSupportedAdaptors();
        /// <summary>
        /// connectionId defaults to Guid.Empty when callers leave it out.
        /// </summary>
        ConnectionStatus TestConnection(Guid serverType, string connectionString, Guid connectionId = default(Guid));
        Connection GetConnection(Guid connectionId, bool removeDuplicateQuerySources = false);
        int CountVisibleConnection(Guid? tenantId);
        DBSource GetRemoteSchema(Guid serverType, string connectionString);
        string GetDatabaseName(Guid serverType, string connectionString);
        /// <summary>
        /// Besides the schema, differentConnectionAndSchema reports whether connection and schema
        /// differ.
        /// </summary>
        DBSource ReloadRemoteSchema(Guid serverType, string connectionString, Guid connectionId, out bool differentConnectionAndSchema);
        string GetConnectionsHashCode(List<Connection> connections);
        bool ValidateConnectionSchema(Connection connection);
        string GetConnectionString(Guid connectionId);
    }
}
