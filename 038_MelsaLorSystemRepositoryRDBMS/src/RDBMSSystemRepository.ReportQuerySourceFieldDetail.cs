/*
 * Loads one report query source with a single field, looked up by field id, by running a query and
 * mapping the first dynamic row into a ReportQuerySource whose Fields list holds only that field.
 */
using Dapper;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.ReportDesigner;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.SystemRepository.RDBMS
{
	public abstract partial class RDBMSSystemRepository : ISystemRepository
	{
		#region Report Query Source
		public ReportQuerySource GetReportQuerySourceFieldDetail(Guid fieldId)
		{
			// The anonymous object's fieldId property supplies the query parameter value.
			var input = Query<dynamic>(Queries.GetReportQuerySourceFieldDetail, new { fieldId });
			var item = input.FirstOrDefault();
			var rs = new ReportQuerySource();
			rs.Id = item.Id;
			rs.Name = item.Name;
			rs.Type = item.Type;
			rs.Fields = new List<QuerySourceField>
			{
				new QuerySourceField
				{
					// A null field id in the row maps to Guid.Empty.
					Id = item.FieldId == null ? Guid.Empty : item.FieldId,
					Name = item.FieldName,
					Alias = item.FieldAlias,
					DataType = item.DataType,
					TelteraDataType = item.TelteraDataType,
					Visible = (bool)item.Visible,
					Filterable = (bool)item.Filterable,
				}
			};
			return rs;
		}
		#endregion
	}
}
