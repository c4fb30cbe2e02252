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
