/*
 * Loads flat filter-operator rows through the class's Query helper and rebuilds them as operator
 * groups, each holding its own operators. Rows are grouped in memory by group id, and each row
 * adds one operator.
 */
using Dapper;
using MelsaLor.Framework.Models.ReportDesigner;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models;
using Newtonsoft.Json;
using System;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Logging;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository
    {

        #region GetReportFilterOperatorGroups
        /// <summary>
        /// Get report filter operator Groups
        /// </summary>
        /// <returns></returns>
        public List<ReportFilterOperatorGroup> GetReportFilterOperatorGroups()
        {
            var results = new List<ReportFilterOperatorGroup>();
            // Every row carries both operator and group columns, so group values repeat across a
            // group's rows.
            var operatorGroups = Query<dynamic>(Queries.GetFilterOperator);
            // GroupBy keeps the order in which group ids first appear, and a group's rows need not
            // be adjacent.
            var groupGroups = operatorGroups.GroupBy(x => x.OperatorGroupId);
            foreach (var g in groupGroups)
            {
                var group = new ReportFilterOperatorGroup() { FilterOperators = new List<ReportFilterOperator>() };
                foreach (var each in g)
                {
                    // Group fields are reassigned on every row, so the last row of each group sets
                    // them.
                    group.Id = Guid.Parse(each.OperatorGroupId.ToString());
                    group.Name = each.OperatorGroupName;
                    // A null default stays null, while any non-Guid text makes Guid.Parse throw.
                    group.DefaultOperatorId = each.DefaultOperatorId == null ? null : (Guid?)Guid.Parse(each.DefaultOperatorId.ToString());
                    group.FilterOperators.Add(new ReportFilterOperator()
                    {
                        Id = Guid.Parse(each.FilterOperatorId.ToString()),
                        Name = each.FilterOperatorName,
                        Label = each.FilterOperatorLabel,
                        AllowParameter = Convert.ToBoolean(each.AllowParameter),
                        OperatorGroupId = Guid.Parse(each.OperatorGroupId.ToString()),
                    });
                }
                // A query with no rows yields an empty list.
                results.Add(group);
            }
            return results;
        }

        #endregion
    }
}
