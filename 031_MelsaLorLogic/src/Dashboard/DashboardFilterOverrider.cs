/*
 * Rewrites the filter values held in a DashboardDefinition, adjusting entries whose filter field
 * is backed by a user-defined extended property. Common filters are split on two separators,
 * matched through the repository to their filter fields and extended properties, then rejoined as
 * either a separator-joined list or a single value, depending on the operator setting. Report part
 * filters are matched by id against parameter filter fields, and each value, including the nested
 * filter field's own value, goes through a per-field rewrite that hands the substitution to
 * FilterGenerator. The filter objects are changed in place.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Dashboard;
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.SystemRepository;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Logic.Dashboard
{
    public class DashboardFilterOverrider
    {
        private DashboardDefinition dashboardDefinition;
        private ISystemRepository repository;

        public DashboardFilterOverrider(DashboardDefinition dashboardDefinition, ISystemRepository repository)
        {
            this.dashboardDefinition = dashboardDefinition;
            this.repository = repository;
        }

        /// <summary>
        /// Starts from a new, empty DashboardDefinition, so the definition-based passes have only
        /// that object to work on; the list overload below takes its filters from the caller
        /// instead.
        /// </summary>
        public DashboardFilterOverrider(ISystemRepository repository)
        {
            this.dashboardDefinition = new DashboardDefinition();
            this.repository = repository;
        }

        /// <summary>
        /// Runs the common-filter pass and then the report-part pass over the held definition.
        /// </summary>
        public void OverrideSystemVariableForFilterField(bool mapToContextVariable)
        {
            OverrideSystemVariableCommonFilter(mapToContextVariable);
            OverrideSystemVariableReportPartFilter(mapToContextVariable);
        }

        /// <summary>
        /// A null or empty list is a no-op, and filters with a null Value are skipped; each other
        /// filter's Value is replaced by the result built below.
        /// </summary>
        public void OverrideSystemVariableCommonFilter(List<CommonFilterField> commonFilterFields, bool mapToContextVariable)
        {
            if (commonFilterFields == null || !commonFilterFields.Any())
            {
                return;
            }

            foreach (var commonFilter in commonFilterFields)
            {
                if (commonFilter.Value == null)
                {
                    continue;
                }

                var extendedPropertiesFromContext = new List<IContextVariable>();

                // Each stored filter field id is turned back into a Guid; Guid.Parse throws a
                // FormatException on an entry that is not a GUID string. If FilterFields is null,
                // ids stays null and is passed to the repository as is.
                var ids = commonFilter.FilterFields?.Select(y => Guid.Parse(y.ToString())).ToList();
                var filterFields = repository.GetFilterFieldsByIds(ids);

                // Pieces of the current value, split on both the actual and the encoded separator
                // with empty pieces dropped. They form the base list that the context variables
                // are appended to.
                var nonSubsitutationSystemVariables = commonFilter.Value.Split(new[] { FilterConstants.SeparatorActual, FilterConstants.SeparatorEncoded }, StringSplitOptions.RemoveEmptyEntries).ToList();

                foreach (var filterField in filterFields)
                {
                    // Only fields whose extended property is of the UserDefined type contribute
                    // context variables; every other field leaves the value's pieces as they are.
                    var extendedProperty = repository.GetExtendedProperty(filterField.QuerySourceFieldId);
                    if (extendedProperty != null && extendedProperty.Type == (int)PropertyFilteredValue.UserDefined)
                    {
                        var containNotValidSystemVariables =
                        commonFilter.Value.Split(new[] { FilterConstants.SeparatorActual, FilterConstants.SeparatorEncoded }, StringSplitOptions.RemoveEmptyEntries)
                            .Any(g => string.Empty.Equals(g, StringComparison.OrdinalIgnoreCase));
                        if (containNotValidSystemVariables)
                        {
                            commonFilter.Value = string.Empty;
                            continue;
                        }

                        extendedPropertiesFromContext.AddRange(extendedProperty.RemoveValidSystemVariablesInCommonFilter(commonFilter.Value, nonSubsitutationSystemVariables));
                    }
                }

                // extendedPropertiesFromContext is declared inside the loop over filters, so
                // only context variables gathered for this filter are appended to its list.
                nonSubsitutationSystemVariables.AddRange(extendedPropertiesFromContext.Select(g => g.MapToContextVariable(mapToContextVariable)).Distinct());

                // With the multiple-values operator, all pieces are joined with the actual
                // separator. For example, pieces A and B plus a mapped variable C give A, B and C
                // joined by that separator. Any other operator keeps only the first piece (A
                // here), or an empty string if there is none.
                commonFilter.Value = commonFilter.OperatorSetting.IsNotNullAndEquals(FilterGenerator.FilterSettingMultipleValues)
                        ? string.Join(FilterConstants.SeparatorActual, nonSubsitutationSystemVariables)
                        : nonSubsitutationSystemVariables.FirstOrDefault() ?? string.Empty;
            }
        }

        private void OverrideSystemVariableCommonFilter(bool mapToContextVariable)
        {
            var filterFields = this.dashboardDefinition.CommonFilterFields;
            // Only filters whose Value is neither null nor empty are passed on to the split and
            // rewrite step.
            var commonFilterFields = filterFields.Where(g => !string.IsNullOrEmpty(g.Value)).ToList();

            OverrideSystemVariableCommonFilter(commonFilterFields, mapToContextVariable);
        }

        private void OverrideSystemVariableReportPartFilter(bool mapToContextVariable)
        {
            if (dashboardDefinition.DashboardParts == null || !dashboardDefinition.DashboardParts.Any())
            {
                return;
            }

            // This is a lazy query, so it is enumerated again by the id lookup and by the loop
            // below.
            var filterFields = this.dashboardDefinition.DashboardParts.SelectMany(g => g.Filters);
            // Only filters whose nested FilterField is a parameter are looked up; with none, the
            // pass ends before any repository call.
            var filterFieldIds = filterFields.Where(g => g.FilterField != null && g.FilterField.IsParameter).Select(g => g.FilterFieldId).ToList();
            if (!filterFieldIds.Any())
            {
                return;
            }

            var reportFilterFields = repository.GetFilterFieldsByIds(filterFieldIds);
            foreach (var filterField in filterFields)
            {
                // Filters with no matching id get a null field, and the rewrite then returns their
                // value unchanged.
                var reportFilterField = reportFilterFields.FirstOrDefault(g => g.Id.Equals(filterField.FilterFieldId));
                filterField.Value = OverrideSystemVariableForReportFilterField(filterField.Value, reportFilterField, mapToContextVariable);
                if (filterField.FilterField != null)
                {
                    // The nested field's own value is rewritten using that nested object, not the
                    // repository copy.
                    filterField.FilterField.Value = OverrideSystemVariableForReportFilterField(filterField.FilterField.Value, filterField.FilterField, mapToContextVariable);
                }
            }
        }

        private string OverrideSystemVariableForReportFilterField(string filterValue, ReportFilterField filterField, bool mapToContextVariable)
        {
            var extendedProperty = filterField == null ? null : repository.GetExtendedProperty(filterField.QuerySourceFieldId);
            // An empty value, a missing field or extended property, or a non-UserDefined type
            // leaves the value as it was.
            if (string.IsNullOrEmpty(filterValue) || extendedProperty == null || extendedProperty.Type != (int)PropertyFilteredValue.UserDefined)
            {
                return filterValue;
            }

            // Blank entries are removed from the property's UserDefinedValues list itself. If
            // nothing is left afterwards, the value is returned unchanged.
            var numberOfRemovedParameters = extendedProperty.UserDefinedValues.RemoveAll(string.IsNullOrWhiteSpace);
            if (extendedProperty.Type == (int)PropertyFilteredValue.UserDefined && !extendedProperty.UserDefinedValues.Any())
            {
                return filterValue;
            }

            // RemoveEmptyEntries drops zero-length pieces, but whitespace-only pieces such as " "
            // remain. Any such piece makes the whole value empty.
            var containNotValidSystemVariables =
                    filterValue.Split(new[] { FilterConstants.SeparatorActual, FilterConstants.SeparatorEncoded }, StringSplitOptions.RemoveEmptyEntries)
                        .Any(string.IsNullOrWhiteSpace);
            if (containNotValidSystemVariables)
            {
                return string.Empty;
            }

            var extendedPropertiesFromContext = extendedProperty.GetValidUserDefinedContextVariables(filterValue);

            return FilterGenerator.GetSpecificSystemVariableValue(filterField, extendedPropertiesFromContext, mapToContextVariable);
        }
    }
}
