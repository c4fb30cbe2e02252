/*
 * Turns a subscription's settings into display text and checks whether the subscription is
 * allowed. The daily builder picks one of five localized message formats from the weekday flag,
 * the endless flag and the day interval, then stores the result in Schedule. The two filter
 * builders work the same way, one for report filter fields and one for common filter fields. Each
 * clears FilterValueSelection, fills the subscription's filter list from the source definitions
 * when it is empty, and flattens the operator groups into one lookup. It then derives a display
 * value for each filter from its operator kind and joins the parts through
 * SubscriptionFilterDisplayFormat.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.FilteringHandler.DataPermission;
using MelsaLor.Resource;
using Newtonsoft.Json;
using Quartz;
using System.Text;
using MelsaLor.Licensing.Validator;

namespace MelsaLor.Logic.SubscriptionLogic
{
    public partial class SubscriptionLogic : BusinessLogicBase, Contracts.ISubscriptionLogic
    {
        /// <summary>
        /// Build subscription schedule text
        /// </summary>
        /// <param name="subscription">Subscription</param>
        /// <param name="reverRecurrenceEveryText">Revert Recurrence Every Text</param>
        /// <param name="reverToText">Revert to text</param>
        /// <param name="durationText">Duration Text</param>
        /// <returns>Subscription Schedule Text</returns>
        private Subscription BuildDailyScheduleText(Subscription subscription, string reverRecurrenceEveryText,
            string reverToText, string durationText)
        {
            string scheduleText = string.Empty;
            // The weekday flag decides first; when it is set, RecurrenceDay is never read.
            bool isEveryWeekday = subscription.RecurrencePatternSetting[Subscription.EachWeekdayText];
            if (isEveryWeekday)
            {
                // Endless schedules use formats without reverToText, so no end appears in the
                // text.
                if (subscription.IsEndless)
                {
                    scheduleText = string.Format(Messages.SubscriptionRecurrencePatternDailyEveryWeekdayEndless,
                        reverRecurrenceEveryText, durationText, subscription.TimeZoneName);
                }
                else
                {
                    scheduleText =
                        string.Format(Messages.SubscriptionRecurrencePatternDailyEveryWeekday,
                        reverRecurrenceEveryText, reverToText, durationText, subscription.TimeZoneName);
                }
            }
            else
            {
                // This is the interval in days. A value of 1 selects the "every day" wording,
                // which omits the number; a value such as 3 is passed as the first format
                // argument.
                int dayOfRecurrence = subscription.RecurrencePatternSetting["RecurrenceDay"];

                if (subscription.IsEndless)
                {
                    if (dayOfRecurrence == 1)
                    {
                        scheduleText = string.Format(Messages.SubscriptionRecurrencePatternDailyEverydayEndless,
                            reverRecurrenceEveryText, durationText, subscription.TimeZoneName);
                    }
                    else
                    {
                        scheduleText = string.Format(Messages.SubscriptionRecurrencePatternDailyRecurrenceDayEndless,
                            dayOfRecurrence, reverRecurrenceEveryText, durationText, subscription.TimeZoneName);
                    }
                }
                else
                {

                    if (dayOfRecurrence == 1)
                    {
                        scheduleText =
                            string.Format(Messages.SubscriptionRecurrencePatternDailyEveryday,
                            reverRecurrenceEveryText, reverToText, durationText, subscription.TimeZoneName);
                    }
                    else
                    {
                        scheduleText =
                            string.Format(Messages.SubscriptionRecurrencePatternDailyRecurrenceDay,
                            dayOfRecurrence, reverRecurrenceEveryText, reverToText, durationText, subscription.TimeZoneName);
                    }
                }

            }
            // The schedule is written onto the instance passed in, and that same instance is
            // returned.
            subscription.Schedule = scheduleText;
            return subscription;
        }

        /// <summary>
        /// A null list gives an empty list. Otherwise each QuerySourceField is wrapped as a
        /// ReportFilterField, so calculated fields can join the data-source lookup used for
        /// value-type filters.
        /// </summary>
        private List<ReportFilterField> ConvertCalculatedFields(List<QuerySourceField> reportFilterValueField)
        {
            if (reportFilterValueField == null)
                return new List<ReportFilterField>();

            // This runs on the list before the count check, so an empty non-null list is still
            // passed to UpdateEntity.
            EntityUtil.UpdateEntity(reportFilterValueField, false);

            if (reportFilterValueField.Count <= 0)
                return new List<ReportFilterField>();

            return reportFilterValueField.Select(o => new ReportFilterField(o)).ToList();
        }

        /// <summary>
        /// Assigns FilterValueSelection property with saved filters display values
        /// </summary>
        /// <param name="subscription"></param>
        private void BuildReportFilterSelection(Subscription subscription, ReportDefinition sourceReport = null)
        {
            // It is cleared first, so each early return leaves an empty selection rather than an
            // older one.
            subscription.FilterValueSelection = string.Empty;

            // When no report is given, it is loaded by ReportId. ReportId must then have a value,
            // because Nullable.Value throws on null. GetReportConnectionParams is passed in as the
            // connection-parameter callback.
            if (sourceReport == null)
            {
                var reportId = subscription.ReportId.Value;
                sourceReport = Repository.GetReport(reportId, GetReportConnectionParams);
            }

            // A report with no filter fields returns here, and SubscriptionFilterFields is left
            // untouched.
            if (sourceReport.ReportFilter?.FilterFields == null ||
                sourceReport.ReportFilter.FilterFields.Count == 0)
            {
                return;
            }

            // The lookup for value-type operators is made of the report's filter data sources plus
            // its calculated fields.
            var filterValueFields = Repository.GetReportFilterFieldDataSources(sourceReport);
            filterValueFields.AddRange(ConvertCalculatedFields(sourceReport.CalculatedFields));

            var allFilterParam = sourceReport.ReportFilter.FilterFields.ToList();

            // Each operator is paired with its group's name, so the branch below can tell
            // operators in the Value group apart.
            var operators =
                Repository.GetReportFilterOperatorGroups()
                    .SelectMany(o => o.FilterOperators, (g, o) => new { Id = o.Id, Name = o.Name, Label = o.Label, GroupName = g.Name });

            // A subscription with no saved filters is filled with one entry per report filter
            // field. Each entry copies that field's operator and value, so the text shows the
            // report's defaults and the subscription object keeps the new list.
            if (subscription.SubscriptionFilterFields == null ||
                    subscription.SubscriptionFilterFields.Count == 0)
            {
                subscription.SubscriptionFilterFields = new List<SubscriptionFilterField>();

                foreach (var filterParam in allFilterParam)
                {
                    var tmpParam = filterParam;
                    var subscriptionFilterField = new SubscriptionFilterField { OperatorId = tmpParam.OperatorId, Value = tmpParam.Value, FilterFieldId = tmpParam.Id, FilterField = tmpParam };

                    subscription.SubscriptionFilterFields.Add(subscriptionFilterField);
                }
            }

            var displaySb = new StringBuilder();
            var jsonString = "\"";
            var jsonRelpaceString = "\\\"";
            var splitString = "_";

            // Each entry is matched to its report filter by FilterFieldId. Entries with no match,
            // or whose filter is not Visible, add nothing.
            foreach (var filterParam in subscription.SubscriptionFilterFields)
            {
                var camParam = filterParam;
                var myFilterParam = allFilterParam.FirstOrDefault(o => o.Id == camParam.FilterFieldId);
                if (myFilterParam == null || myFilterParam.Visible == false)
                    continue;
                // A null value is written back as empty on the subscription entity. This keeps the
                // IsNullOrEmpty checks and the Replace below away from null.
                filterParam.Value = filterParam.Value ?? string.Empty;

                var currentOperator = operators.FirstOrDefault(o => o.Id == filterParam.OperatorId);
                var displayLabel = myFilterParam.Alias;
                var operatorDisplayText = string.Empty;
                var valueDisplayKey = string.Empty;

                // When no operator matches, valueDisplayKey stays empty and the filter is left out
                // of the text.
                if (currentOperator != null)
                {
                    operatorDisplayText = currentOperator.Label;
                    // For these four operator names, the operator name itself is shown in place of
                    // the value.
                    if (currentOperator.Name.Equals(Constant.ReportPartFilterOperatorNameValue) ||
                        currentOperator.Name.Equals(Constant.ReportPartFilterOperatorNameValueFrom) ||
                        currentOperator.Name.Equals(Constant.ReportPartFilterOperatorNameValueTo) ||
                        currentOperator.Name.Equals(Constant.ReportPartFilterOperatorNameValueCriteria))
                    {
                        valueDisplayKey = currentOperator.Name;
                    }
                    else if (currentOperator.GroupName.Equals(ReportPartFilterFieldGroupType.Value))
                    {
                        if (!string.IsNullOrEmpty(filterParam.Value))
                        {
                            // The value is split on underscores, and its second non-empty part
                            // must parse as a Guid. For example, "a_<guid>" yields that Guid. With
                            // fewer than two parts the index throws, and with a non-Guid part
                            // Guid.Parse throws FormatException.
                            var displayValueId = Guid.Parse(filterParam.Value.Split(new[] { splitString }, StringSplitOptions.RemoveEmptyEntries)[1]);
                            // The comparison is an exact string match against Guid.ToString(), the
                            // lowercase hyphenated form. The text shown is the matched
                            // SourceFieldName, or nothing when no field matches.
                            var field = filterValueFields.FirstOrDefault(o => o.SourceFieldName == displayValueId.ToString());
                            valueDisplayKey = field != null ? field.SourceFieldName : string.Empty;
                        }
                        else
                        {
                            valueDisplayKey = string.Empty;
                        }
                    }
                    else if (currentOperator.Name.Equals(Constant.ReportPartFilterOperatorNamePeriod))
                    {
                        if (!string.IsNullOrEmpty(filterParam.Value))
                        {
                            // The value is compared case-insensitively with each time period Id.
                            // It must match one, because FirstOrDefault returns null otherwise and
                            // reading .Name then throws.
                            valueDisplayKey = TimePeriods.All.FirstOrDefault(o => o.Id.ToString().Equals(filterParam.Value, StringComparison.OrdinalIgnoreCase)).Name;
                        }
                        else
                        {
                            valueDisplayKey = string.Empty;
                        }
                    }
                    else
                    {
                        // Any other operator shows the raw value with each double quote escaped,
                        // so a"b becomes a\"b.
                        valueDisplayKey = filterParam.Value.Replace(jsonString, jsonRelpaceString);
                    }
                }

                if (!string.IsNullOrEmpty(valueDisplayKey))
                {
                    // Each shown filter adds its alias, the operator label and the value text, in
                    // that order, through the shared format.
                    displaySb.AppendFormat(Constant.SubscriptionFilterDisplayFormat, displayLabel, operatorDisplayText, valueDisplayKey);
                }
            }

            subscription.FilterValueSelection = displaySb.ToString();
        }

        /// <summary>
        /// This works like the report-filter builder but for common filter fields. The label comes
        /// from DisplayName, and values for the Value group are looked up across every report that
        /// owns one of the common field's linked filter fields.
        /// </summary>
        private void BuildCommonFilterSelection(Subscription subscription,
            List<CommonFilterField> commonFilterFields)
        {
            subscription.FilterValueSelection = string.Empty;

            // A null or empty input leaves the selection empty and the subscription's common
            // filter list untouched.
            if (commonFilterFields == null || commonFilterFields.Count == 0)
            {
                return;
            }


            var operators = Repository.GetReportFilterOperatorGroups()
                .SelectMany(o => o.FilterOperators, (g, o) => new { Id = o.Id, Name = o.Name, Label = o.Label, GroupName = g.Name });

            // When the subscription has no common filter values, one entry is added per common
            // field, copying its operator and value.
            if (subscription.SubscriptionCommonFilterFields == null ||
                    subscription.SubscriptionCommonFilterFields.Count == 0)
            {
                subscription.SubscriptionCommonFilterFields = new List<SubscriptionCommonFilterField>();

                foreach (var commonFilterField in commonFilterFields)
                {
                    var tmpCommonFilterField = commonFilterField;
                    var subscriptionCommonFilterField = new SubscriptionCommonFilterField
                    {
                        OperatorId = tmpCommonFilterField.OperatorId,
                        Value = tmpCommonFilterField.Value,
                        CommonFilterFieldId = tmpCommonFilterField.Id,
                        CommonFilterField = tmpCommonFilterField
                    };

                    subscription.SubscriptionCommonFilterFields.Add(subscriptionCommonFilterField);
                }
            }

            var displaySb = new StringBuilder();
            var jsonString = "\"";
            var jsonRelpaceString = "\\\"";
            var splitString = "_";

            foreach (var commonFilterField in subscription.SubscriptionCommonFilterFields)
            {
                var camCommonFilterField = commonFilterField;
                var myCommonFilterField =
                    commonFilterFields.FirstOrDefault(o => o.Id == camCommonFilterField.CommonFilterFieldId);
                // Common fields with no linked report filter fields are skipped, because the value
                // lookup below depends on them.
                if (myCommonFilterField == null || myCommonFilterField.FilterFields == null || myCommonFilterField.FilterFields.Count == 0)
                    continue;

                // A null value is normalized to empty on the entity, as in the report path.
                commonFilterField.Value = commonFilterField.Value ?? string.Empty;

                var currentOperator = operators.FirstOrDefault(o => o.Id == commonFilterField.OperatorId);
                var displayLabel = myCommonFilterField.DisplayName;
                var operatorDisplayText = string.Empty;
                var valueDisplayKey = string.Empty;

                if (currentOperator != null)
                {
                    operatorDisplayText = currentOperator.Label;
                    if (currentOperator.Name.Equals(Constant.ReportPartFilterOperatorNameValue) ||
                        currentOperator.Name.Equals(Constant.ReportPartFilterOperatorNameValueFrom) ||
                        currentOperator.Name.Equals(Constant.ReportPartFilterOperatorNameValueTo) ||
                        currentOperator.Name.Equals(Constant.ReportPartFilterOperatorNameValueCriteria))
                    {
                        valueDisplayKey = currentOperator.Name;
                    }
                    else if (currentOperator.GroupName.Equals(ReportPartFilterFieldGroupType.Value))
                    {
                        if (!string.IsNullOrEmpty(commonFilterField.Value))
                        {
                            // The value is parsed the same way as in the report path: the second
                            // non-empty underscore part must be a Guid.
                            var displayValueId = Guid.Parse(commonFilterField.Value.Split(new[] { splitString }, StringSplitOptions.RemoveEmptyEntries)[1]);
                            var filterValueFields = new List<ReportFilterField>();
                            var reportIds = new List<Guid>();

                            // Each element of FilterFields is unboxed to Guid and mapped to the
                            // ids of the reports that own those filter fields.
                            reportIds.AddRange(myCommonFilterField.FilterFields.Select(o => (Guid)o).ToList());
                            var reportDefinitionIds = Repository.GetReportIdByFilterFieldIds(reportIds);

                            foreach (var reportDefinitionId in reportDefinitionIds)
                            {
                                // Reports here are loaded with a null connection-parameter
                                // argument, unlike the report path. This lookup is rebuilt for
                                // every filter entry that reaches this branch.
                                var currentReport = Repository.GetReport(reportDefinitionId, null);
                                filterValueFields.AddRange(Repository.GetReportFilterFieldDataSources(currentReport));
                                filterValueFields.AddRange(ConvertCalculatedFields(currentReport.CalculatedFields));
                            }

                            // The match is an exact string comparison with the lowercase
                            // hyphenated Guid. A miss leaves the text empty, so the filter is
                            // omitted.
                            var field = filterValueFields.FirstOrDefault(o => o.SourceFieldName == displayValueId.ToString());
                            valueDisplayKey = field != null ? field.SourceFieldName : string.Empty;
                        }
                        else
                        {
                            valueDisplayKey = string.Empty;
                        }
                    }
                    else if (currentOperator.Name.Equals(Constant.ReportPartFilterOperatorNamePeriod))
                    {
                        if (!string.IsNullOrEmpty(commonFilterField.Value))
                        {
                            // The value must match a TimePeriods Id, ignoring case; with no match,
                            // .Name is read on null and throws.
                            valueDisplayKey = TimePeriods.All.FirstOrDefault(o => o.Id.ToString().Equals(commonFilterField.Value, StringComparison.OrdinalIgnoreCase)).Name;
                        }
                        else
                        {
                            valueDisplayKey = string.Empty;
                        }
                    }
                    else
                    {
                        // Any other operator shows the raw value with double quotes escaped as \".
                        valueDisplayKey = commonFilterField.Value.Replace(jsonString, jsonRelpaceString);
                    }
                }

                if (!string.IsNullOrEmpty(valueDisplayKey))
                {
                    displaySb.AppendFormat(Constant.SubscriptionFilterDisplayFormat, displayLabel, operatorDisplayText, valueDisplayKey);
                }
            }

            // Only filters with non-empty value text appear, joined in the order of the
            // subscription's list.
            subscription.FilterValueSelection = displaySb.ToString();
        }

        /// <summary>
        /// Validate subscription plan
        /// </summary>
        /// <param name="subscription">Subscription</param>
        private void CheckSubscriptionModuleAccess(Subscription subscription)
        {
            // Every subscription requires the subscription plan section; without it a
            // TelteraException is thrown.
            if (!AuthorizationService.HasModule(LicenseConstant.PlanSectionSubscription))
            {
                throw new TelteraException(Messages.TenantAccessToInvalidModule);
            }

            // Without advanced reporting, a subscription whose recurrence type is Ondemand or None
            // is rejected with the same exception; other recurrence types pass.
            if (!AuthorizationService.HasModule(LicenseConstant.PlanFeatureAdvancedReporting))
            {
                if (subscription.RecurrenceType == SubscriptionRecurrentType.Ondemand ||
                    subscription.RecurrenceType == SubscriptionRecurrentType.None)
                {
                    throw new TelteraException(Messages.TenantAccessToInvalidModule);
                }
            }
        }

        /// <summary>
        /// Gets the tenant report parameter.
        /// </summary>
        /// <param name="tenantID">The tenant identifier.</param>
        /// <returns></returns>
        private List<ReportConnectionParam> GetReportConnectionParams(Guid tenantID)
        {
            // This method is the callback BuildReportFilterSelection passes to
            // Repository.GetReport, and it returns the mapper's connection parameters for the
            // given tenant.
            var dataPermisisonMapper = new DataModelMapper();
            var reportConnectionParams = dataPermisisonMapper.GetTenantReportParam(tenantID, extensibility);
            return reportConnectionParams;
        }
    }
}
