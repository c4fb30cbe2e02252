/*
 * Builds the MySQL paging query parts for several listing screens: query sources, relationships,
 * report definitions, report and import history, reports and system schedules. Each builder
 * overrides the same three hooks of MySQLPagingBuilderBase: SelectItems gives the column list,
 * BuildWhereQuery turns pageRequest.Criteria into SQL predicates, and BuildOrderByQuery hands
 * pageRequest.SortOrders to a matching ordering builder. The where builders walk the criteria in
 * order and match keys case-insensitively. Each matched key appends a fragment that names an
 * @parameter rather than embedding the value, so the caller must bind a value under that name.
 * Keys that match no branch add nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.SystemRepository.RDBMS.MySQL.Paging;
using MelsaLor.SystemRepository.RDBMS.Paging;
using System.Text;
using System.Text.RegularExpressions;

namespace MelsaLor.SystemRepository.RDBMS.MySQL
{
    /// <summary>
    /// Lists query sources; the search key Name fans out over several columns through shared LIKE
    /// templates.
    /// </summary>
    public class MySQLQuerySourcePagingBuilder : MySQLPagingBuilderBase
    {
        /// <summary>
        /// Count(*) OVER() is a MySQL window function, so every returned row carries the number of
        /// rows that matched the filter. It is evaluated before LIMIT, which lets one page report
        /// the full total.
        /// </summary>
        protected override string SelectItems
        {
            get
            {
                return @"t.Id, t.Name, t.Author, t.IsDisabled, t.CreatedDate, t.ModifiedDate, t.ModifiedUser, Count(*) OVER() AS Total";
            }
        }

        /// <summary>
        /// Returns an empty string when Criteria is null. Otherwise each criterion appends its own
        /// fragment, and the fragments join in list order with no separator added between them.
        /// </summary>
        protected override string BuildWhereQuery()
        {
            List<SearchCriteria> Criteria = pageRequest.Criteria;
            if (Criteria == null)
            {
                return string.Empty;
            }
            var sb = new StringBuilder();
            foreach (var condition in Criteria)
            {
                string operand = condition.Operation == LogicalOperation.And ? LogicOperand.And : LogicOperand.Or;

                // The Name group always opens with a literal AND and ignores the criterion's
                // operand. The seven templates receive only the LIKE operator; the parameter names
                // they refer to come from the templates themselves.
                if (condition.Key.Equals(WorkspaceSearchConditionKeys.Name, StringComparison.InvariantCultureIgnoreCase))
                {
                    sb.AppendLine("AND (");
                    sb.AppendFormat(PagingConstants.Execute.QueryItems.ReportLikeNameTemplate, QueryNormalizeOperators.LikeText);
                    sb.AppendFormat(PagingConstants.Execute.QueryItems.QuerySourceLikeNameTemplate, QueryNormalizeOperators.LikeText);
                    sb.AppendFormat(PagingConstants.Execute.QueryItems.QuerySourceLikeDescriptionTemplate, QueryNormalizeOperators.LikeText);
                    sb.AppendFormat(PagingConstants.Execute.QueryItems.QuerySourceLikeAuthorTemplate, QueryNormalizeOperators.LikeText);
                    sb.AppendFormat(PagingConstants.Execute.QueryItems.QuerySourceLikeFolderIdTemplate, QueryNormalizeOperators.LikeText);
                    sb.AppendFormat(PagingConstants.Execute.QueryItems.QuerySourceLikeFolderNameTemplate, QueryNormalizeOperators.LikeText);
                    sb.AppendFormat(PagingConstants.Execute.QueryItems.QuerySourceLikeCategoryTemplate, QueryNormalizeOperators.LikeText);
                    sb.AppendLine(")");
                }
                else if (condition.Key.Equals(WorkspaceSearchConditionKeys.TypeName, StringComparison.InvariantCultureIgnoreCase))
                {
                    // Single-key filters pass the operand as {0} and the key constant as {1}, so
                    // the operand chosen by LogicalOperation (And, otherwise Or) joins this
                    // fragment to the previous one.
                    sb.AppendFormat(PagingConstants.Execute.QueryItems.QuerySourceLikeTypeNameTemplate, operand, WorkspaceSearchConditionKeys.TypeName);
                }
                else if (condition.Key.Equals(WorkspaceSearchConditionKeys.OwnerId, StringComparison.InvariantCultureIgnoreCase))
                {
                    sb.AppendFormat(PagingConstants.Execute.QueryItems.QuerySourceLikeOwnerIdTemplate, operand, WorkspaceSearchConditionKeys.OwnerId);
                }
                else if (condition.Key.Equals(WorkspaceSearchConditionKeys.Category, StringComparison.InvariantCultureIgnoreCase))
                {
                    sb.AppendFormat(PagingConstants.Execute.QueryItems.QuerySourceLikeCategoryTemplate, operand, WorkspaceSearchConditionKeys.Category);
                }
                else if (condition.Key.Equals(WorkspaceSearchConditionKeys.Author, StringComparison.InvariantCultureIgnoreCase))
                {
                    sb.AppendFormat(PagingConstants.Execute.QueryItems.QuerySourceLikeAuthorTemplate, operand, WorkspaceSearchConditionKeys.Author);
                }
                else if (condition.Key.Equals(WorkspaceSearchConditionKeys.FolderId, StringComparison.InvariantCultureIgnoreCase))
                {
                    sb.AppendFormat(PagingConstants.Execute.QueryItems.QuerySourceLikeFolderIdTemplate, operand, WorkspaceSearchConditionKeys.FolderId);
                }
                else if (condition.Key.Equals(WorkspaceSearchConditionKeys.FolderName, StringComparison.InvariantCultureIgnoreCase))
                {
                    sb.AppendFormat(PagingConstants.Execute.QueryItems.QuerySourceLikeFolderNameTemplate, operand, WorkspaceSearchConditionKeys.FolderName);
                }
                else if (condition.Key.Equals(WorkspaceSearchConditionKeys.Description, StringComparison.InvariantCultureIgnoreCase))
                {
                    sb.AppendFormat(PagingConstants.Execute.QueryItems.QuerySourceLikeDescriptionTemplate, operand, WorkspaceSearchConditionKeys.Description);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Sorting is delegated entirely; an empty or null SortOrders list is handled by
        /// QuerySourceOrderingBuilder.
        /// </summary>
        protected override string BuildOrderByQuery()
        {
            var orders = pageRequest.SortOrders;

            return QuerySourceOrderingBuilder.BuildOrder(orders);
        }
    }

    /// <summary>
    /// Lists relationships between query sources; the select list is partly produced by
    /// RelationshipCommandBuilder from the request.
    /// </summary>
    public class MySQLRelationshipPagingBuilder : MySQLPagingBuilderBase
    {
        protected override string SelectItems
        {
            get
            {
                // The generated relationship clause is placed directly before t.IsDisabled and no
                // comma is added between them here, so the clause text decides how the two join.
                return $@"{RelationshipCommandBuilder.BuildRelationshipClause(pageRequest)}
                            t.IsDisabled, Count(*) OVER() AS Total";
            }
        }

        /// <summary>
        /// The same pattern as the query source builder, but the column names are written inline.
        /// The lQSDetail and rQSDetail aliases must exist in the FROM part this clause is attached
        /// to.
        /// </summary>
        protected override string BuildWhereQuery()
        {
            List<SearchCriteria> Criteria = pageRequest.Criteria;
            if (Criteria == null)
            {
                return string.Empty;
            }
            var sb = new StringBuilder();
            foreach (var condition in Criteria)
            {
                string operand = condition.Operation == LogicalOperation.And ? LogicOperand.And : LogicOperand.Or;

                if (condition.Key.Equals(WorkspaceSearchConditionKeys.Name, StringComparison.InvariantCultureIgnoreCase))
                {
                    sb.AppendLine("AND (");
                    // All four alternatives share the single @Name parameter. The fragment reads
                    // "AND (lQSDetail.QuerySourceAlias <like> @Name OR rQSDetail… OR t.Description
                    // … OR t.Author <like> @Name )", and only the last alternative has no trailing
                    // OR.
                    sb.AppendFormat("lQSDetail.QuerySourceAlias {0} @" + WorkspaceSearchConditionKeys.Name + " OR ", QueryNormalizeOperators.LikeText);
                    sb.AppendFormat("rQSDetail.QuerySourceAlias {0} @" + WorkspaceSearchConditionKeys.Name + " OR ", QueryNormalizeOperators.LikeText);
                    sb.AppendFormat("t.Description {0} @" + WorkspaceSearchConditionKeys.Name + " OR ", QueryNormalizeOperators.LikeText);
                    sb.AppendFormat("t.Author {0} @" + WorkspaceSearchConditionKeys.Name + " ", QueryNormalizeOperators.LikeText);
                    sb.AppendLine(")");
                }
                else if (condition.Key.Equals(WorkspaceSearchConditionKeys.OwnerId, StringComparison.InvariantCultureIgnoreCase))
                {
                    // OwnerId and FolderId use exact equality, while Author and FolderName use the
                    // LIKE operator.
                    sb.AppendFormat("{0} t.OwnerId = @{1}", operand, WorkspaceSearchConditionKeys.OwnerId);
                }
                else if (condition.Key.Equals(WorkspaceSearchConditionKeys.Author, StringComparison.InvariantCultureIgnoreCase))
                {
                    sb.AppendFormat("{0} t.Author " + QueryNormalizeOperators.LikeText + " @{1}", operand, WorkspaceSearchConditionKeys.Author);
                }
                else if (condition.Key.Equals(WorkspaceSearchConditionKeys.FolderId, StringComparison.InvariantCultureIgnoreCase))
                {
                    sb.AppendFormat("{0} t.FolderId = @{1}", operand, WorkspaceSearchConditionKeys.FolderId);
                }
                else if (condition.Key.Equals(WorkspaceSearchConditionKeys.FolderName, StringComparison.InvariantCultureIgnoreCase))
                {
                    sb.AppendFormat("{0} t.FolderName " + QueryNormalizeOperators.LikeText + " @{1}", operand, WorkspaceSearchConditionKeys.FolderName);
                }
            }

            return sb.ToString();
        }

        protected override string BuildOrderByQuery()
        {
            var orders = pageRequest.SortOrders;

            return RelationshipCommandBuilder.BuildOrder(orders);
        }
    }

    /// <summary>
    /// Lists report definitions. RptId is exposed as QuerySourceId in the select list.
    /// </summary>
    public class MySQLReportDefinitionPagingBuilder : MySQLPagingBuilderBase
    {
        protected override string SelectItems
        {
            get
            {
                return @"t.Id, t.Name, t.Alias, t.Author, t.CreatedDate, t.ModifiedDate, t.ModifiedUser, t.ReportType, t.RptId QuerySourceId,
                        t.QuerySourceName, t.RequiredParameters, t.IsHidden, t.IsDisabled, t.Category, t.Description, Count(*) OVER() AS Total";
            }
        }

        /// <summary>
        /// Date and owner keys always start with AND, whatever the criterion's operation. CopyOf,
        /// Author and FolderName use the operand. Any other key is ignored.
        /// </summary>
        protected override string BuildWhereQuery()
        {
            List<SearchCriteria> Criteria = pageRequest.Criteria;
            if (Criteria == null)
            {
                return string.Empty;
            }

            var sb = new StringBuilder();
            foreach (var condition in Criteria)
            {
                string operand = condition.Operation == LogicalOperation.And ? LogicOperand.And : LogicOperand.Or;
                // The date keys filter only when the value parses as a date; OwnerId always
                // filters. A date value such as "abc" adds nothing, and continue skips the key
                // checks below.
                if (condition.Key.Equals(ReportSearchConditionKeys.CreatedDate, StringComparison.InvariantCultureIgnoreCase) ||
                    condition.Key.Equals(ReportSearchConditionKeys.ModifiedDate, StringComparison.InvariantCultureIgnoreCase) ||
                    condition.Key.Equals(ReportSearchConditionKeys.ModifiedUser, StringComparison.InvariantCultureIgnoreCase) ||
                    condition.Key.Equals(ReportSearchConditionKeys.OwnerId, StringComparison.InvariantCultureIgnoreCase))
                {
                    // dtdate is used only as the out target; the parsed value is discarded and the
                    // raw string is still what gets bound to the parameter.
                    DateTime dtdate;
                    if (DateTime.TryParse(condition.Value, out dtdate) ||
                        condition.Key.Equals(ReportSearchConditionKeys.OwnerId, StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (condition.Key.Equals(ReportSearchConditionKeys.CreatedDate, StringComparison.InvariantCultureIgnoreCase))
                        {
                            // The key as the request spelled it names both the backtick-quoted
                            // column and the parameter. For example, "CreatedDate" with
                            // "2020-01-31" yields "AND DATE(t.`CreatedDate`) = @CreatedDate ".
                            // DATE() drops the time part, so a whole day matches.
                            sb.AppendFormat("AND DATE(t.`{0}`) = @{0} ", condition.Key);
                        }
                        else if (condition.Key.Equals(ReportSearchConditionKeys.ModifiedDate, StringComparison.InvariantCultureIgnoreCase))
                        {
                            sb.AppendFormat("AND DATE(t.`{0}`) = @{0} ", condition.Key);
                        }
                        else if (condition.Key.Equals(ReportSearchConditionKeys.ModifiedUser, StringComparison.InvariantCultureIgnoreCase))
                        {
                            sb.AppendFormat("AND DATE(t.`{0}`) = @{0} ", condition.Key);
                        }
                        else
                        {
                            // Only OwnerId reaches this branch, because the outer test admits just
                            // four keys and three of them are handled above.
                            sb.AppendFormat("AND t.`{0}` = @{0} ", condition.Key);
                        }
                    }
                    continue;
                }
                // CopyOf is an exact match joined by the criterion's operand; Author and
                // FolderName below use LIKE.
                if (condition.Key.Equals(ReportSearchConditionKeys.CopyOf, StringComparison.InvariantCultureIgnoreCase))
                {
                    sb.AppendFormat("{0} t.`{1}` = @{1}", operand, condition.Key);
                }
                else if (condition.Key.Equals(ReportSearchConditionKeys.Author, StringComparison.InvariantCultureIgnoreCase))
                {
                    sb.AppendFormat("{0} t.`{1}` " + QueryNormalizeOperators.LikeText + " @{1}", operand, condition.Key);
                }
                else if (condition.Key.Equals(ReportSearchConditionKeys.FolderName, StringComparison.InvariantCultureIgnoreCase))
                {
                    sb.AppendFormat("{0} t.`{1}` " + QueryNormalizeOperators.LikeText + " @{1}", operand, condition.Key);
                }
            }

            return sb.ToString();
        }

        protected override string BuildOrderByQuery()
        {
            var orders = pageRequest.SortOrders;

            return ReportDefinitionOrderingBuilder.BuildOrder(orders);
        }
    }

    /// <summary>
    /// Lists report execution history. SubgroupParent is exposed as Subgroup.
    /// </summary>
    public class MySQLReportHistoryPagingBuilder : MySQLPagingBuilderBase
    {
        protected override string SelectItems
        {
            get
            {
                return @"t.ReportName, t.ReportType, t.ExecuteDate, t.ExecuteBy, t.ReportExecuteStatus, t.ExportType, t.Details, t.FullPathExport, t.ParametersList, t.ExecuteId, Count(*) OVER() AS Total, t.ExecuteTime, t.QuerySourceName, t.SubgroupParent Subgroup, t.ExecutionGroups, t.QueryPreviewLog";
            }
        }

        /// <summary>
        /// Report history criteria are built from the key itself. Besides Name, any key made only
        /// of letters, digits and underscores becomes a column filter.
        /// </summary>
        protected override string BuildWhereQuery()
        {
            List<SearchCriteria> Criteria = pageRequest.Criteria;
            if (Criteria == null)
            {
                return string.Empty;
            }

            var sb = new StringBuilder();
            foreach (var condition in Criteria)
            {
                string operand = condition.Operation == LogicalOperation.And ? LogicOperand.And : LogicOperand.Or;
                // Name searches ExecuteBy, ExecuteName, Details and ReportName against the one
                // @Name parameter inside an AND group.
                if (condition.Key.Equals(WorkspaceSearchConditionKeys.Name, StringComparison.InvariantCultureIgnoreCase))
                {
                    sb.AppendLine("AND (");
                    sb.AppendFormat("t.{0} {1} @" + WorkspaceSearchConditionKeys.Name + " OR ", WorkspaceSearchConditionKeys.ExecuteBy, QueryNormalizeOperators.LikeText);
                    sb.AppendFormat("t.{0} {1} @" + WorkspaceSearchConditionKeys.Name + " OR ", "ExecuteName", QueryNormalizeOperators.LikeText);
                    sb.AppendFormat("t.{0} {1} @" + WorkspaceSearchConditionKeys.Name + " OR ", WorkspaceSearchConditionKeys.Details, QueryNormalizeOperators.LikeText);
                    sb.AppendFormat("t.{0} {1} @" + WorkspaceSearchConditionKeys.Name + " ", "ReportName", QueryNormalizeOperators.LikeText);
                    sb.AppendLine(")");
                }
                else if (condition.Key.Equals(WorkspaceSearchConditionKeys.Details, StringComparison.InvariantCultureIgnoreCase))
                {
                    sb.AppendFormat("{0} t.{1} " + QueryNormalizeOperators.LikeText + " @{1}", operand, condition.Key);
                }
                else if (condition.Key.Equals(WorkspaceSearchConditionKeys.ExecuteBy, StringComparison.InvariantCultureIgnoreCase))
                {
                    sb.AppendFormat("{0} t.{1} " + QueryNormalizeOperators.LikeText + " @{1}", operand, condition.Key);
                }
                else if (Regex.IsMatch(condition.Key, "^[A-Za-z0-9_]+$"))
                {
                    sb.AppendFormat("{0} t.{1} " + QueryNormalizeOperators.LikeText + " @{1}", operand, condition.Key);
                }
            }

            return sb.ToString();
        }

        protected override string BuildOrderByQuery()
        {
            var orders = pageRequest.SortOrders;

            return ReportHistoryOrderingBuilder.BuildOrder(orders);
        }
    }

    /// <summary>
    /// Lists import history. ServerType is returned as a constant null column.
    /// </summary>
    public class MySQLImportHistoryPagingBuilder : MySQLPagingBuilderBase
    {
        protected override string SelectItems
        {
            get
            {
                return @"t.Id, t.ServerName, null ServerType, t.ImportType, t.ImportDate, t.Action,t.ImportStatus,t.ImportBy, t.Detail, t.P1, t.P2, t.P3, t.P4, t.P5, t.P6, t.P7, Count(*) OVER() AS Total";
            }
        }

        /// <summary>
        /// Import history ignores every search criterion; only paging and sorting apply.
        /// </summary>
        protected override string BuildWhereQuery()
        {
            return string.Empty;
        }

        protected override string BuildOrderByQuery()
        {
            var orders = pageRequest.SortOrders;

            return ImportHistoryOrderingBuilder.BuildOrder(orders);
        }
    }

    /// <summary>
    /// Lists reports. Its select list differs from the report definition builder only by the
    /// fragment ReportCommandBuilder inserts before t.RptId.
    /// </summary>
    public class MySQLReportPagingBuilder : MySQLPagingBuilderBase
    {
        protected override string SelectItems
        {
            get
            {
                // BuildSelectedQuerySourceIds is read each time SelectItems is read, so its output
                // depends on the current pageRequest and must end with whatever separator t.RptId
                // needs.
                return $@"t.Id, t.Name, t.Alias, t.Author, t.CreatedDate, t.ModifiedDate, t.ModifiedUser, t.ReportType, {ReportCommandBuilder.BuildSelectedQuerySourceIds(pageRequest)} t.RptId QuerySourceId,
                        t.QuerySourceName, t.RequiredParameters, t.IsHidden, t.IsDisabled, t.Category, t.Description, Count(*) OVER() AS Total";
            }
        }

        protected override string BuildWhereQuery()
        {
            List<SearchCriteria> Criteria = pageRequest.Criteria;
            if (Criteria == null)
            {
                return string.Empty;
            }
            var sb = new StringBuilder();
            foreach (var condition in Criteria)
            {
                string operand = condition.Operation == LogicalOperation.And ? LogicOperand.And : LogicOperand.Or;
                // The Name group ORs across the report templates. As in the other builders, it
                // always opens with AND, whatever the criterion's operation.
                if (condition.Key.Equals(WorkspaceSearchConditionKeys.Name, StringComparison.InvariantCultureIgnoreCase))
                {
                    sb.AppendLine("AND (");
                    sb.AppendFormat(PagingConstants.Execute.QueryItems.ReportLikeNameTemplate, QueryNormalizeOperators.LikeText);
                    sb.AppendFormat(PagingConstants.Execute.QueryItems.ReportLikeAliasTemplate, QueryNormalizeOperators.LikeText);
                    sb.AppendFormat(PagingConstants.Execute.QueryItems.ReportLikeQuerySourceNameTemplate, QueryNormalizeOperators.LikeText);
                    sb.AppendFormat(PagingConstants.Execute.QueryItems.ReportLikeAuthorTemplate, QueryNormalizeOperators.LikeText);
                    sb.AppendFormat(PagingConstants.Execute.QueryItems.ReportLikeCategoryTemplate, QueryNormalizeOperators.LikeText);
                    sb.AppendLine(")");
                }
                else if (condition.Key.Equals(WorkspaceSearchConditionKeys.TypeName, StringComparison.InvariantCultureIgnoreCase))
                {
                    sb.AppendFormat("{0} t.{1} " + QueryNormalizeOperators.LikeText + " @{1}", operand, WorkspaceSearchConditionKeys.TypeName);
                }
                else if (condition.Key.Equals(WorkspaceSearchConditionKeys.OwnerId, StringComparison.InvariantCultureIgnoreCase))
                {
                    // OwnerId is quoted with backticks while the other single keys are not; both
                    // forms produce the same column reference in MySQL.
                    sb.AppendFormat("{0} t.`{1}` = @{1}", operand, WorkspaceSearchConditionKeys.OwnerId);
                }
                else if (condition.Key.Equals(WorkspaceSearchConditionKeys.QuerySourceId, StringComparison.InvariantCultureIgnoreCase))
                {
                    sb.AppendFormat("{0} t.{1} = @{1}", operand, WorkspaceSearchConditionKeys.QuerySourceId);
                }
                else if (condition.Key.Equals(WorkspaceSearchConditionKeys.Author, StringComparison.InvariantCultureIgnoreCase))
                {
                    sb.AppendFormat("{0} t.{1} " + QueryNormalizeOperators.LikeText + " @{1}", operand, WorkspaceSearchConditionKeys.Author);
                }
                else if (condition.Key.Equals(WorkspaceSearchConditionKeys.FolderName, StringComparison.InvariantCultureIgnoreCase))
                {
                    sb.AppendFormat("{0} t.{1} " + QueryNormalizeOperators.LikeText + " @{1}", operand, WorkspaceSearchConditionKeys.FolderName);
                }
            }
            return sb.ToString();
        }

        protected override string BuildOrderByQuery()
        {
            var orders = pageRequest.SortOrders;

            return ReportCommandBuilder.BuildOrder(orders);
        }
    }

    /// <summary>
    /// Lists system schedules. The where clause refers to aliases s, sro and ue, which the FROM
    /// part it is attached to must define.
    /// </summary>
    public class MySQLSystemSchedulingPagingBuilder : MySQLPagingBuilderBase
    {
        protected override string SelectItems
        {
            get
            {
                return @"t.Id, t.Name, t.Description, t.Shared, t.UserSelectable, t.CreateById, t.CreateByName, 
                        t.CreateById, t.CreateByName, t.IsEnable, t.SchedulingType, t.StartDate, t.`StopType`, 
                        t.OccurrencesStop, t.DateEnd, t.`Status`, t.ExecuteCount, t.LastExecutionTime, t.NextExecutionTime, t.Category, 
                        t.ReportSettingParameters, Count(*) OVER() AS Total";
            }
        }

        /// <summary>
        /// No operand is computed here: every fragment starts with AND. Keys not matched by name
        /// fall through to the identifier pattern at the end.
        /// </summary>
        protected override string BuildWhereQuery()
        {
            List<SearchCriteria> Criteria = pageRequest.Criteria;
            if (Criteria == null)
            {
                return string.Empty;
            }

            var sb = new StringBuilder();
            foreach (var condition in Criteria)
            {
                if (condition.Key.Equals(WorkspaceSearchConditionKeys.Id, StringComparison.InvariantCultureIgnoreCase))
                {
                    sb.AppendFormat("AND s.`{0}` = @{0} ", WorkspaceSearchConditionKeys.Id);
                }
                else if (condition.Key.Equals(SystemSchedulingSearchConditionKeys.ReceiverIds, StringComparison.InvariantCultureIgnoreCase))
                {
                    // The value holds comma-separated receiver ids. Empty entries are removed, so
                    // "5,,7" gives two values, and an all-comma value adds no filter.
                    string value = condition.Value;
                    string[] values = value.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                    if (values.Count() > 0)
                    {
                        var receiverIds = string.Empty;
                        for (int index = 0; index < values.Count(); index++)
                        {
                            // Each id gets its own parameter, named by the key plus its index, for
                            // example @ReceiverIds0 and @ReceiverIds1. The caller must bind one
                            // value per index, in the same order as the split.
                            receiverIds += string.Format(@" ue.ReceiverIds LIKE CONCAT('%', @{0}{1} , '%') OR", condition.Key, index);
                        }

                        receiverIds = receiverIds.Trim();
                        // After Trim the string ends in " OR", and removing the last three
                        // characters drops it. For "5,7" the result is "AND (sro.ReceiverId = '0'
                        // OR (… @ReceiverIds0 … OR … @ReceiverIds1 …))", so rows with receiver '0'
                        // match regardless of the ids.
                        sb.AppendFormat(@" AND (sro.ReceiverId = '0' OR ({0})) ", receiverIds.Remove((receiverIds.Length - 3)));
                    }
                }
                else if (condition.Key.Equals(SystemSchedulingSearchConditionKeys.ExcludeIds, StringComparison.InvariantCultureIgnoreCase) ||
                         condition.Key.Equals(SystemSchedulingSearchConditionKeys.Shared, StringComparison.InvariantCultureIgnoreCase))
                {
                    // A blank value or "ALL" in any letter case means no filter for ExcludeIds and
                    // Shared.
                    if (!string.IsNullOrWhiteSpace(condition.Value) && !condition.Value.Equals("ALL", StringComparison.InvariantCultureIgnoreCase))
                    {
                        sb.AppendFormat("AND s.`{0}` = @{0} ", condition.Key);
                    }
                }
                else if (condition.Key.Equals(SystemSchedulingSearchConditionKeys.ModifiedDate, StringComparison.InvariantCultureIgnoreCase) ||
                         condition.Key.Equals(SystemSchedulingSearchConditionKeys.StartDate, StringComparison.InvariantCultureIgnoreCase) ||
                         condition.Key.Equals(SystemSchedulingSearchConditionKeys.EndDate, StringComparison.InvariantCultureIgnoreCase) ||
                         condition.Key.Equals(SystemSchedulingSearchConditionKeys.LastExecutionTime, StringComparison.InvariantCultureIgnoreCase))
                {
                    DateTime dtdate;
                    // A date key whose value does not parse adds nothing. A parsed value compares
                    // against the calendar date of the s column, with the raw string bound as the
                    // parameter.
                    if (DateTime.TryParse(condition.Value, out dtdate))
                    {
                        if (condition.Key.Equals(SystemSchedulingSearchConditionKeys.ModifiedDate, StringComparison.InvariantCultureIgnoreCase))
                        {
                            sb.AppendFormat("AND DATE(s.`{0}`) = @{0} ", condition.Key);
                        }
                        else if (condition.Key.Equals(SystemSchedulingSearchConditionKeys.EndDate, StringComparison.InvariantCultureIgnoreCase))
                        {
                            sb.AppendFormat("AND DATE(s.`{0}`) = @{0} ", condition.Key);
                        }
                        else if (condition.Key.Equals(SystemSchedulingSearchConditionKeys.StartDate, StringComparison.InvariantCultureIgnoreCase))
                        {
                            sb.AppendFormat("AND DATE(s.`{0}`) = @{0} ", condition.Key);
                        }
                        else if (condition.Key.Equals(SystemSchedulingSearchConditionKeys.LastExecutionTime, StringComparison.InvariantCultureIgnoreCase))
                        {
                            sb.AppendFormat("AND DATE(s.`{0}`) = @{0} ", condition.Key);
                        }
                    }
                }
                else if (condition.Key.Equals(SystemSchedulingSearchConditionKeys.Categories, StringComparison.InvariantCultureIgnoreCase))
                {
                    // The group opened here is closed by the "))" appended after the optional
                    // category list, so both parentheses are written even when the value splits
                    // into no entries.
                    sb.AppendFormat(@" AND (t.CreateById OR ({0}", condition.Key);
                    string value = condition.Value;
                    string[] values = value.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                    if (values.Count() > 0)
                    {
                        var categories = string.Empty;
                        for (int index = 0; index < values.Count(); index++)
                        {
                            // Categories follow the same per-index scheme as ReceiverIds, with
                            // parameters named @Categories0, @Categories1 and so on, each matched
                            // as a substring of ue.Category.
                            categories += string.Format(@" ue.Category like CONCAT('%', @{0}{1} , '%') OR", condition.Key, index);
                        }

                        categories = categories.Trim();
                        sb.AppendFormat(@" AND ({0}) ", categories.Remove(categories.Length - 3));
                    }
                    sb.AppendLine(@")) ");
                }
                else if (condition.Key.Equals(SystemSchedulingSearchConditionKeys.Name, StringComparison.InvariantCultureIgnoreCase))
                {
                    // The Name key filters on s.UserSelectable and binds its value under @Name.
                    sb.AppendFormat("AND s.UserSelectable = @{0} ", condition.Key);
                }
                else if (Regex.IsMatch(condition.Key, "^[A-Za-z0-9_]+$"))
                {
                    sb.AppendFormat("AND t.`{0}` = @{0} ", condition.Key);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Sort handling is delegated to SystemSchedulingOrderingBuilder.
        /// </summary>
        protected override string BuildOrderByQuery()
        {
            var orders = pageRequest.SortOrders;

            return SystemSchedulingOrderingBuilder.BuildOrder(orders);
        }
    }
}
