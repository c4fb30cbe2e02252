using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.SearchCriterias;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Command text of the report and dashboard categories (the category procedures of the schema) of the subscription job's schedule statuses and of report/dashboard upkeep (part content, a renamed user's names, copies found by source id), written from their callers' Dapper parameters.
    /// </summary>
    public abstract partial class QueryCommandBase
    {

        #region Category procedures and updates

        /// <summary>
        /// The procedure (PostgreSQL function) of the schema that returns the category tree of one type and tenant.
        /// </summary>
        public virtual string GetReportCategoryStructure(string name)
        {
            return "GetReportCategoryStructure";
        }

        /// <summary>
        /// The procedure that returns the categories whose name holds @Name, with their parents and sub-categories.
        /// </summary>
        public virtual string FilterReportCategoryStructure(string name)
        {
            return "FilterReportCategoryStructure";
        }

        public virtual string GetReportCategoryByNameAndParent
        {
            get { return "GetReportCategoryByNameAndParent"; }
        }

        public virtual string GetAllActiveSubscriptions
        {
            get { return "GetAllActiveSubscriptions"; }
        }

        public virtual string GetAllExpiredSubscriptions
        {
            get { return "GetAllExpiredSubscriptions"; }
        }

        public virtual string UpdateReportCategory
        {
            get
            {
                return string.Format("UPDATE {0} SET {1} = {2}, {3} = {4}, {5} = {6}, {7} = {8} WHERE {9} = {10}", T("TelteraReportCategory"),
                    Q("Name"), FormatParam("Name"), Q("ParentId"), FormatParam("ParentId"), Q("Modified"), FormatParam("Modified"), Q("ModifiedBy"), FormatParam("ModifiedBy"), Q("Id"), FormatParam("Id"));
            }
        }

        /// <summary>
        /// Runs once per category; its sub-categories go with it.
        /// </summary>
        public virtual string DeleteReportCategory
        {
            get { return string.Format("DELETE FROM {0} WHERE {1} = {2} OR {3} = {2}", T("TelteraReportCategory"), Q("Id"), FormatParam("Id"), Q("ParentId")); }
        }

        public virtual string GetReportCategoryByParent
        {
            get { return string.Format("{0} WHERE {1} = {2} ORDER BY {3}", GenerateSelectAllQuery<Category>(), Q("ParentId"), FormatParam("ParentId"), Q("Name")); }
        }

        public virtual string ResetAllSubscriptionScheduleStatuses
        {
            get { return string.Format("UPDATE {0} SET {1} = {2}", T("TelteraSubscription"), Q("IsScheduled"), BooleanLiteral(false)); }
        }

        public virtual string UpdateSubscriptionScheduleStatuses
        {
            get { return string.Format("UPDATE {0} SET {1} = {2} WHERE {3} = {4}", T("TelteraSubscription"), Q("IsScheduled"), FormatParam("IsScheduled"), Q("Id"), FormatParam("Id")); }
        }

        public virtual string UpdateSubscriptionRunSchedule
        {
            get
            {
                return string.Format("UPDATE {0} SET {1} = {2}, {3} = {4}, {5} = {6} WHERE {7} = {8}", T("TelteraSubscription"),
                    Q("LastSuccessfulRun"), FormatParam("LastSuccessfulRun"), Q("NextScheduledRun"), FormatParam("NextScheduledRun"), Q("NextScheduledRunDate"), FormatParam("NextScheduledRunDate"), Q("Id"), FormatParam("Id"));
            }
        }

        #endregion

        #region Report and dashboard maintenance

        public virtual string UpdateReportPartDefinitionContent
        {
            get { return string.Format("UPDATE {0} SET {1} = {2} WHERE {3} = {4}", T("TelteraReportPart"), Q("Content"), FormatParam("Content"), Q("Id"), FormatParam("Id")); }
        }

        /// <summary>
        /// Reports with a data source from the connection.
        /// </summary>
        public virtual string GetReportIdsByConnectionId
        {
            get
            {
                return string.Format("SELECT DISTINCT d.{0} FROM {1} d INNER JOIN {2} s ON s.{3} = d.{4} WHERE s.{5} = {6}",
                    Q("ReportId"), T("TelteraReportDataSource"), T("TelteraQuerySource"), Q("Id"), Q("QuerySourceId"), Q("ConnectionId"), FormatParam("ConnectionId"));
            }
        }

        /// <summary>
        /// A renamed user's full name in the owner, creator and modifier names of the rows that refer to the user.
        /// </summary>
        private string UpdateUserNames(string table)
        {
            var columns = new[] { new[] { "Owner", "OwnerId" }, new[] { "CreatedBy", "CreatedById" }, new[] { "ModifiedBy", "ModifiedById" } };
            return string.Format("UPDATE {0} SET {1} WHERE {2}", T(table),
                string.Join(", ", columns.Select(c => string.Format("{0} = CASE WHEN {1} = {2} THEN {3} ELSE {0} END", Q(c[0]), Q(c[1]), FormatParam("id"), FormatParam("fullname")))),
                string.Join(" OR ", columns.Select(c => string.Format("{0} = {1}", Q(c[1]), FormatParam("id")))));
        }

        public virtual string UpdateReportWhenUpdateUser
        {
            get { return UpdateUserNames("TelteraReport"); }
        }

        public virtual string UpdateDashBoardWhenUpdateUser
        {
            get { return UpdateUserNames("TelteraDashboard"); }
        }

        public virtual string UpdateSubscriptionWhenUpdateUser
        {
            get { return string.Format("UPDATE {0} SET {1} = {2} WHERE {3} = {4}", T("TelteraSubscription"), Q("CreatedBy"), FormatParam("fullname"), Q("CreatedById"), FormatParam("id")); }
        }

        /// <summary>
        /// The report copied from the source report into the same tenant.
        /// </summary>
        public virtual string CheckReportExistBySourceId
        {
            get { return string.Format("SELECT * FROM {0} WHERE {1} = {2} AND {3}", T("TelteraReport"), Q("SourceId"), FormatParam("SourceId"), NullableEquals(Q("TenantId"), "TenantId")); }
        }

        public virtual string CheckDashboardExistBySourceId
        {
            get { return string.Format("SELECT * FROM {0} WHERE {1} = {2} AND {3}", T("TelteraDashboard"), Q("SourceId"), FormatParam("SourceId"), NullableEquals(Q("TenantId"), "TenantId")); }
        }

        #endregion
    }
}
