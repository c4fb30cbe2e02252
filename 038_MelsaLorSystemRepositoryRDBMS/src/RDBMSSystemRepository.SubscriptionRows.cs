/*
 * Turns loosely typed database rows into typed subscription models, reading each row's columns
 * through dynamic member access. One pass over the input builds a single model per row and adds it
 * to a fresh list in input order. Each row must expose every column name read below, or the
 * conversion fails at run time.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Logging;
using MelsaLor.RDBMS;
using MelsaLor.Resource;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        /// <summary>
        /// Returns a new list with one model per input row; an empty input list yields an empty
        /// result list rather than null.
        /// </summary>
        private List<Framework.Models.DBStructure.Subscription> BuildSubscriptionResult(List<object> subscriptions)
        {
            var result = new List<Framework.Models.DBStructure.Subscription>();

            // Declaring the loop variable dynamic defers member lookup to run time, so any row
            // object exposing these column names can be read.
            foreach (dynamic row in subscriptions)
            {
                // Optional identifiers, EndDate and Version are converted only when present, so a
                // null column stays null instead of reaching Guid.Parse or Convert. Id has no such
                // check, so a null or malformed Id throws. ExportFileType falls back to
                // ExportAttachmentType when its own column is null.
                var subscription = new Framework.Models.DBStructure.Subscription
                {
                    Id = System.Guid.Parse(row.Id.ToString()),
                    ReportId = row.ReportId != null ? (System.Guid?)System.Guid.Parse(row.ReportId.ToString()) : null,
                    DashboardId = row.DashboardId != null ? (System.Guid?)System.Guid.Parse(row.DashboardId.ToString()) : null,
                    Type = row.Type,
                    Name = row.Name,
                    Schedule = row.Schedule,
                    StartDate = row.StartDate,
                    StartTime = row.StartTime,
                    EndDate = row.EndDate != null ? (System.DateTime?)row.EndDate : null,
                    TimeZoneName = row.TimeZoneName,
                    TimeZoneValue = row.TimeZoneValue,
                    RecurrencePattern = (Framework.Constants.SubscriptionRecurrentPattern)row.RecurrencePattern,
                    RecurrencePatternValue = row.RecurrencePatternValue,
                    RecurrenceType = (Framework.Constants.SubscriptionRecurrentType)row.RecurrenceType,
                    Occurrence = System.Convert.ToInt32(row.Occurrence),
                    IsEndless = System.Convert.ToBoolean(row.IsEndless),
                    DeliveryType = row.DeliveryType,
                    DeliveryMethod = row.DeliveryMethod,
                    ExportAttachmentType = row.ExportAttachmentType,
                    ExportFileType = row.ExportFileType ?? row.ExportAttachmentType,
                    EmailBody = row.EmailBody,
                    EmailSubject = row.EmailSubject,
                    FilterValueSelection = row.FilterValueSelection,
                    Recipients = row.Recipients,
                    LastSuccessfulRun = row.LastSuccessfulRun,
                    NextScheduledRun = row.NextScheduledRun,
                    IsSubscription = System.Convert.ToBoolean(row.IsSubscription),
                    ReportingType = row.ReportingType,
                    ReportDashboardName = row.ReportDashboardName,
                    Created = row.Created,
                    CreatedBy = row.CreatedBy,
                    CreatedById = row.CreatedById != null ? (System.Guid?)System.Guid.Parse(row.CreatedById.ToString()) : null,
                    Modified = row.Modified,
                    ModifiedBy = row.ModifiedBy,
                    Version = row.Version != null ? (int?)System.Convert.ToInt32(row.Version) : null
                };

                result.Add(subscription);
            }

            // Result order matches the order of the rows passed in.
            return result;
        }

    }
}
