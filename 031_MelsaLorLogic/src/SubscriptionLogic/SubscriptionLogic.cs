/*
 * Validates and normalizes report and dashboard subscriptions, then hands them to the repository
 * for saving. The public entry points share one pipeline: module access, name and delivery checks,
 * start date and time zone resolution, recurrence end settings, DispatchRecurrence, and then
 * filter selection built from the report or from the common filter fields. Each rule that fails
 * throws TelteraModelException holding a single ModelErrors entry, so the first failure ends the
 * call. The update methods also assign ids and creator data and normalize recipients. They remove
 * alert and schedule subscriptions the tenant has no module for, changing the caller's lists in
 * place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Contracts;
using Newtonsoft.Json;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Resource;
using App.Reporting;
using MelsaLor.Utility.Date;

namespace MelsaLor.Logic.SubscriptionLogic
{
    public partial class SubscriptionLogic : BusinessLogicBase, ISubscriptionLogic
    {
        #region constants

        /// <summary>
        /// Compared with DeliveryType. A subscription whose delivery type matches needs no
        /// recipients and may be written to disk instead.
        /// </summary>
        private const string NoRecipientDeliveryType = "NoRecipientDeliveryType";
        /// <summary>
        /// Compared with DeliveryMethod only inside the no-recipient branch. A match makes
        /// validation require a usable disk directory.
        /// </summary>
        private const string DiskDeliveryMethod = "DiskDeliveryMethod";
        /// <summary>
        /// Name of the tenant's advanced setting whose value is the target directory for disk
        /// delivery.
        /// </summary>
        private const string DiskPathSettingName = "DiskPathSettingName";
        /// <summary>
        /// Key into RecurrencePatternSetting. Its flag turns on weekend-to-Monday adjustment for
        /// daily subscriptions with the Days pattern.
        /// </summary>
        private const string PatternSettingKey = "PatternSettingKey";

        #endregion

        #region constructors

        public SubscriptionLogic(IExtensibilityFactory extensibility)
            : base(extensibility)
        {
        }

        #endregion

        #region public methods

        /// <summary>
        /// Returns the same instance it received, changed in place. ValidateReportSubscriptionName
        /// reads ReportId.Value, so ReportId must be set before calling.
        /// </summary>
        public Subscription ValidateReportSubscription(Subscription reportSubscription, ReportDefinition report = null)
        {
            CheckSubscriptionModuleAccess(reportSubscription);
            ValidateReportSubscriptionName(reportSubscription);
            // ValidateTimeZone must come before ValidateRecurrence because it can move StartDate,
            // and ComputeEndDate counts occurrences from StartDate.
            ValidateTimeZone(reportSubscription);
            ValidateRecurrence(reportSubscription);
            DispatchRecurrence(reportSubscription);
            BuildReportFilterSelection(reportSubscription, report);
            return reportSubscription;
        }
        /// <summary>
        /// Follows the same pipeline as the report variant. Here the duplicate-name check is scoped
        /// to DashboardId and skipped when that is null or empty, and the filter selection comes
        /// from the common filter fields.
        /// </summary>
        public Subscription ValidateDashboardSubscription(Subscription dashboardSubscription, List<CommonFilterField> commonFilterFields)
        {
            CheckSubscriptionModuleAccess(dashboardSubscription);
            ValidateSubscriptionName(dashboardSubscription);
            ValidateTimeZone(dashboardSubscription);
            ValidateRecurrence(dashboardSubscription);
            DispatchRecurrence(dashboardSubscription);
            BuildCommonFilterSelection(dashboardSubscription, commonFilterFields);
            return dashboardSubscription;
        }
        /// <summary>
        /// Prepares each subscription for saving without the module-access or name checks that the
        /// Validate methods run.
        /// </summary>
        public void AdjustReportSubscriptionInformation(List<Subscription> reportSubscriptions, ReportDefinition report = null)
        {
            var userContext = UserContext.Current;
            var currentUser = userContext == null ? null : userContext.CurrentUser;
            foreach (var reportSubscription in reportSubscriptions)
            {
                // An empty Id marks a new row, which gets a fresh Guid and Added state here. As a
                // result, ValidateTimeZone's empty-Id branch does not run on this path, and the
                // child filter fields linked below receive a real parent id.
                if (reportSubscription.Id == Guid.Empty)
                {
                    reportSubscription.Id = Guid.NewGuid();
                    reportSubscription.State = EntityState.Added;
                }
                if (reportSubscription.State == EntityState.Added)
                {
                    // With no user context, the creator fields become null rather than keeping
                    // their incoming values.
                    reportSubscription.CreatedById = currentUser == null ? (Guid?)null : currentUser.Id;
                    reportSubscription.CreatedBy = currentUser == null ? null : currentUser.UserName;
                    if (reportSubscription.IsSubscription)
                    {
                        // On add, a personal subscription always goes to its creator. Any
                        // recipients sent in are replaced by the current user's address, or by
                        // null when there is no user.
                        reportSubscription.Recipients = currentUser == null ? null : currentUser.EmailAddress;
                    }
                }

                if (!string.IsNullOrEmpty(reportSubscription.Recipients) && !reportSubscription.Recipients.EndsWith(";"))
                {
                    reportSubscription.Recipients = reportSubscription.Recipients + ";";
                }

                reportSubscription.IsScheduled = true;
                // A null pattern value becomes an empty string, so later steps see "" and never
                // null.
                reportSubscription.RecurrencePatternValue = reportSubscription.RecurrencePatternValue ?? string.Empty;

                // validate reportSubscription
                ValidateTimeZone(reportSubscription);
                ValidateRecurrence(reportSubscription);
                DispatchRecurrence(reportSubscription);
                BuildReportFilterSelection(reportSubscription, report);

                // insert / update child entities
                EntityUtil.EnsureId(reportSubscription, reportSubscription.SubscriptionFilterFields, (subscription, ssff) => ssff.SubscriptionId = subscription.Id);
            }
        }
        /// <summary>
        /// Filtering runs first, so removed subscriptions are neither adjusted nor passed to the
        /// repository. The result is whatever the repository returns.
        /// </summary>
        public bool UpdateReportSubscriptions(List<Subscription> reportSubscriptions, ReportDefinition report = null)
        {
            // Remove alert subscription if the tenant did not has alert module
            RemoveAlertSubscriptionWhenNotHavingAlertModule(reportSubscriptions);

            // Adjust subscription status
            AdjustReportSubscriptionInformation(reportSubscriptions, report);

            return Repository.UpdateReportSubscriptions(reportSubscriptions);
        }
        /// <summary>
        /// Repeats the per-item preparation of AdjustReportSubscriptionInformation inline and also
        /// prunes common filter links that are no longer valid.
        /// </summary>
        public bool UpdateDashboardSubscriptions(List<Subscription> dashboardSubscriptions, List<CommonFilterField> commonFilterFields)
        {
            // Remove alert subscription if the tenant did not has alert module
            RemoveAlertSubscriptionWhenNotHavingAlertModule(dashboardSubscriptions);

            var userContext = UserContext.Current;
            var currentUser = userContext == null ? null : userContext.CurrentUser;

            // A null list is treated as empty, which makes the loop below prune every existing
            // common filter link on each subscription.
            commonFilterFields = commonFilterFields ?? new List<CommonFilterField>();
            foreach (var dashboardSubscription in dashboardSubscriptions)
            {
                if (dashboardSubscription.Id == Guid.Empty)
                {
                    dashboardSubscription.Id = Guid.NewGuid();
                    dashboardSubscription.State = EntityState.Added;
                }
                if (dashboardSubscription.State == EntityState.Added)
                {
                    dashboardSubscription.CreatedById = currentUser == null ? (Guid?)null : currentUser.Id;
                    dashboardSubscription.CreatedBy = currentUser == null ? null : currentUser.UserName;
                    if (dashboardSubscription.IsSubscription)
                    {
                        dashboardSubscription.Recipients = currentUser == null ? null : currentUser.EmailAddress;
                    }
                }

                if (!string.IsNullOrEmpty(dashboardSubscription.Recipients) && !dashboardSubscription.Recipients.EndsWith(";"))
                {
                    dashboardSubscription.Recipients = dashboardSubscription.Recipients + ";";
                }

                dashboardSubscription.IsScheduled = true;
                dashboardSubscription.RecurrencePatternValue = dashboardSubscription.RecurrencePatternValue ?? string.Empty;

                // validate dashboardSubscription
                ValidateTimeZone(dashboardSubscription);
                ValidateRecurrence(dashboardSubscription);
                DispatchRecurrence(dashboardSubscription);
                if (dashboardSubscription.SubscriptionCommonFilterFields != null)
                {
                    foreach (var sgl in dashboardSubscription.SubscriptionCommonFilterFields)
                    {
                        // Marks links whose CommonFilterFieldId is missing from the supplied
                        // fields. Example: with fields A and B supplied and links to A and C, only
                        // the C link is marked Deleted.
                        if (commonFilterFields.FirstOrDefault(g => g.Id == sgl.CommonFilterFieldId) == null)
                        {
                            sgl.State = EntityState.Deleted;
                        }
                    }
                    // Drops the marked links from the collection before the filter selection is
                    // rebuilt. Links that arrived already in Deleted state are dropped too.
                    var removeCount = dashboardSubscription.SubscriptionCommonFilterFields.RemoveAll(g => g.State == EntityState.Deleted);
                }
                BuildCommonFilterSelection(dashboardSubscription, commonFilterFields);

                // insert / update child entities
                EntityUtil.EnsureId(dashboardSubscription, dashboardSubscription.SubscriptionCommonFilterFields, (subscription, sss) => sss.SubscriptionId = subscription.Id);
            }

            return Repository.UpdateDashboardSubscriptions(dashboardSubscriptions);
        }

        /// <summary>
        /// Changes the caller's list in place, checking each module independently. A subscription
        /// flagged as both alert and schedule is removed if either module is missing.
        /// </summary>
        public void RemoveAlertSubscriptionWhenNotHavingAlertModule(List<Subscription> subscriptions)
        {
            if (!AuthorizationService.HasModule(Constant.ModuleAlert))
            {
                subscriptions.RemoveAll(g => g.IsAlertSubscription);
            }
            if (!AuthorizationService.HasModule(Constant.ModuleSchedule))
            {
                subscriptions.RemoveAll(g => g.IsScheduleSubscription);
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// The duplicate check compares Name with ==, which is ordinal and case-sensitive, so
        /// "Daily" and "daily" can coexist. A match with the subscription's own Id passes, so an
        /// edit that keeps its name is accepted.
        /// </summary>
        private void ValidateSubscriptionName(Subscription g)
        {
            // mustn't duplicate name with any existing subscription
            if (g.DashboardId != null)
            {
                if (g.DashboardId != Guid.Empty)
                {
                    // Loads every subscription of the same dashboard to look for a name clash.
                    var existingSubscriptions = Repository.SelectByField<Subscription>("DashboardId", g.DashboardId.Value);
                    var existingSubscription = existingSubscriptions.FirstOrDefault(s => s.Name == g.Name);
                    if (existingSubscription != null)
                    {
                        if (g.Id != existingSubscription.Id)
                        {
                            var error = new ModelErrors();
                            error.AddError(() => g.Name, Messages.ExistingSubscriptionName, "", null);
                            throw new TelteraModelException(error);
                        }
                    }
                }
            }
            // The remaining rules run in this order, each throwing on failure, so a caller sees at
            // most one error per call.
            ValidateSubscriptionDeliveryTypeRequired(g);
            ValidateSubscriptionNameRequired(g);
            ValidateSubscriptionDeliveryForRecipientsRequired(g);
            ValidateSubscriptionDeliveryForDisk(g);
        }

        /// <summary>
        /// Unlike the dashboard variant, there is no guard here. If ReportId is null, reading
        /// ReportId.Value throws InvalidOperationException before any model error is raised.
        /// </summary>
        private void ValidateReportSubscriptionName(Subscription g)
        {
            // mustn't duplicate name with any existing subscription of the report
            var existingSubscriptions = Repository.SelectByField<Subscription>("ReportId", g.ReportId.Value);
            var existingSubscription = existingSubscriptions.FirstOrDefault(s => s.Name == g.Name);
            if (existingSubscription != null)
            {
                if (g.Id != existingSubscription.Id)
                {
                    var error = new ModelErrors();
                    error.AddError(() => g.Name, Messages.ExistingSubscriptionName, "", null);
                    throw new TelteraModelException(error);
                }
            }

            ValidateSubscriptionDeliveryTypeRequired(g);
            ValidateSubscriptionNameRequired(g);
            ValidateSubscriptionDeliveryForRecipientsRequired(g);
            ValidateSubscriptionDeliveryForDisk(g);
        }

        private void ValidateSubscriptionDeliveryTypeRequired(Subscription g)
        {
            // Whitespace-only counts as missing, the same as null or empty.
            if (string.IsNullOrWhiteSpace(g.DeliveryType))
            {
                var error = new ModelErrors();
                error.AddError(() => g.DeliveryType, Messages.ScheduleSubscriptionDeliveryTypeRequired, "", null);
                throw new TelteraModelException(error);
            }
        }

        private void ValidateSubscriptionNameRequired(Subscription g)
        {
            // A whitespace-only name fails here, even though the earlier duplicate check has
            // already run on it.
            if (string.IsNullOrWhiteSpace(g.Name))
            {
                var error = new ModelErrors();
                error.AddError(() => g.Name, Messages.Required, "", null);
                throw new TelteraModelException(error);
            }
        }

        /// <summary>
        /// Recipients are separated by semicolons; each one that is not a mail address fails the save.
        /// </summary>
        private void ValidateRecipientEmails(Subscription g)
        {
            foreach (var recipient in g.Recipients.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(r => r.Trim()).Where(r => r.Length > 0))
            {
                try
                {
                    if (new System.Net.Mail.MailAddress(recipient).Address == recipient)
                    {
                        continue;
                    }
                }
                catch (FormatException)
                {
                }
                // Reached when parsing fails or the address was rewritten. A single bad recipient
                // rejects the whole list.
                var error = new ModelErrors();
                error.AddError(() => g.Recipients, Messages.InvalidEmailObject, "", null);
                throw new TelteraModelException(error);
            }
        }

        /// <summary>
        /// Applies only to non-personal subscriptions whose DeliveryType is not the no-recipient
        /// type. The blank check runs first because ValidateRecipientEmails splits Recipients
        /// without a null check.
        /// </summary>
        private void ValidateSubscriptionDeliveryForRecipientsRequired(Subscription g)
        {
            if (!g.IsSubscription)
            {
                if (!StringExtension.IsNotNullAndEquals(g.DeliveryType, NoRecipientDeliveryType))
                {
                    if (string.IsNullOrWhiteSpace(g.Recipients))
                    {
                        var error = new ModelErrors();
                        error.AddError(() => g.Recipients, Messages.SubscriptionRecipientRequired, "", null);
                        throw new TelteraModelException(error);
                    }
                    ValidateRecipientEmails(g);
                }
            }
        }

        /// <summary>
        /// Checked only for a non-personal subscription with the no-recipient type and the disk
        /// method. As a side effect, validation may create the directory on the server.
        /// </summary>
        private void ValidateSubscriptionDeliveryForDisk(Subscription g)
        {
            if (!g.IsSubscription)
            {
                if (StringExtension.IsNotNullAndEquals(g.DeliveryType, NoRecipientDeliveryType))
                {
                    if (StringExtension.IsNotNullAndEquals(g.DeliveryMethod, DiskDeliveryMethod))
                    {
                        // A missing setting is replaced by an empty one, and a whitespace value
                        // becomes "". Directory.Exists("") is false and creation is skipped for an
                        // empty path, so an unset path always ends in the model error.
                        var setting = Repository.GetAdvancedSettingByNameAndTenant(DiskPathSettingName, g.TenantId) ?? new AdvancedSetting();
                        setting.Value = string.IsNullOrWhiteSpace(setting.Value) ? string.Empty : setting.Value;
                        if (!Directory.Exists(setting.Value))
                        {
                            var isCreated = false;
                            if (!string.IsNullOrEmpty(setting.Value))
                            {
                                try
                                {
                                    // Any exception from creation, such as a permission or
                                    // path-format error, is swallowed and turned into the
                                    // disk-path model error below.
                                    Directory.CreateDirectory(setting.Value);
                                    isCreated = true;
                                }
                                catch
                                {
                                }
                            }
                            if (!isCreated)
                            {
                                var error = new ModelErrors();
                                error.AddError(() => g.DeliveryMethod, Messages.SubscriptionCannotFindDiskPath, "", null);
                                throw new TelteraModelException(error);
                            }
                        }
                    }
                }
            }
        }

        private Subscription ValidateRecurrence(Subscription subscription)
        {
            // A one-time subscription, or one marked endless, loses its end settings here:
            // IsEndless, EndDate, EndDateUtc and Occurrence are cleared. A Daily subscription with
            // an end date or occurrence count keeps it and reaches the occurrence check below.
            if (subscription.RecurrenceType == (SubscriptionRecurrentType)RecurrenceType.OneTime || subscription.IsEndless)
            {
                subscription.IsEndless = false;
                subscription.EndDate = null;
                subscription.EndDateUtc = null;
                subscription.Occurrence = 0;
            }

            if (subscription.RecurrenceType == (SubscriptionRecurrentType)RecurrenceType.Daily)
            {
                // The clearing above sets Occurrence to 0 for endless subscriptions, so only
                // counted daily subscriptions reach this branch. ComputeEndDate therefore always
                // gets Occurrence of at least 1.
                if (subscription.IsEndless == false && subscription.Occurrence > 0)
                {
                    if (subscription.RecurrencePattern == SubscriptionRecurrentPattern.Days)
                    {
                        subscription = ComputeEndDate(subscription);
                    }
                    else if (subscription.RecurrencePattern == SubscriptionRecurrentPattern.Hours)
                    {
                        subscription = CalculateWeeklyEndDate(subscription);
                    }
                    else if (subscription.RecurrencePattern == SubscriptionRecurrentPattern.Minutes)
                    {
                        subscription = CalculateMonthlyEndDate(subscription);
                    }
                    else if (subscription.RecurrencePattern == SubscriptionRecurrentPattern.Seconds)
                    {
                        subscription = CalculateYearlyEndDate(subscription);
                    }
                }
            }


            // Whichever path set EndDate, it is rebuilt as that day at StartTime's hour and minute
            // with seconds zero. For example, an end day at midnight with StartTime 09:30 becomes
            // that day at 09:30:00. Without TimeZoneValue, EndDate and EndDateUtc stay as they
            // are.
            if (subscription.EndDate != null)
            {
                if (!string.IsNullOrEmpty(subscription.TimeZoneValue))
                {
                    // FindSystemTimeZoneById throws TimeZoneNotFoundException for an unknown id,
                    // so an unrecognized TimeZoneValue aborts with that exception rather than a
                    // model error.
                    var tz = TimeZoneInfo.FindSystemTimeZoneById(subscription.TimeZoneValue);
                    subscription.EndDate = new DateTime(
                        subscription.EndDate.Value.Year,
                            subscription.EndDate.Value.Month,
                            subscription.EndDate.Value.Day,
                            subscription.StartTime.Hour,
                            subscription.StartTime.Minute,
                            0);
                    // ConvertTimeToUtc throws ArgumentException when this wall-clock time falls in
                    // a daylight-saving gap of the zone.
                    subscription.EndDateUtc = TimeZoneInfo.ConvertTimeToUtc(subscription.EndDate.Value, tz);

                }
            }
            return subscription;
        }
        /// <summary>
        /// First resolves StartDate according to the recurrence, then derives StartDateUtc and the
        /// next-run display fields from it.
        /// </summary>
        private Subscription ValidateTimeZone(Subscription subscription)
        {
            if (subscription.RecurrenceType == (SubscriptionRecurrentType)RecurrenceType.Daily)
            {
                if (subscription.RecurrencePattern == SubscriptionRecurrentPattern.Days)
                {
                    subscription = UpdateStartDateUtcForDailyDays(subscription);
                }
                else if (subscription.RecurrencePattern == SubscriptionRecurrentPattern.Hours)
                {
                    subscription = EnsureStartDateIsCorrect(subscription);
                }
                else if (subscription.RecurrencePattern == SubscriptionRecurrentPattern.Minutes)
                {
                    subscription = EnsureStartMonthlyDateIsCorrect(subscription);
                }
                else if (subscription.RecurrencePattern == SubscriptionRecurrentPattern.Seconds)
                {
                    subscription = ResolveStartDate(subscription);
                }
            }
            // One-time subscriptions always get the weekend adjustment, whereas daily Days
            // subscriptions get it only when their flag is set.
            if (subscription.RecurrenceType == (SubscriptionRecurrentType)RecurrenceType.OneTime)
            {
                var oldStartDate = subscription.StartDate;
                subscription.StartDate = AdjustForWeekend(subscription.StartDate);
                if (oldStartDate != subscription.StartDate)
                {
                    subscription.IsStartDateAdjusted = true;
                }
            }

            if (!string.IsNullOrEmpty(subscription.TimeZoneValue))
            {
                var tz = TimeZoneInfo.FindSystemTimeZoneById(subscription.TimeZoneValue);
                // Despite its name, tempUtc holds wall-clock time in the subscription's zone:
                // StartDate's day plus StartTime's hour and minute. Seconds and StartDate's own
                // time of day are dropped.
                var tempUtc = new DateTime(
                    subscription.StartDate.Year,
                        subscription.StartDate.Month,
                        subscription.StartDate.Day,
                        subscription.StartTime.Hour,
                        subscription.StartTime.Minute,
                        0);
                var startDateUtc = TimeZoneInfo.ConvertTimeToUtc(tempUtc, tz);
                subscription.StartDateUtc = startDateUtc;
                // Only a subscription that still has no Id gets the not-started status text.
                if (subscription.Id == Guid.Empty)
                {
                    subscription.LastSuccessfulRun = Messages.ScheduleSubscriptionNotStart;
                }
                var utcNow = DateTime.UtcNow;
                var subscriptionStart = tempUtc;
                // While the start is still ahead, the next run shown is the start itself in zone
                // time. Once it has passed, the scheduler utility computes the next occurrence in
                // UTC, which is converted back to the zone. Custom weekly subscriptions use their
                // own minimum-start calculation.
                if (utcNow > startDateUtc)
                {
                    // calculate subscriptionStart for logging schedule
                    var subscriptionStartUtc = default(DateTime);
                    if (subscription.RecurrenceType == (SubscriptionRecurrentType)RecurrenceType.Custom &&
                        subscription.RecurrencePattern == SubscriptionRecurrentPattern.Weeks)
                    {
                        subscriptionStartUtc = SubscriptionSchedulerUtil.CalculateCustomWeeklyRecurrenceMinStartDateUtc(subscription, null);
                    }
                    else
                    {
                        subscriptionStartUtc = SubscriptionSchedulerUtil.CalculateStartDateUtc(subscription, null, true);
                    }
                    subscriptionStart = TimeZoneInfo.ConvertTimeFromUtc(subscriptionStartUtc, tz);
                }
                // Uses a 12-hour clock with the current culture's AM/PM designator. For example,
                // 14:05 renders as "02:05:00 PM" under an English culture, followed by
                // TimeZoneName in parentheses.
                subscription.NextScheduledRun = string.Format("{0} {1} ({2})", subscriptionStart.ToString("yyyy-MM-dd"), subscriptionStart.ToString("hh:mm:ss tt"),
                                            subscription.TimeZoneName);
                subscription.NextScheduledRunDate = subscriptionStart;
            }

            return subscription;
        }

        private Subscription UpdateStartDateUtcForDailyDays(Subscription subscription)
        {
            // When the flag is off, the subscription is returned unchanged.
            bool isEnabled = subscription.RecurrencePatternSetting[PatternSettingKey];
            if (!isEnabled)
            {
                return subscription;
            }

            // Despite the method name, only StartDate changes here. ValidateTimeZone later derives
            // StartDateUtc from the adjusted date.
            var oldStartDate = subscription.StartDate;
            subscription.StartDate = AdjustForWeekend(subscription.StartDate);
            // The flag is set only when the date actually moved. A weekday start leaves
            // IsStartDateAdjusted as it was rather than resetting it to false.
            if (oldStartDate != subscription.StartDate)
            {
                subscription.IsStartDateAdjusted = true;
            }
            return subscription;
        }

        /// <summary>
        /// A Saturday or Sunday moves to the following Monday; other days stay.
        /// </summary>
        private static DateTime AdjustForWeekend(DateTime date)
        {
            if (date.DayOfWeek == DayOfWeek.Saturday)
            {
                // AddDays keeps the time of day, so only the date part moves.
                return date.AddDays(2);
            }
            return date.DayOfWeek == DayOfWeek.Sunday ? date.AddDays(1) : date;
        }

        /// <summary>
        /// The daily end date: the Occurrence-th weekday from StartDate when the every-weekday flag
        /// is set, else StartDate plus Occurrence - 1 days.
        /// </summary>
        private Subscription ComputeEndDate(Subscription subscription)
        {
            bool isEveryWeekday = subscription.RecurrencePatternSetting[Subscription.EachWeekdayText];
            var date = subscription.StartDate;
            if (!isEveryWeekday)
            {
                // Counts calendar days including the start: Occurrence 5 from day D gives D+4.
                subscription.EndDate = date.AddDays(subscription.Occurrence - 1);
                return subscription;
            }
            // Example: a Friday start with Occurrence 3 visits Friday, Monday and Tuesday, so
            // EndDate is Tuesday. A Saturday start counts from Monday. StartDate itself is not
            // changed here.
            date = AdjustForWeekend(date);
            for (var count = 1; count < subscription.Occurrence; count++)
            {
                date = AdjustForWeekend(date.AddDays(1));
            }
            subscription.EndDate = date;
            return subscription;
        }

        /// <summary>
        /// A yearly pattern on an ordinal weekday starts on that weekday of the start month, or of
        /// the same month a year later when it has passed; a yearly pattern on a date keeps StartDate.
        /// </summary>
        private Subscription ResolveStartDate(Subscription subscription)
        {
            // The settings are read with keys from ResourceLoader. A stored value of another type
            // makes these casts throw InvalidCastException.
            var isOrdinal = (bool)subscription.RecurrencePatternSetting[ResourceLoader.GetSqlText(10472)];
            if (!isOrdinal)
            {
                return subscription;
            }
            var ordinal = (int)subscription.RecurrencePatternSetting[ResourceLoader.GetSqlText(10537)];
            // The day name is parsed case-insensitively into TelteraDayOfWeek and mapped to the
            // system day by name. An unknown name makes Enum.Parse throw ArgumentException.
            var dayOfWeek = DateUtil.GetSystemDay(((TelteraDayOfWeek)Enum.Parse(typeof(TelteraDayOfWeek), (string)subscription.RecurrencePatternSetting[ResourceLoader.GetSqlText(10603)], true)).ToString());
            var start = subscription.StartDate;
            var expected = DateUtil.GetOrdinalDateOfSpecificMonth(dayOfWeek, start.Month, start.Year, ordinal);
            // Example: with ordinal 2 on Tuesday and a start on the 20th, when that month's second
            // Tuesday fell on the 10th, the start rolls to the second Tuesday of the same month
            // next year.
            if (expected.Date < start.Date)
            {
                expected = DateUtil.GetOrdinalDateOfSpecificMonth(dayOfWeek, start.Month, start.Year + 1, ordinal);
            }
            if (expected.Date != start.Date)
            {
                // Keeps StartDate's original time of day on the new date.
                subscription.StartDate = expected.Date + start.TimeOfDay;
                subscription.IsStartDateAdjusted = true;
            }
            return subscription;
        }
        #endregion
    }
}
