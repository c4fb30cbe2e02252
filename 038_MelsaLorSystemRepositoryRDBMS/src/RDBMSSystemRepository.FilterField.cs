/*
 * Loads a report filter field by id, then names its source from a second lookup on its query
 * source field. If that detail row is missing, the field is returned without source names.
 */
using Dapper;
using MelsaLor.Framework.Attributes;
using MelsaLor.Framework.Components;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.SystemRepository;
using System;
using System.Linq;
using System.Transactions;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        public ReportFilterField GetFilterField(Guid fieldId)
        {
            // Returns null when no row matches fieldId, and uses only the first row if several
            // match.
            var result = Query<ReportFilterField>(Queries.GetFilterFieldById, new { fieldId }).FirstOrDefault();
            if (result == null)
                return null;

            var querySourceFieldRow = Query<dynamic>(Queries.GetQuerySourceFieldDetailById, new { Id = result.QuerySourceFieldId }).FirstOrDefault();
            if (querySourceFieldRow != null)
            {
                // Prefers the source field name and falls back to the field name when it is null
                // or empty. The object name below follows the same rule.
                result.SourceFieldName = string.IsNullOrEmpty(querySourceFieldRow.SOURCE_FIELD_NAME) == true
                    ? querySourceFieldRow.FIELD_NAME
                    : querySourceFieldRow.SOURCE_FIELD_NAME;
                result.SourceDataObjectName = string.IsNullOrEmpty(querySourceFieldRow.SOURCE_DATA_OBJECT_NAME) == true
                    ? querySourceFieldRow.DATA_OBJECT_NAME
                    : querySourceFieldRow.SOURCE_DATA_OBJECT_NAME;
                // Joins the server alias, the schema and the chosen object name with dots, as in
                // "srv.dbo.Orders".
                result.SourceDataObjectFullName = string.Format("{0}.{1}.{2}", querySourceFieldRow.SOURCE_DATA_SERVER_ALIAS, querySourceFieldRow.SOURCE_DATA_OBJECT_SCHEMA,
                    result.SourceDataObjectName);
            }
            return result;
        }
    }
}
