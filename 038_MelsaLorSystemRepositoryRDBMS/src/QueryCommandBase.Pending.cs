// Members of IQueryCommand whose command text is still to be worked out from their callers in RDBMSSystemRepository (issue 13, in progress).
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.SearchCriterias;
using System;
using System.Collections.Generic;
using System.Data;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class QueryCommandBase
    {

























































        public virtual string GetQuerySourceOfVisibleConnection(QuerySourcePagedRequest pageRequest)
        {
            throw new NotSupportedException("QueryCommandBase.GetQuerySourceOfVisibleConnection: its command text is not written yet");
        }
















        public virtual string GetTotalQuerySourcesQuery(QuerySourcePagedRequest pageRequest)
        {
            throw new NotSupportedException("QueryCommandBase.GetTotalQuerySourcesQuery: its command text is not written yet");
        }

        public virtual string GetReportDataSourceCategories()
        {
            throw new NotSupportedException("QueryCommandBase.GetReportDataSourceCategories: its command text is not written yet");
        }
























        public virtual string GetRelationships(RelationshipPagedRequest pageRequest)
        {
            throw new NotSupportedException("QueryCommandBase.GetRelationships: its command text is not written yet");
        }

        public virtual string GetTotalRelationships(RelationshipPagedRequest pageRequest)
        {
            throw new NotSupportedException("QueryCommandBase.GetTotalRelationships: its command text is not written yet");
        }



















        public virtual string GetSelectedReportDataSource(ReportSelectedPagedRequest reportPagedRequest)
        {
            throw new NotSupportedException("QueryCommandBase.GetSelectedReportDataSource: its command text is not written yet");
        }

        public virtual string GetTotalSelectedReportDataSource(ReportSelectedPagedRequest reportPagedRequest)
        {
            throw new NotSupportedException("QueryCommandBase.GetTotalSelectedReportDataSource: its command text is not written yet");
        }

        public virtual string GetTotalReportHistory(ReportHistoryPagedRequest reportHistoryPagedRequest)
        {
            throw new NotSupportedException("QueryCommandBase.GetTotalReportHistory: its command text is not written yet");
        }

        public virtual string GetReportHistory(ReportHistoryPagedRequest reportHistoryPagedRequest)
        {
            throw new NotSupportedException("QueryCommandBase.GetReportHistory: its command text is not written yet");
        }

        public virtual string GetTotalSubscription(SubscriptionPagedRequest subscriptionPagedRequest)
        {
            throw new NotSupportedException("QueryCommandBase.GetTotalSubscription: its command text is not written yet");
        }

        public virtual string GetSubscription(SubscriptionPagedRequest subscriptionPagedRequest)
        {
            throw new NotSupportedException("QueryCommandBase.GetSubscription: its command text is not written yet");
        }

        public virtual string GetTotalReportDefinition(ReportPagedRequest reportPagedRequest)
        {
            throw new NotSupportedException("QueryCommandBase.GetTotalReportDefinition: its command text is not written yet");
        }

        public virtual string GetReportDefinition(ReportPagedRequest reportPagedRequest)
        {
            throw new NotSupportedException("QueryCommandBase.GetReportDefinition: its command text is not written yet");
        }

























































































        public virtual string GetTotalUser(UserPagedRequest userPagedRequest)
        {
            throw new NotSupportedException("QueryCommandBase.GetTotalUser: its command text is not written yet");
        }

        public virtual string GetUsers(UserPagedRequest userPagedRequest)
        {
            throw new NotSupportedException("QueryCommandBase.GetUsers: its command text is not written yet");
        }












































        public virtual string GetTotalSystemScheduling(SystemSchedulingPagedRequest systemSchedulingPagedRequest)
        {
            throw new NotSupportedException("QueryCommandBase.GetTotalSystemScheduling: its command text is not written yet");
        }

        public virtual string GetSystemScheduling(SystemSchedulingPagedRequest systemSchedulingPagedRequest)
        {
            throw new NotSupportedException("QueryCommandBase.GetSystemScheduling: its command text is not written yet");
        }

        public virtual string GetTotalUserDetails(PagedRequest pagedRequest)
        {
            throw new NotSupportedException("QueryCommandBase.GetTotalUserDetails: its command text is not written yet");
        }

        public virtual string GetUserDetails(PagedRequest pagedRequest)
        {
            throw new NotSupportedException("QueryCommandBase.GetUserDetails: its command text is not written yet");
        }

        public virtual string GetTotalImportHistory(PagedRequest pagedRequest)
        {
            throw new NotSupportedException("QueryCommandBase.GetTotalImportHistory: its command text is not written yet");
        }

        public virtual string GetImportHistory(PagedRequest pagedRequest)
        {
            throw new NotSupportedException("QueryCommandBase.GetImportHistory: its command text is not written yet");
        }



























































































































        public virtual DataTable GetQuerySourceFieldTable(List<QuerySourceField> querySourceFields)
        {
            throw new NotSupportedException("QueryCommandBase.GetQuerySourceFieldTable: its command text is not written yet");
        }

        public virtual DataTable GetQuerySourceTable(List<QuerySource> querySources)
        {
            throw new NotSupportedException("QueryCommandBase.GetQuerySourceTable: its command text is not written yet");
        }



























        public virtual string GetDataModelAccessConnectionDetails(Guid? tenantId, bool sortByName, bool visibleOnly)
        {
            throw new NotSupportedException("QueryCommandBase.GetDataModelAccessConnectionDetails: its command text is not written yet");
        }




















        public virtual string Scheduling_Schedule_Insert
        {
            get { throw new NotSupportedException("QueryCommandBase.Scheduling_Schedule_Insert: its command text is not written yet"); }
        }

        public virtual string Scheduling_Schedule_Update
        {
            get { throw new NotSupportedException("QueryCommandBase.Scheduling_Schedule_Update: its command text is not written yet"); }
        }

        public virtual string Scheduling_Schedule_CheckExists(Guid scheduleId)
        {
            throw new NotSupportedException("QueryCommandBase.Scheduling_Schedule_CheckExists: its command text is not written yet");
        }

        public virtual string Scheduling_Schedule_Delete(Guid? scheduleId, Guid? partId, Guid userId)
        {
            throw new NotSupportedException("QueryCommandBase.Scheduling_Schedule_Delete: its command text is not written yet");
        }

        public virtual string Scheduling_ScheduleOptionItem_Insert
        {
            get { throw new NotSupportedException("QueryCommandBase.Scheduling_ScheduleOptionItem_Insert: its command text is not written yet"); }
        }

        public virtual string Scheduling_ScheduleOptionItem_DeleteByScheduleId(Guid scheduleId)
        {
            throw new NotSupportedException("QueryCommandBase.Scheduling_ScheduleOptionItem_DeleteByScheduleId: its command text is not written yet");
        }

        public virtual string Scheduling_ScheduleOptionItem_SelectByScheduleId(Guid scheduleId)
        {
            throw new NotSupportedException("QueryCommandBase.Scheduling_ScheduleOptionItem_SelectByScheduleId: its command text is not written yet");
        }

        public virtual string Scheduling_ValidateScheduleColumns(List<ScheduleColumn> scheduleColumns)
        {
            throw new NotSupportedException("QueryCommandBase.Scheduling_ValidateScheduleColumns: its command text is not written yet");
        }

        public virtual string Scheduling_ValidateScheduleColumnsWithAllUsers(List<ScheduleColumn> scheduleColumns)
        {
            throw new NotSupportedException("QueryCommandBase.Scheduling_ValidateScheduleColumnsWithAllUsers: its command text is not written yet");
        }
    }
}
