/*
 * Contract for reading database metadata through a connection string. It covers the whole schema,
 * fields of a named query source or a custom query definition, relationships optionally limited to
 * given schemas, and query-source parameters. LoadFields defaults to ignoreError true, a command
 * timeout of 500 and no log.
 */
using MelsaLor.Framework.Models;
using MelsaLor.Logging;
using System.Collections.Generic;

namespace MelsaLor.DataAdaptor.SQL.SchemaLoader
{
    public interface ISchemaLoader
    {
        DBSource LoadSchema(string connectionString);

        List<QuerySourceField> LoadFields(string connectionString, string type, string categoryName, string querySourceName, bool rollbackSP, List<QuerySourceParameter> parameters = null, bool ignoreError = true, int commandTimeout = 500, ILog log = null);

        List<QuerySourceField> LoadCustomQuerySourceFields(string connectionString, string customQueryDefinition);

        List<QuerySourceField> LoadQuerySourceFields(string connectionString);

        List<Relationship> LoadRelationships(string connectionString, List<string> schemas = null);

        List<QuerySourceParameter> GetQuerySourceParameters(string connectionString);

        List<QuerySourceParameter> GetQuerySourceParameters(string connectionString, string specificSchema, string specificName);
    }
}
