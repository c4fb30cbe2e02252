/*
 * Loads query source schemas for a tenant from a flat result in which each row pairs schema
 * columns with at most one field's columns. It groups the rows by Id and folds each group into one
 * schema with its list of fields.
 */
using Dapper;
using MelsaLor.Framework.Models.Schema;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        public List<QuerySourceSchema> GetQuerySourceSchemas(Guid? tenantId)
        {
            var schemaRows = Query<dynamic>(Queries.GetQuerySourceSchema, new { tenantId }).GroupBy(x => x.Id);
            var schemas = new List<QuerySourceSchema>();

            foreach (var row in schemaRows)
            {
                var schema = new QuerySourceSchema { Id = Guid.Parse(row.Key.ToString()) };
                schema.Fields = new List<QuerySourceFieldSchema>();

                foreach (var fieldRow in row)
                {
                    // Schema-level values are reassigned on every row of the group, so the last
                    // row's values win.
                    schema.Name = fieldRow.Name;
                    schema.Type = fieldRow.Type;
                    schema.Color = fieldRow.Color;
                    schema.ConnectionId = Guid.Parse(fieldRow.ConnectionId.ToString());
                    // A null Modified falls back to the current UTC time.
                    schema.Modified = fieldRow.Modified == null ? DateTime.UtcNow : fieldRow.Modified;

                    // A row with a null FieldName adds no field, so a schema whose rows carry no
                    // field keeps an empty Fields list.
                    if (fieldRow.FieldName != null)
                    {
                        var field = new QuerySourceFieldSchema();
                        field.Name = fieldRow.FieldName;
                        // Null properties become an empty string.
                        field.Properties = fieldRow.FieldProperties == null ? string.Empty : fieldRow.FieldProperties.ToString();
                        schema.Fields.Add(field);
                    }
                }
                schemas.Add(schema);
            }
            return schemas;
        }
    }
}
