/*
 * Wraps one report-designer element: a loosely typed Properties bag read through dynamic indexing,
 * plus an optional DBStructure.ReportField. When a field is set, each read of Field rebuilds its
 * settings from the bag's DataFormattings entry. GetPropertyValueByPath resolves dot-separated
 * paths by walking nested entries through GetDynamicPropertyValue, which turns any lookup failure
 * into null, so most readers treat null as absent. The setters write back into the bag, and
 * SetSortingType also writes straight onto the field. The embedded-report helpers act only when
 * the Template property marks the element as an embedded report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class Element
    {
        /// <summary>
        /// Key in Properties whose value IsVisible converts with Convert.ToBoolean.
        /// </summary>
        private const string FieldItemVisible = "fieldItemVisible";

        /// <summary>
        /// Backing store that the Field getter changes in place; it stays null until assigned
        /// through the Field setter.
        /// </summary>
        private DBStructure.ReportField _field;

        /// <summary>
        /// Both bags start empty, so IsVisible reports hidden and DisplayName falls back to Name
        /// until keys are added.
        /// </summary>
        public Element()
        {
            Properties = new KeyValue();
            Settings = new KeyValue();
        }

        public string Name { get; set; }
        public KeyValue Properties { get; set; }
        public KeyValue Settings { get; set; }
        public string ChartType { get; set; }
        public bool ShowTotal { get; set; }
        public int Position { get; set; }
        // The column's width mode in a pivot (ReportConstants.WidthfixedColumnValue for a fixed width).
        public string Value { get; set; }
        public bool HeaderSummaryType { get; set; }
        public string Expression { get; set; }

        /// <summary>
        /// A null Properties or a missing key counts as hidden; a present value goes through
        /// Convert.ToBoolean, so "true" in any case passes and a string that is not a boolean
        /// throws FormatException.
        /// </summary>
        public bool IsVisible()
            => Properties != null && Properties.ContainsKey(FieldItemVisible)
            && Convert.ToBoolean(Properties[FieldItemVisible]) == true;


        /// <summary>
        /// Reading this runs the Field getter, so the field's formatting is rebuilt first; it is
        /// null when no field is set.
        /// </summary>
        public DataFormating Formating => Field?.Formating;

        // The caption the designer shows for the element (its name when none is set), and whether
        // its values stand side by side.
        public string DisplayName => Properties != null && Properties.ContainsKey("displayName") ? Convert.ToString(Properties["displayName"]) : Name;

        public bool IsSideBySide => Properties != null && Properties.ContainsKey("isSideBySide") && Convert.ToBoolean(Properties["isSideBySide"]);

        /// <summary>
        /// The getter has side effects: each read with a field set re-derives the function, data
        /// type, function expression, formatting, sort and total settings from
        /// Properties[DataFormattings]. Any exception inside is swallowed, so values assigned
        /// before the failure keep their new values and later ones keep the old.
        /// </summary>
        public DBStructure.ReportField Field
        {
            get
            {
                if (_field != null)
                {
                    try
                    {
                        var dataFormattings = Properties[FieldDataMember.DataFormattings];

                        // "Name" selects which entry of DataFormattings holds the aggregate
                        // function that GetAggreateFieldFunction reads.
                        string name = GetDynamicPropertyValue(dataFormattings, "Name") as string;
                        string dataType = GetDynamicPropertyValue(dataFormattings, "DataType") as string;
                        string search = GetDynamicPropertyValue(dataFormattings, "Search") as string;

                        var function = GetAggreateFieldFunction(dataFormattings, name);
                        var fieldDataType = dataType ?? string.Empty;
                        // The aggregate expression, which may be empty, is combined with the field
                        // name and the search value into the final expression.
                        var expression = FieldUtil.GenerateQuerySourceExpression(function, _field.FieldName, search);
                        _field.Function = function;
                        _field.FunctionDataType = fieldDataType;
                        _field.FieldFunctionExpression = expression;

                        string isCreateNewHiddenPercenOfGroupField = GetDynamicPropertyValue(dataFormattings, "CreateNewHiddenPercenOfGroupField");
                        // A missing or unparsable flag leaves createNewHiddenPercenOfGroupField false.
                        bool.TryParse(isCreateNewHiddenPercenOfGroupField, out bool createNewHiddenPercenOfGroupField);

                        string dataFormat = GetDynamicPropertyValue(dataFormattings, "DataFormat");
                        // A new DataFormating replaces the previous one on every read, and only
                        // these two members are set here.
                        _field.Formating = new DataFormating()
                        {
                            CreateNewHiddenPercenOfGroupField = createNewHiddenPercenOfGroupField,
                            Format = dataFormat
                        }; // CreateNewHiddenPercenOfGroupField


                        // An explicit sort already on the field wins; the stored SortingType only
                        // fills in an empty or NONE sort.
                        if (string.IsNullOrEmpty(_field.Sort) || _field.Sort.Equals(FieldSortType.NONE))
                        {
                            _field.Sort = GetSortOrder(dataFormattings);
                        }

                        // Totals are copied as they are stored, so a missing key gives null.
                        _field.GrandTotalExpression = GetDynamicPropertyValue(dataFormattings, "GrandTotalExpression");
                        _field.GrandTotalFormat = GetPropertyValueByPath(dataFormattings, "GrandTotalExpressionFormat");

                        _field.SubTotalExpression = GetDynamicPropertyValue(dataFormattings, "SubTotalExpression");
                        _field.SubtotalFormat = GetPropertyValueByPath(dataFormattings, "SubTotalExpressionFormat");
                    }
                    catch
                    {
                    }
                }

                return _field;
            }
            set => _field = value;
        }

        /// <summary>
        /// Writes into the entry reached by the dot-separated path in function and does nothing
        /// when that path holds nothing. The field itself changes only on the next read of Field.
        /// </summary>
        public void SetFieldFunctionExpression(string function, string expression)
        {
            var values = GetPropertyValueByPath(Properties, $"{function}");
            if (values != null)
            {
                values["FieldFunctionExpression"] = expression;
            }
        }

        /// <summary>
        /// Same lookup as SetFieldFunctionExpression, but the value is stored under the Function
        /// key.
        /// </summary>
        public void SetFieldFunction(string function, string expression)
        {
            var values = GetPropertyValueByPath(Properties, $"{function}");
            if (values != null)
            {
                values["Function"] = expression;
            }
        }

        /// <summary>
        /// Stores the new type in DataFormattings when that entry exists, then normalizes it onto
        /// _field directly, without going through the Field getter. With no DataFormattings,
        /// GetSortOrder receives null and the sort becomes NONE.
        /// </summary>
        public void SetSortingType(string sortingType)
        {
            var dataFormattings = GetPropertyValueByPath(Properties, FieldDataMember.DataFormattings);

            if (dataFormattings != null)
            {
                dataFormattings["SortingType"] = sortingType;
            }

            _field.Sort = GetSortOrder(dataFormattings);
        }

        /// <summary>
        /// Returns a value only when Template marks an embedded report and an EmbeddedReportId is
        /// present; a malformed id throws from Guid.Parse.
        /// </summary>
        public Guid? GetUsedEmbeddedReport()
        {
            if (AllowEmbeddedReport())
            {
                dynamic usedReport = GetPropertyValueByPath(Properties, FieldDataMember.EmbeddedReportId);
                if (usedReport != null)
                {
                    return Guid.Parse(usedReport);
                }
            }

            return null;
        }

        /// <summary>
        /// Parts is a comma-separated GUID list with empty pieces dropped, so "id1,,id2" yields two
        /// GUIDs. A missing or blank value and "ALL" in any case all give an empty list, and a
        /// malformed piece throws from Guid.Parse.
        /// </summary>
        public List<Guid> GetUsedEmbeddedReportParts()
        {
            if (AllowEmbeddedReport())
            {
                dynamic parts = GetPropertyValueByPath(Properties, FieldDataMember.Parts);
                if (parts != null)
                {
                    var txt = (string)parts;
                    if (!string.IsNullOrWhiteSpace(txt))
                    {
                        if (!txt.Equals("ALL", StringComparison.OrdinalIgnoreCase))
                        {
                            return txt.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                                .Select(x => Guid.Parse(x.ToString())).ToList();
                        }
                    }
                }
            }

            return new List<Guid>();
        }

        /// <summary>
        /// Any exception from the dynamic indexing, such as indexing a null obj, becomes null,
        /// which lets callers chain lookups without checks.
        /// </summary>
        private dynamic GetDynamicPropertyValue(dynamic obj, string propertyName)
        {
            try
            {
                return obj[propertyName];
            }
            catch
            {
                return null;
            }
        }

        public dynamic GetPropertyValueByPath(string path)
        {
            return GetPropertyValueByPath(Properties, path);
        }

        /// <summary>
        /// Each dot-separated segment indexes the previous result, so "AggregateFunction.Amount"
        /// reads obj["AggregateFunction"]["Amount"]. The walk returns null at the first missing
        /// step.
        /// </summary>
        public dynamic GetPropertyValueByPath(dynamic obj, string path)
        {
            var pathContent = path.Split('.');
            dynamic currentObj = obj;

            for (int i = 0; i < pathContent.Length; i++)
            {
                currentObj = GetDynamicPropertyValue(currentObj, pathContent[i]);
                if (currentObj == null)
                {
                    return null;
                }
            }

            return currentObj;
        }

        /// <summary>
        /// Get Aggregate Field Function
        /// </summary>
        private string GetAggreateFieldFunction(dynamic dataFormattings, string function)
        {
            // Reads Function under dataFormattings[function], comparing without case: CUSTOM
            // returns the stored FieldFunctionExpression unchanged, NONE returns NONE, any other
            // name becomes an expression over the field alias, and no function yields an empty
            // string.
            var result = string.Empty;

            dynamic aggreateFieldFunction = GetDynamicPropertyValue(dataFormattings, function);
            dynamic tmp = GetDynamicPropertyValue(aggreateFieldFunction, "Function");
            string fieldFunction = tmp != null ? tmp.ToString() : string.Empty;
            if (!string.IsNullOrEmpty(fieldFunction))
            {
                if (fieldFunction.Equals(FieldFunction.CUSTOM, StringComparison.OrdinalIgnoreCase))
                {
                    result = GetDynamicPropertyValue(aggreateFieldFunction, "FieldFunctionExpression");
                }
                else if (fieldFunction.Equals(FieldFunction.NONE, StringComparison.OrdinalIgnoreCase))
                {
                    result = FieldFunction.NONE;
                }
                else
                {
                    result = FieldUtil.GenerateQuerySourceExpression(fieldFunction, _field.FieldNameAlias, string.Empty);
                }
            }

            return result;
        }

        /// <summary>
        /// Maps the stored SortingType onto the canonical constant, ignoring case; a missing or
        /// unrecognized value gives NONE.
        /// </summary>
        private string GetSortOrder(dynamic dataFormattings)
        {
            string sortingType = GetDynamicPropertyValue(dataFormattings, "SortingType");
            if (sortingType == null) return FieldSortType.NONE;

            if (sortingType.Equals(FieldSortType.ASCENDING, StringComparison.OrdinalIgnoreCase))
            {
                sortingType = FieldSortType.ASCENDING;
            }
            else if (sortingType.Equals(FieldSortType.DESCENDING, StringComparison.OrdinalIgnoreCase))
            {
                sortingType = FieldSortType.DESCENDING;
            }
            else
            {
                sortingType = FieldSortType.NONE;
            }

            return sortingType;
        }

        /// <summary>
        /// True only when the Template value equals the EmbeddedReport marker exactly, with case
        /// counting.
        /// </summary>
        private bool AllowEmbeddedReport()
        {
            var dataFormattings = GetPropertyValueByPath(Properties, TemplateColumnMetadataField.Template);
            if (dataFormattings != null)
            {
                var value = (string)dataFormattings;
                if (value != null)
                {
                    return value.Equals(TemplateColumnMetadataField.EmbeddedReport) ? true : false;
                }
            }
            return false;
        }

        /// <summary>True when the field's format or total format is the given one.</summary>
        public bool HasFormat(string format)
        {
            // Reading Formating runs the Field getter, so this check sees freshly rebuilt
            // formatting.
            return Formating != null && (Formating.Format == format || Formating.TotalFormat == format);
        }

        public bool HasTotalSetting(string function)
        {
            // Reads TotalSetting from the object at the given path; a null lookup short-circuits
            // to null, which counts as no setting.
            var totalSetting = GetPropertyValueByPath(Properties, $"{function}")?.TotalSetting;
            return !string.IsNullOrEmpty(totalSetting);
        }

        /// <summary>
        /// Gives ascending order by default only when the sort is still NONE after the getter's
        /// refresh and the field type calls for it. With no DataFormattings nothing changes. With
        /// no AggregateFunction entry for the alias, or with one whose SortingType is not NONE, the
        /// sort becomes ASCENDING. An entry explicitly set to NONE, compared without case, keeps
        /// NONE.
        /// </summary>
        public void SetupDefaultSortingLinear()
        {
            if (!Field.Sort.Equals(FieldSortType.NONE) || !IsNeedSetDefaultSortingLinear(Field))
            {
                return;
            }

            var dataFormattings = Properties[FieldDataMember.DataFormattings];

            // Check whether a null object, then exit
            if (dataFormattings == null)
            {
                return;
            }

            // Each Field read reruns the getter's refresh; once Sort is ASCENDING, that refresh
            // leaves it alone because it only fills empty or NONE sorts.
            var aggregateField = GetPropertyValueByPath(dataFormattings, $"AggregateFunction.{Field.FieldNameAlias}");

            if (aggregateField == null)
            {
                Field.Sort = FieldSortType.ASCENDING;
                return;
            }

            var sortTypeSetting = GetDynamicPropertyValue(aggregateField, $"SortingType");
            bool isNoneSorting = sortTypeSetting != null && ((string)sortTypeSetting).Equals(FieldSortType.NONE, StringComparison.OrdinalIgnoreCase);
            if (!isNoneSorting)
            {
                Field.Sort = FieldSortType.ASCENDING;
                return;
            }
        }

        /// <summary>
        /// Date, DateTime, Number and String fields, and calculated fields whose tree holds an
        /// aggregated function, get no default sort; any other type does. The type checks read
        /// Field, while the tree check reads x.
        /// </summary>
        private bool IsNeedSetDefaultSortingLinear(DBStructure.ReportField x)
        {

            if (Field.DataFieldType.Equals(ExpressiveDataFieldTypeEnum.Date)
                || Field.DataFieldType.Equals(ExpressiveDataFieldTypeEnum.DateTime)
                || Field.DataFieldType.Equals(ExpressiveDataFieldTypeEnum.Number)
                || Field.DataFieldType.Equals(ExpressiveDataFieldTypeEnum.String)
                || ExpressionUtil.HasAggregatedFunctionInCalculatedField(x.CalculatedTree))
            {
                return false;
            }
            return true;
        }
        /// <summary>A FunctionSourceType value, read from the part content.</summary>
        public int SubType { get; set; }
    }
}
