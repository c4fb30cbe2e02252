/*
 * Holds the settings of a filtered-value property as a JSON-serializable model and turns its
 * user-defined entries into context variables for filtering and export. UserDefinedValues is the
 * shared state: GetContextVariables resolves each entry through ContextVariableFactory, and the
 * filter, export and common-filter paths all start from it. GetUserDefinedFilterValue matches a
 * report filter field's value against the resolved variables. It then calls
 * UpdateSelectValueForCurrentRole and, for operators other than Eq, GetSingleValueForCurrentRole
 * to narrow the selection before joining inner values. The export paths go through
 * GetValidUserDefinedContextVariables, which replaces any current-user-role entries with one
 * CurrentUserRoleContextVariable.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace MelsaLor.Framework.Models
{
    public class FilteredValueExtendedProperty
    {
        private int _type;
        public int Type
        {
            get { return _type; }
            set { _type = value; }
        }

        private string _databaseName;
        public string DatabaseName
        {
            get { return _databaseName; }
            set { _databaseName = value; }
        }

        private Guid? _databaseId;
        public Guid? DatabaseId
        {
            get { return _databaseId; }
            set { _databaseId = value; }
        }

        private string _querySourceName;
        public string QuerySourceName
        {
            get { return _querySourceName; }
            set { _querySourceName = value; }
        }

        private Guid? _querySourceId;
        public Guid? QuerySourceId
        {
            get { return _querySourceId; }
            set { _querySourceId = value; }
        }

        private string _lookupKeyQuerySourceFieldName;
        public string LookupKeyQuerySourceFieldName
        {
            get { return _lookupKeyQuerySourceFieldName; }
            set { _lookupKeyQuerySourceFieldName = value; }
        }

        private Guid? _lookupKeyQuerySourceFieldId;
        public Guid? LookupKeyQuerySourceFieldId
        {
            get { return _lookupKeyQuerySourceFieldId; }
            set { _lookupKeyQuerySourceFieldId = value; }
        }

        private string _displayQuerySourceFieldName;
        public string DisplayQuerySourceFieldName
        {
            get { return _displayQuerySourceFieldName; }
            set { _displayQuerySourceFieldName = value; }
        }

        private Guid? _displayQuerySourceFieldId;
        public Guid? DisplayQuerySourceFieldId
        {
            get { return _displayQuerySourceFieldId; }
            set { _displayQuerySourceFieldId = value; }
        }

        private List<string> _userDefinedValues;
        public List<string> UserDefinedValues
        {
            get { return _userDefinedValues; }
            set { _userDefinedValues = value; }
        }

        /// <summary>
        /// Deserializes with default Json.NET settings, so properties missing from the JSON keep
        /// their defaults and UserDefinedValues can come back null.
        /// </summary>
        public static FilteredValueExtendedProperty FromJson(string filteredValue)
        {
            return JsonConvert.DeserializeObject<FilteredValueExtendedProperty>(filteredValue);
        }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// Resolves each UserDefinedValues entry with CreateByVariable and keeps only those whose
        /// VariableValue is non-empty. UserDefinedValues must be non-null here, which
        /// GetUserDefinedFilterValue ensures by replacing null before calling this.
        /// </summary>
        public List<IContextVariable> GetContextVariables()
        {
            var result = new List<IContextVariable>();
            UserDefinedValues.ForEach(value =>
            {
                var variable = ContextVariableFactory.CreateByVariable(value);
                if (string.IsNullOrEmpty(variable.VariableValue))
                {
                    // This return only leaves the lambda, so the entry is skipped and the loop
                    // goes on with the next one.
                    return;
                }
                result.Add(variable);
            });
            return result;
        }

        public string GetUserDefinedFilterValue(ReportFilterField field)
        {
            // Unless the property is of the UserDefined kind and the field carries a value, there
            // is nothing to filter and the result is an empty string.
            if (Type != (int)PropertyFilteredValue.UserDefined || string.IsNullOrEmpty(field.Value))
            {
                return string.Empty;
            }

            // Null becomes an empty list and blank entries are removed in place, so the stored
            // list on this object is changed.
            UserDefinedValues = UserDefinedValues ?? new List<string>();
            UserDefinedValues.RemoveAll(string.IsNullOrWhiteSpace);
            if (Type == (int) PropertyFilteredValue.All)
            {
                if (!string.IsNullOrEmpty(field.Value))
                {
                    if (!UserDefinedValues.Any())
                    {
                        return field.Value;
                    }
                }
            }
            // Entries that resolve to no value are already dropped here, so an empty list means no
            // filter value can be produced.
            var currentUserVariables = GetContextVariables();
            if (currentUserVariables.Count > 0)
            {
                var selectedValues = new List<IContextVariable>();
                // The CurrentUser token, compared ignoring case, selects every resolved variable
                // without parsing field.Value.
                if ((ContextVariableType.CurrentUser).Equals(field.Value, StringComparison.InvariantCultureIgnoreCase))
                {
                    selectedValues.AddRange(currentUserVariables);
                }
                else
                {
                    // Otherwise field.Value is a separated list. For example, two entries give two
                    // names, and only variables whose VariableValue equals one of them ignoring
                    // case are kept.
                    var values = field.Value.Split(new[] {Constant.SPLIT_VALUE_SEPARATOR}, StringSplitOptions.RemoveEmptyEntries).ToList();
                    selectedValues = currentUserVariables.Where(x => values.Contains(x.VariableValue, StringComparer.InvariantCultureIgnoreCase)).ToList();
                    // Role variables that matched through their resolved value are swapped for
                    // plain values before any narrowing.
                    selectedValues = UpdateSelectValueForCurrentRole(values, selectedValues);
                    // Unless the operator setting is Eq, at most one variable survives through
                    // GetSingleValueForCurrentRole. Eq keeps the whole multi-value selection.
                    if (!field.OperatorSetting.IsNotNullAndEquals(ComparisonKeys.Eq))
                    {
                        if (selectedValues.Any())
                        {
                            selectedValues = GetSingleValueForCurrentRole(values, selectedValues);
                        }
                    }
                }
                if (selectedValues.Any())
                {
                    // Each variable may yield several inner values; all are flattened and joined
                    // with the same separator used for splitting.
                    return string.Join(Constant.SPLIT_VALUE_SEPARATOR, selectedValues.SelectMany(x => x.GetInnerValue()));
                }
            }
            // Also reached when nothing resolved or nothing matched the field's values.
            return string.Empty;
        }

        public IEnumerable<IContextVariable> GetValidUserDefinedContextVariables(string filteredValue)
        {
            // Null input is treated as empty, which gives an empty result.
            var userSelectedValues = (filteredValue ?? string.Empty).Split(new[] { Constant.SPLIT_VALUE_SEPARATOR }, StringSplitOptions.RemoveEmptyEntries);
            var currentUserVariables = GetContextVariables();
            // Entries with a blank PersistentValue are dropped, and Distinct relies on the
            // variables' own equality to remove duplicates.
            var result = userSelectedValues.Select(value => ContextVariableFactory.CreateByVariable(value))
                .Where(x => !string.IsNullOrWhiteSpace(x.PersistentValue))
                .Distinct()
                .ToList();
            // This query is deferred, but Any() runs it before RemoveAll changes result, so the
            // check sees the original role entries.
            var currentUserSelected = result.Where(x => x.PersistentValue.EqualsIgnoreCase(ContextVariableType.CurrentUserRole));
            if (currentUserSelected.Any())
            {
                // remove current user role from selected variables
                result.RemoveAll(x => x.PersistentValue.EqualsIgnoreCase(ContextVariableType.CurrentUserRole));

                // add current user roles string
                var strValues = string.Join(Constant.SPLIT_VALUE_SEPARATOR, currentUserVariables.Where(x => x.PersistentValue.EqualsIgnoreCase(ContextVariableType.CurrentUserRole)).Select(x => x.VariableValue));

                // However many role entries were selected, one variable is added that holds all of
                // the current user's role values joined with the separator. For example, two
                // resolved roles become one variable built from a string containing both.
                result.Add(new CurrentUserRoleContextVariable(strValues));
            }

            return result;
        }

        /// <summary>
        /// Get context variables for case this content is the default from the property with a PropertyFilteredValue.All
        /// In that case the returned Context Variables must exclude all context variable types that are valid for the current user
        /// </summary>
        public IEnumerable<IContextVariable> RemoveValidSystemVariablesInCommonFilter(string commonValue, List<string> commonValues)
        {
            //Get all value (~~CurrentUser, ~~User.Role;ROLE_1, ~#First Name, something else)
            var currentUserVariables = GetContextVariables();
            //Remove all value "CurrentUser" (it is a valid system var). Remain: ~~User.Role;ROLE_1, ~#First Name, something else
            var removeCount = commonValues.RemoveAll(x =>
                    currentUserVariables
                        .Where(y => y is CurrentUserRoleContextVariable)
                        .Any(z => z.PersistentValue.EqualsIgnoreCase(x)));
           
            //GetValidUserDefinedContextVariables only get the value isn't empty
            return GetValidUserDefinedContextVariables(commonValue);
        }

        /// <summary>
        /// Get context variable for export
        /// </summary>
        public IEnumerable<IContextVariable> GetExportAbleUserDefinedContextVariables(string filteredValue)
        {
            // Export uses the same validation and role collapsing as
            // GetValidUserDefinedContextVariables, with no extra step.
            return GetValidUserDefinedContextVariables(filteredValue);
        }


        public string ToExportableFilteredValue(string filteredValue)
        {
            // Blank and duplicate entries are already gone and role entries appear once, so the
            // joined string holds each remaining PersistentValue once.
            var selectedVariables = GetExportAbleUserDefinedContextVariables(filteredValue);
            var stringValues = selectedVariables.Select(x => x.PersistentValue);
            return string.Join(Constant.SPLIT_VALUE_SEPARATOR, stringValues);
        }

        /// <summary>
        /// Get current user variables, the result is current values (values returning from query)
        /// </summary>
        public List<IContextVariable> GetCurrentUserContextVariables(bool isSystemUser)
        {
            // Unlike GetContextVariables, this uses CreateByValue and keeps every entry, including
            // those that resolve to nothing. UserDefinedValues must be non-null.
            var result = new List<IContextVariable>();
            UserDefinedValues.ForEach(value =>
            {
                var variable = ContextVariableFactory.CreateByValue(value);
                result.Add(variable);
            });
            return result;
        }

        /// <summary>
        /// Check current user in role and mapping user to select if needed
        /// used to filter data of GetSingleValueForCurrentRole
        /// </summary>
        public List<IContextVariable> UpdateSelectValueForCurrentRole(List<string> values, List<IContextVariable> selectedValues)
        {
            // These are the selected variables that stand for the current user role.
            var itemsSelect = selectedValues.Where(x => x.PersistentValue.IsNotNullAndEquals(ContextVariableType.CurrentUserRole)).ToList();

            // There is nothing to swap when no role variable was selected, or when the raw values
            // name the role token itself, which means the role was chosen as such and must stay.
            if (!itemsSelect.Any() || values.Any(x => x.IsNotNullAndEquals(ContextVariableType.CurrentUserRole)))
            {
                return selectedValues;
            }

            // The role variable was selected by the current user's role it resolves to, so that
            // role takes its place as a plain value.
            var roleVariables = itemsSelect.Select(x => ContextVariableFactory.CreateByValue(x.VariableValue)).ToList();
            // The replacements are built from itemsSelect before the removal and then appended, so
            // they end up after the remaining values. selectedValues is changed in place and also
            // returned.
            selectedValues.RemoveAll(x => x.PersistentValue.IsNotNullAndEquals(ContextVariableType.CurrentUserRole));
            selectedValues.AddRange(roleVariables);
            return selectedValues;
        }

        /// <summary>
        /// Get first value for equal, not equal and likes
        /// </summary>
        public List<IContextVariable> GetSingleValueForCurrentRole(List<string> values, List<IContextVariable> selectedValues)
        {
            //CurrentUser only get content of current user
            if (selectedValues.Any(x => x.PersistentValue.IsNotNullAndEquals(ContextVariableType.CurrentUser)))
            {
                // A CurrentUser selection keeps all values, whatever the operator.
                return selectedValues;
            }

            // Only the first raw value decides. FirstOrDefault gives null for an empty list, and
            // that value goes through NullToEmpty.
            var value = values.FirstOrDefault().NullToEmpty();

            //This will check if should get all role or selected role value
            //Get the selected value and must exist on for current user
            if (!value.IsNotNullAndEquals(ContextVariableType.CurrentUserRole))
            {
                // For a first value that is not the role token, the result holds the selected
                // variable whose PersistentValue matches it. The single element is null if nothing
                // matches.
                return new List<IContextVariable>
                {
                    selectedValues.FirstOrDefault(t => t.PersistentValue.IsNotNullAndEquals(value))
                };

            }
            //this is CurrentUserRole will get first role
            return new List<IContextVariable>
                {
                    selectedValues.FirstOrDefault()
                };


        }
    }
}
