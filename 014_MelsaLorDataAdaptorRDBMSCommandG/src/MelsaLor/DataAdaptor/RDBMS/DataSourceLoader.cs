/*
 * Fills a connection's query sources with field and parameter metadata read through an
 * ISchemaLoader, and optionally rebuilds the connection's relationships between selected sources.
 * LoadConnectionDetail sorts sources by type into tables and views, stored procedures, and
 * functions. Table fields are loaded once for the whole connection and routed to sources by schema
 * name. Parameters are also loaded once and filtered per source by category and name. Each
 * source's category back-reference has to be set first, because the parameter filters and name
 * building read it. Fields are appended to the existing lists rather than replacing them.
 */
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.Framework.Constants;
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.DataAdaptor.SQL.SchemaLoader;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models;
using MelsaLor.Logging;
using MelsaLor.RDBMS.Models;

namespace MelsaLor.DataAdaptor.RDBMS
{
    public class DataSourceLoader
    {
        /// <summary>
        /// All database reads go through this loader; the class queries nothing directly.
        /// </summary>
        private ISchemaLoader schemaLoader;

        public DataSourceLoader(ISchemaLoader schemaLoader)
        {
            this.schemaLoader = schemaLoader;
        }

        /// <summary>
        /// An empty querySourceType loads every kind; otherwise it limits which kinds receive
        /// metadata. The log and commandTimeout are passed only to stored procedure field loading.
        /// </summary>
        public void LoadConnectionDetail(Connection connection, bool rollbackSP, string querySourceType = "", bool loadRelationship = false, ILog log = null, int commandTimeout = 500)
        {
            var tables = new List<QuerySource>();
            var storedProcs = new List<QuerySource>();
            var views = new List<QuerySource>();

            foreach (var category in connection.DBSource.QuerySources)
            {
                foreach (var querySource in category.QuerySources)
                {
                    // A source marked as physically changed that already has fields is left as is,
                    // while unchanged sources and changed sources with no fields are loaded.
                    if (querySource.PhysicalChange != PhysicalChange.NotChange && querySource.QuerySourceFields.Any())
                    {
                        continue;
                    }

                    // Set before sorting, because the parameter filters and GetFullName-based
                    // lookups later depend on the category.
                    querySource.QuerySourceCategory = category;
                    if (querySource.Type.Equals(DataSourceConstant.TableDescription, StringComparison.OrdinalIgnoreCase) || querySource.Type.Equals(DataSourceConstant.ViewDescription, StringComparison.OrdinalIgnoreCase))
                    {
                        tables.Add(querySource);
                        continue;
                    }
                    if (querySource.Type.Equals(DataSourceConstant.StoredProcedureDescription, StringComparison.OrdinalIgnoreCase))
                    {
                        storedProcs.Add(querySource);
                        continue;
                    }
                    if (querySource.Type.Equals(DataSourceConstant.FunctionDescription, StringComparison.OrdinalIgnoreCase))
                    {
                        // Function sources go into this list and receive only extended properties,
                        // not fields.
                        views.Add(querySource);
                    }

                }
            }

            if (tables.Count > 0)
            {
                // Loads the fields for every table and view in one call, then distributes them by
                // name.
                var tableLevelFields = GetTableLevelFields(connection.ConnectionString);

                // Loading Tables and Views
                if (string.IsNullOrWhiteSpace(querySourceType)
                    || querySourceType.Equals(DataSourceConstant.TableDescription, StringComparison.OrdinalIgnoreCase)
                     || querySourceType.Equals(DataSourceConstant.ViewDescription, StringComparison.OrdinalIgnoreCase)
                    )
                {
                    // Keys are the SchemaFormat of category and source name, lowercased; the
                    // dictionary uses the default comparer, so the lookup below matches only when
                    // GetFullName yields that same text.
                    var tableLevelFieldDic = tableLevelFields.GroupBy(t => string.Format(SchemaLoaderConstant.SchemaFormat, t.CategoryName, t.QuerySourceName).ToLowerInvariant()).ToDictionary(t => t.Key, t => t);
                    tables.ForEach(t =>
                    {
                        if (tableLevelFieldDic.ContainsKey(t.GetFullName()))
                        {
                            t.QuerySourceFields.AddRange(tableLevelFieldDic[t.GetFullName()]);
                        }
                    });
                }
            }

            if ((storedProcs.Count > 0 || views.Count > 0))
            {
                // One parameter list is fetched and shared by both stored procedures and
                // functions.
                List<QuerySourceParameter> parameters = GetStoreProcParameter(connection.ConnectionString);

                // Loading Store Procs
                if (string.IsNullOrWhiteSpace(querySourceType)
                    || querySourceType.Equals(DataSourceConstant.StoredProcedureDescription, StringComparison.OrdinalIgnoreCase)
                    )
                {
                    storedProcs.ForEach(sp =>
                    {
                        GetStoreProcParameterFields(connection.ConnectionString, parameters, sp, rollbackSP, log, commandTimeout);
                    });
                }

                // Loading View Functions
                if (string.IsNullOrWhiteSpace(querySourceType)
                    || querySourceType.Equals(DataSourceConstant.FunctionDescription, StringComparison.OrdinalIgnoreCase)
                    )
                {
                    views.ForEach(v =>
                    {
                        UpdateQuerySourceExtendedProperties(parameters, v);
                    });
                }
            }

            // Relationships are read only on request and after fields are loaded, because the
            // field ids are resolved from the loaded fields.
            if (loadRelationship)
            {
                LoadRelationships(connection);
            }
        }

        /// <summary>
        /// Considers only selected sources and keeps a relationship only when both its join and
        /// foreign sources are among them, then rewrites the connection's relationship list.
        /// </summary>
        private void LoadRelationships(Connection x)
        {
            var relationships = GetRelationships(x);
            var querySources = new List<QuerySource>();
            var querySourceNames = new List<string>();
            foreach (var category in x.DBSource.QuerySources)
            {
                foreach (var querySource in category.QuerySources)
                {
                    if (querySource.Selected)
                    {
                        querySource.QuerySourceCategory = category;
                        querySources.Add(querySource);
                        querySourceNames.Add(string.Format(SchemaLoaderConstant.SchemaFormat, category.Name, querySource.Name));
                    }
                }
            }
            // A relationship touching any unselected source is dropped here.
            relationships = relationships.Where(t =>
                   querySourceNames.Contains(t.JoinQuerySource.GetFullName())
                   &&
                   querySourceNames.Contains(t.ForeignQuerySource.GetFullName())
               ).ToList();

            foreach (var relationship in relationships)
            {
                // Each kept relationship gets a fresh id, an INNER join and the system flag, and
                // both of its connection ids are set to this connection's id.
                relationship.Id = Guid.NewGuid();
                relationship.JoinType = JoinType.INNER;
                relationship.SystemRelationship = true;
                relationship.JoinConnectionId = relationship.ForeignConnectionId = x.Id;

                var joinQuerySource = querySources.FirstOrDefault(t => t.GetFullName() == relationship.JoinQuerySource.GetFullName());
                var foreignQuerySource = querySources.FirstOrDefault(t => t.GetFullName() == relationship.ForeignQuerySource.GetFullName());
                relationship.JoinQuerySourceId = joinQuerySource.Id;
                relationship.ForeignQuerySourceId = foreignQuerySource.Id;

                var joinField = joinQuerySource.QuerySourceFields.FirstOrDefault(t => t.DatabaseName == relationship.OriginJoinFieldName);
                var foreignField = foreignQuerySource.QuerySourceFields.FirstOrDefault(t => t.DatabaseName == relationship.OriginForeignFieldName);
                // The field ids are set only when both origin column names match a loaded field's
                // DatabaseName; otherwise they keep their loaded values.
                if (joinField != null && foreignField != null)
                {
                    relationship.JoinFieldId = joinField.Id;
                    relationship.ForeignFieldId = foreignField.Id;
                }
            }
            // Replaces, rather than merges, any relationships the connection already had.
            x.Relationships = relationships;
        }

        private List<QuerySourceParameter> GetStoreProcParameter(string connectionString)
        {
            return schemaLoader.GetQuerySourceParameters(connectionString);
        }

        private List<QuerySourceField> GetStoreProcParameterFields(string connectionString, string objectType, string objectCategoryName, string objectName, bool rollBack, List<QuerySourceParameter> parameters = null, bool defaultParam = true, ILog log = null, int commandTimeout = 500)
        {
            return schemaLoader.LoadFields(connectionString, objectType, objectCategoryName, objectName, rollBack, parameters, defaultParam, commandTimeout, log);
        }

        private List<QuerySourceField> GetTableLevelFields(string connectionString)
        {
            return schemaLoader.LoadQuerySourceFields(connectionString);
        }

        private List<Relationship> GetRelationships(Connection connection)
        {
            // A connection without DBSource passes a null category list to the schema loader.
            var querySourceCategories = connection.DBSource?.QuerySources;
            return schemaLoader.LoadRelationships(connection.ConnectionString, querySourceCategories?.Select(qs => qs.Name).ToList());
        }

        /// <summary>
        /// Collects the input parameters of one function, in list order, joined with InputSeparator
        /// into names and data types. It takes the data type of the first result parameter as the
        /// returned value. The result overwrites the source's ExtendedProperties as JSON.
        /// </summary>
        private void UpdateQuerySourceExtendedProperties(List<QuerySourceParameter> parameters, QuerySource querySource)
        {
            var litParams = parameters.Where(x => x.Category == querySource.QuerySourceCategory.Name && x.QuerySourceName == querySource.Name).ToList();

            var inputsParam = litParams.Where(t => t.InputMode).Select(t => t.Name).ToList();
            var inputDataTypes = litParams.Where(t => t.InputMode).Select(t => t.DataType).ToList();

            var functionExtendedProperty = new UserFunctionExtendedProperty()
            {
                InputParams = inputsParam.Any() ? string.Join(SchemaLoaderConstant.InputSeparator, inputsParam) : string.Empty,
                InputParamDataTypes = inputDataTypes.Any() ? string.Join(SchemaLoaderConstant.InputSeparator, inputDataTypes) : string.Empty,
                ReturnedValue = litParams.Where(t => t.Result).Select(t => t.DataType).Any() ? litParams.Where(t => t.Result).Select(t => t.DataType).First() : string.Empty
            };
            querySource.ExtendedProperties = functionExtendedProperty.ToJson();
        }

        /// <summary>
        /// Adds each of the procedure's parameters as a Parameter field. It marks the procedure as
        /// static when it has none. For selected procedures only, it also loads the result columns
        /// through the schema loader with default parameter values.
        /// </summary>
        private void GetStoreProcParameterFields(string connectionString, List<QuerySourceParameter> parameters, QuerySource querySource, bool rollBack, ILog log = null, int commandTimeout = 500)
        {
            var storeProcParameters = parameters.Where(t => t.Category == querySource.QuerySourceCategory.Name && t.QuerySourceName == querySource.Name).ToList();
            querySource.QuerySourceFields.AddRange(storeProcParameters.Select(t => new QuerySourceField()
            {
                BIType = QuerySourceFieldType.Parameter,
                DataType = t.DataType,
                DatabaseName = t.Name,
                Name = t.Name,
                QuerySourceId = querySource.Id
            }));

            var storeProcParameterExtendedProperty = new StoredProcExtendedProperty
            {
                Dynamic = false,
                Static = !storeProcParameters.Any()
            };
            // Overwrites any extended properties the source already held.
            querySource.ExtendedProperties = storeProcParameterExtendedProperty.ToJson();

            if (querySource.Selected)
            {
                var fields = GetStoreProcParameterFields(connectionString, DataSourceConstant.StoredProcedureDescription, querySource.QuerySourceCategory.Name, querySource.Name, rollBack, storeProcParameters, true, log, commandTimeout);
                // Loaded fields are stamped with this source's id before they are added.
                fields.ForEach(t => t.QuerySourceId = querySource.Id);
                querySource.QuerySourceFields.AddRange(fields);
            }
        }

        /// <summary>
        /// Copies the given fields into the source as plain Field entries, keeping each copy's
        /// original QuerySourceId; a null or empty list adds nothing.
        /// </summary>
        private void LoadTypeForAllField(QuerySource querySource, List<QuerySourceField> querysourceFields)
        {
            if (querysourceFields != null)
            {
                if (querysourceFields.Count > 0)
                {
                    var newContent = querysourceFields.Select(t => new QuerySourceField()
                    {
                        BIType = QuerySourceFieldType.Field, // always DataFieldType.Field
                        DataType = t.DataType,
                        DatabaseName = t.DatabaseName,
                        Format = t.Format,
                        Name = t.Name,
                        QuerySourceId = t.QuerySourceId
                    }).ToList();
                    querySource.QuerySourceFields.AddRange(newContent);
                }
            }
        }
    }
}
