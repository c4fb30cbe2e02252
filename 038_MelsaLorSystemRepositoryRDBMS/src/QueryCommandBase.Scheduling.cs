/*
 * Builds SQL text for the schedule table and for the option items that point at schedules through
 * Schedule_ID. Insert, update and select-all are properties whose values come as named parameters.
 * The members that take ids or columns pass those values through Literal instead of using
 * parameters. Scheduling_Schedule_Delete removes option items before their schedules in one
 * two-statement string, and the column clean-up deletes only option items, picked through
 * subqueries on the schedule table.
 */
using MelsaLor.Framework.Models.Scheduling;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class QueryCommandBase
    {
        #region Scheduling

        public virtual string Scheduling_Schedule_Insert
        {
            get
            {
                return string.Format("INSERT INTO {0} ({1}, {2}, {3}, {4}) VALUES ({5}, {6}, {7}, {8})", T("TelteraSchedule"),
                    Q("Id"), Q("UserId"), Q("Report_ID"), Q("ReportPart_ID"),
                    FormatParam("Id"), FormatParam("UserId"), FormatParam("Report_ID"), FormatParam("ReportPart_ID"));
            }
        }

        public virtual string Scheduling_Schedule_Update
        {
            get
            {
                return string.Format("UPDATE {0} SET {1} = {2}, {3} = {4}, {5} = {6} WHERE {7} = {8}", T("TelteraSchedule"),
                    Q("UserId"), FormatParam("UserId"), Q("Report_ID"), FormatParam("Report_ID"), Q("ReportPart_ID"), FormatParam("ReportPart_ID"), Q("Id"), FormatParam("Id"));
            }
        }

        public virtual string Scheduling_Schedule_SelectAll
        {
            get
            {
                return string.Format("SELECT {0}, {1}, {2}, {3} FROM {4}", Q("Id"), Q("UserId"), Q("Report_ID"), Q("ReportPart_ID"), T("TelteraSchedule"));
            }
        }

        public virtual string Scheduling_Schedule_CheckExists(Guid scheduleId)
        {
            // The statement returns a single count, and zero means no schedule has that id.
            return string.Format("SELECT COUNT(*) FROM {0} WHERE {1} = {2}", T("TelteraSchedule"), Q("Id"), Literal(scheduleId));
        }

        /// <summary>
        /// Deletes the user's schedule (the one given, else those of the report part) with its
        /// option items.
        /// </summary>
        public virtual string Scheduling_Schedule_Delete(Guid? scheduleId, Guid? partId, Guid userId)
        {
            // The user condition is always present, so even with both ids null the delete only
            // reaches that user's schedules. When both ids are given, a schedule must match both
            // of them.
            var where = string.Format("{0} = {1}", Q("UserId"), Literal(userId));
            if (scheduleId.HasValue)
            {
                where += string.Format(" AND {0} = {1}", Q("Id"), Literal(scheduleId.Value));
            }
            if (partId.HasValue)
            {
                where += string.Format(" AND {0} = {1}", Q("ReportPart_ID"), Literal(partId.Value));
            }
            // The option items go first, because their subquery finds them through the schedule
            // rows; deleting the schedules first would leave the items behind. Both statements
            // reuse the same where text, so they pick the same schedules.
            return string.Format("DELETE FROM {0} WHERE {1} IN (SELECT {2} FROM {3} WHERE {4});\r\nDELETE FROM {3} WHERE {4};\r\n",
                T("TelteraScheduleOptionItem"), Q("Schedule_ID"), Q("Id"), T("TelteraSchedule"), where);
        }

        public virtual string Scheduling_ScheduleOptionItem_Insert
        {
            get
            {
                return string.Format("INSERT INTO {0} ({1}, {2}, {3}, {4}) VALUES ({5}, {6}, {7}, {8})", T("TelteraScheduleOptionItem"),
                    Q("Id"), Q("Schedule_ID"), Q("Type"), Q("Value"),
                    FormatParam("Id"), FormatParam("Schedule_ID"), FormatParam("Type"), FormatParam("Value"));
            }
        }

        public virtual string Scheduling_ScheduleOptionItem_DeleteByScheduleId(Guid scheduleId)
        {
            return string.Format("DELETE FROM {0} WHERE {1} = {2}", T("TelteraScheduleOptionItem"), Q("Schedule_ID"), Literal(scheduleId));
        }

        public virtual string Scheduling_ScheduleOptionItem_SelectByScheduleId(Guid scheduleId)
        {
            return string.Format("SELECT {0}, {1}, {2}, {3} FROM {4} WHERE {1} = {5}", Q("Id"), Q("Schedule_ID"), Q("Type"), Q("Value"),
                T("TelteraScheduleOptionItem"), Literal(scheduleId));
        }

        /// <summary>
        /// Drops the column options that name a column the report no longer has, from the
        /// schedules of the column's user.
        /// </summary>
        public virtual string Scheduling_ValidateScheduleColumns(List<ScheduleColumn> scheduleColumns)
        {
            return DeleteScheduleColumns(scheduleColumns, true);
        }

        /// <summary>
        /// As Scheduling_ValidateScheduleColumns, from the report's schedules of all users.
        /// </summary>
        public virtual string Scheduling_ValidateScheduleColumnsWithAllUsers(List<ScheduleColumn> scheduleColumns)
        {
            return DeleteScheduleColumns(scheduleColumns, false);
        }

        /// <summary>
        /// Each column becomes one OR branch: items whose Value is the column name and whose
        /// schedule belongs to the column's report. When ofUser is set, the schedule must also
        /// belong to the column's user. For two columns A and B the statement reads Type = column
        /// AND ((Value = A AND ...) OR (Value = B AND ...)).
        /// </summary>
        private string DeleteScheduleColumns(List<ScheduleColumn> scheduleColumns, bool ofUser)
        {
            var conditions = scheduleColumns.Select(c =>
            {
                var schedules = string.Format("{0} = {1}", Q("Report_ID"), Literal(c.Report_ID));
                if (ofUser)
                {
                    // A column with no user must match with IS NULL, because comparing the column
                    // to NULL with = matches no row.
                    schedules += string.Format(" AND {0}", c.UserId.HasValue ? string.Format("{0} = {1}", Q("UserId"), Literal(c.UserId.Value)) : Q("UserId") + " IS NULL");
                }
                return string.Format("({0} = {1} AND {2} IN (SELECT {3} FROM {4} WHERE {5}))", Q("Value"), Literal(c.ColumnName), Q("Schedule_ID"), Q("Id"), T("TelteraSchedule"), schedules);
            }).ToList();
            // An empty list would leave empty parentheses, which is invalid SQL. The false
            // condition keeps the statement valid and makes it delete nothing.
            if (conditions.Count == 0)
            {
                conditions.Add("1 = 0");
            }
            return string.Format("DELETE FROM {0} WHERE {1} = {2} AND ({3})", T("TelteraScheduleOptionItem"), Q("Type"), Literal(ScheduleOptionType.Column), string.Join(" OR ", conditions));
        }

        #endregion
    }
}
