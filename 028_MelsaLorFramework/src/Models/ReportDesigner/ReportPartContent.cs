/*
 * Abstract base for a report part's content. Derived kinds supply the field lists (selected,
 * grouping, separator, calculated, elements), and this class combines them into a sorting order,
 * percentage options, default subtotal and grand total fields, and data-type checks. It also
 * re-links field ids and names to the current data source, and finds or renames report-part
 * references inside the HTML content via HtmlAgilityPack, writing changes back through
 * SetHtmlContent. Two flags are shared state: includeAggregatedFunction, which
 * IsNonAggregatedField reads, and excludeGroupingFields, which derived classes can read. The
 * paired Include/Exclude methods set them, and the selector wrappers set one before the call and
 * clear it after.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Components.QueryExpressionTree.Options;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Contracts;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Utility;
using MelsaLor.Resource;
using Newtonsoft.Json;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    /// <summary>
    /// Derived kinds implement the abstract field accessors. Most virtual members here return
    /// empty, null or no-op defaults, so a kind only overrides what it supports.
    /// </summary>
    public abstract class ReportPartContent : IReportPartContent
    {
        #region Constant Values
        public const string ColorThemeKey = "colorTheme";
        public const string IsDefaultThemeKey = "isDefaultTheme"; 
        #endregion

        /// <summary>
        /// Both bags start as empty instances, so Properties and Settings are non-null until a
        /// caller assigns null through the setter.
        /// </summary>
        private KeyValue properties = new KeyValue();
        private KeyValue settings = new KeyValue();
        /// <summary>
        /// Public mutable field, starts as an empty list rather than null.
        /// </summary>
        public List<CustomContentContainer> CustomContainers = new List<CustomContentContainer>(); 
        /// <summary>
        /// Defaults to false. While true, IsNonAggregatedField returns true for every field, so
        /// aggregated calculated fields pass the non-aggregated filters.
        /// </summary>
        private bool includeAggregatedFunction;

        /// <summary>
        /// Protected so derived kinds can read it. It is set by ExcludeGroupingFields and cleared
        /// by IncludeGroupingFields, including around the selector in
        /// GetFieldExcludeAggregatedGroupingField.
        /// </summary>
        protected bool excludeGroupingFields = false;
        #region Contracts

        public abstract string Type { get; }
        public abstract List<ReportField> GetSelectedFields();
        /// <summary>
        /// Within this class it is called as GetGroupingFields(true) for sorting, and with
        /// notRemoveField true from both GetAllFields and GetAllFieldsForGroupPecentage.
        /// </summary>
        public abstract List<ReportField> GetGroupingFields(bool applyDeepLevelEventIfGroupingFieldIsAggreatedField = false, bool notRemoveField = false, bool addDistinctOrAggregateField = true, bool isFromReportFields = true, bool excludeResetAfterAggregateField = false);
        public abstract List<ReportField> GetSeperatorFields();
        public abstract List<ReportField> GetCalculatedFields();
        public abstract void RemoveInvalidFields(List<ReportField> availableReportFields);
        public abstract List<ReportField> GetPagingFields();
        public abstract List<ReportField> GetFields();
        public abstract List<Element> GetAllElements(bool visibleOnly = false);
        public abstract SubTotalOption GetSubTotals(); 

        /// <summary>
        /// Calls GetSubTotals on every read; nothing is cached.
        /// </summary>
        public SubTotalOption SubTotalLevels => GetSubTotals();
        #endregion

        #region Properties

        public KeyValue Properties
        {
            get { return properties; }
            set { properties = value; }
        }

        public string SelectedMetric { get; set; }
        public string ReportPartParsedHTML { get; set; }

        public KeyValue Settings
        {
            get { return settings; }
            set { settings = value; }
        }

        public ContentContainer Title { get; set; }

        public ContentContainer Description { get; set; }

        public int ExpandedLevel { get; set; } = -1; //Always expand all Levels by default

        public int SelectedExpandedLevel { get; set; } = 0;

        public bool IsCrossFiltering { get; set; }

        public bool IsFormatted { get; set; }

        /// <summary>
        /// Uses runtime type tests, so a type derived from any listed kind also reports a theme.
        /// </summary>
        public bool HasTheme => IsReportPartContentKind<PivotTableContent>()
                                        || IsReportPartContentKind<NetTableContent>()
                                        || IsReportPartContentKind<StaticTableContent>()
                                        || IsReportPartContentKind<NetGraphContent>()
                                        || IsReportPartContentKind<PivotGridContent>()
                                        || IsReportPartContentKind<HtmlContent>()
                                        || IsReportPartContentKind<ReportPartGroup>()
                                        || IsReportPartContentKind<PlaceHolderContent>()
                                        || IsReportPartContentKind<TableContent>();
        #endregion

        /// <summary>
        /// True for T itself and for any type derived from T.
        /// </summary>
        public bool IsReportPartContentKind<T>() where T : ReportPartContent
        {
            return this is T;
        }

        #region Contracts
        /// <summary>
        /// The default is null, not an empty list, so callers must check before enumerating.
        /// </summary>
        public virtual List<ReportField> GetColumns() { return null; }

        // Typed views of the content: the content as the given kind, or null when it is another.
        public ReportPartGrid AsReportPartGrid() => this as ReportPartGrid;
        /// <summary>
        /// These five names all return the same cast as AsReportPartGrid, so each yields null
        /// unless the content derives from ReportPartGrid.
        /// </summary>
        public ReportPartGrid ToReportPartGrid() => AsReportPartGrid();
        public ReportPartGrid AsTableContent() => AsReportPartGrid();
        public ReportPartGrid GetSummaryReportContent() => AsReportPartGrid();
        public ReportPartGrid GetHtmlReportContent() => AsReportPartGrid();
        public ReportPartGrid FindGrid() => AsReportPartGrid();
        public ReportPartChart GetChartReportContent() => this as ReportPartChart;
        public ReportPartForm AsReportPartGrouping() => this as ReportPartForm;

        /// <summary>
        /// Builds the order as separator fields first, then visible non-aggregated grouping fields,
        /// then selected and calculated fields, and finally drops running fields. Union removes
        /// duplicates by ReportField's default equality and keeps the first position. Example:
        /// separators [A], grouping [A, B], selected [C], calculated [D] where D is a running field
        /// gives [A, B, C].
        /// </summary>
        public virtual List<ReportField> GetSortingFields()
        {
            var results = new List<ReportField>();

            //se the sorting based on data structure
            var seperatorFields = GetSeperatorFields();
            // This mutates the separator field objects themselves. Any field left at NONE becomes
            // ASCENDING and is flagged AutoSort, and this persists after the call.
            SetDefaultSortOrder(seperatorFields);

            results.AddRange(seperatorFields);

            // The argument true is the deep-level flag of GetGroupingFields.
            var sortingOrder = GetGroupingFields(true);
            // Exclude invisible fields from sorting order
            sortingOrder = sortingOrder.Where(x => x.Visible).ToList();
            //Remove aggregated fields
            sortingOrder = sortingOrder.Where(x => !x.HasAggregatedFunction).ToList();
            // Grouping fields already present as separators keep their separator position.
            results = results.Union(sortingOrder).ToList();

            // Remove fields in running subTotal from sorting order
            var fieldsMayBeSortingOrder = results.Union(GetSelectedFields()).Union(GetCalculatedFields()).ToList();

            // fieldsMayBeSortingOrder already starts with results, so this Union adds nothing new.
            // The running-field filter is what changes the list here.
            return results.Union(fieldsMayBeSortingOrder).Where(x => !x.IsRunningField).ToList();
        }

        #region Sub-Report-Part-Content grouping/sorting fields retaining

        /// <summary>
        /// No-op by default; kinds that keep calculated fields override it.
        /// </summary>
        public virtual void ClearCalculatedField()
        {
        }

        /*
         * in order to retain sorting/grouping
         * when dragging a whole sub-report-part-content
         * into another sub-report-part-content
         */
        public virtual List<ReportField> GetSubReportPartContentSeperatorFields()
        {
            // A new empty list on each call, so callers may add to it freely.
            return new List<ReportField>();
        }

        public virtual void ApplySubReportPartContentWithSeperatorFields(List<ReportField> subReportPartSeperatorFields)
        {
        } 
        #endregion

        /// <summary>
        /// True when any non-calculated field has no available field with the same name and the
        /// same function, compared case-insensitively. Two null functions count as equal. Example:
        /// a report field Amount/SUM matches an available Amount/sum. With an empty available list,
        /// any non-calculated field makes this true.
        /// </summary>
        public virtual bool HasInvalidFields(List<ReportField> availableReportFields)
        {
            return GetFields().Any(x => x.IsCalculated == false && !availableReportFields.Any(y => StringExtension.IsNotNullAndEquals(y.FieldName, x.FieldName) 
                && y.Function?.ToLower() == x.Function?.ToLower()));
        }

        /// <summary>
        /// The per-field check is delegated to ReportField.InvalidFunction with the whole function
        /// map.
        /// </summary>
        public virtual bool HasInvalidFunctions(Dictionary<string, List<ReportFunction>> availableFunctions)
        {
            return GetFields().Any(field => field.InvalidFunction(availableFunctions));
        }

        /// <summary>
        /// Each calculated report field takes the Id of the first source field with the same
        /// CalculatedName. Fields with no match keep their current FieldId.
        /// </summary>
        public virtual void UpdateCalculatedFieldIds(List<QuerySourceField> calculatedFields)
        {
            var calculatedFieldsInReport = GetFields().Where(x => x.IsCalculated);
            foreach (var fieldInReport in calculatedFieldsInReport)
            {
                var calculatedField = calculatedFields.FirstOrDefault(x => StringExtension.IsNotNullAndEquals(fieldInReport.CalculatedName, x.CalculatedName));
                if (calculatedField != null)
                {
                    fieldInReport.FieldId = calculatedField.Id;
                }
            }
        }

        /// <summary>
        /// Matches each field's RelationshipName against relationship aliases. The first match
        /// wins, and unmatched fields keep their RelationshipId.
        /// </summary>
        public virtual void UpdateRelationshipIds(List<Relationship> relationships)
        {
            var fields = GetFields();

            foreach (var field in fields)
            {
                var relationship = relationships.FirstOrDefault(x => StringExtension.IsNotNullAndEquals(x.Alias, field.RelationshipName));
                if (relationship != null)
                {
                    field.RelationshipId = relationship.Id;
                }
            }
        }

        /// <summary>
        /// Matches on the query source field's Name against the report field's FieldName. The first
        /// match supplies FieldId.
        /// </summary>
        public virtual void UpdateDynamicQuerySourceFieldIds(List<QuerySourceField> dynamicQuerySourceFields)
        {
            var fields = GetFields();

            foreach (var field in fields)
            {
                var querySourceField = dynamicQuerySourceFields.FirstOrDefault(x => StringExtension.IsNotNullAndEquals(x.Name, field.FieldName));
                if (querySourceField != null)
                {
                    field.FieldId = querySourceField.Id;
                }
            }
        }

        /// <summary>
        /// Re-syncs each report field with the available field of the same FieldName. It copies
        /// OriginalName and Visible, and renames the field to the alias when one is set.
        /// </summary>
        public virtual void UpdateFields(List<ReportField> availableReportFields)
        {
            var reportFields = GetFields();

            foreach (var reportField in reportFields)
            {
                var availableField = availableReportFields.FirstOrDefault(af => StringExtension.IsNotNullAndEquals(af.FieldName, reportField.FieldName));
                if (availableField != null)
                {
                    reportField.OriginalName = availableField.OriginalName;
                    // After this rename, a later call matches by the new name. An aliased field
                    // therefore stops matching the same available entry unless the alias equals
                    // its FieldName.
                    reportField.FieldName = string.IsNullOrEmpty(availableField.FieldNameAlias) ? availableField.FieldName : availableField.FieldNameAlias;
                    reportField.Visible = availableField.Visible;
                }
            }
        }

        /// <summary>
        /// Produces at most one option. Its groups are the separator fields and its percentage
        /// fields come from the normal or total percentage filter. When nothing qualifies, the
        /// result is an empty list.
        /// </summary>
        public virtual List<PercentageOption> GetPercentageOptions(bool fromNormalField = true, bool ignoreRemoveField = false)
        {
            var result = new List<PercentageOption>();
            var allFields = GetAllFieldsForGroupPecentage();
            // The total path does not filter allFields. It builds cloned percent-of-group fields
            // from visible elements and uses allFields only to look up matches.
            var cleanFields = fromNormalField ? GetPercentageFormatNormalField(allFields) : GetPercentageFormatTotalField(allFields);
            if (!cleanFields.Any()) return result;
            var percentageFields = GetPercentageFieldOption(cleanFields, allFields);
            result.Add(new PercentageOption { GroupFields = GetSeperatorFields(), PercentageFields = percentageFields });
            return result;

        }
        #endregion

        #region Expanded Level

        /// <summary>
        /// True when all levels are shown (-1) or the level equals the selected one, with a
        /// negative selection read as 0. Example: ExpandedLevel 0 with SelectedExpandedLevel -2
        /// gives true; ExpandedLevel 1 with selection 2 gives false.
        /// </summary>
        public virtual bool IsExpandAll()
        {
            return ExpandedLevel == -1 || ExpandedLevel == (SelectedExpandedLevel < 0 ? 0 : SelectedExpandedLevel);
        }

        /// <summary>
        /// Level 0 yields no grouping fields. Any negative level keeps all of them, and level n
        /// keeps the first n + 1. Example: five fields at level 1 run RemoveRange(2, 3) and keep
        /// two.
        /// </summary>
        public List<ReportField> RemoveGroupingFieldsByExpandedLevel(List<ReportField> groupingFields, bool applyDeepLevelEventIfGroupingFieldIsAggreatedField)
        {
            if (ExpandedLevel == 0) return new List<ReportField>();

            // A shallow copy, so RemoveRange never alters the caller's list, though the field
            // objects are shared.
            var result = groupingFields.Select(e => e).ToList();
            //remove expanded level
            if (ExpandedLevel >= 0)
            {
                if (result.Count > (ExpandedLevel + 1))
                    result.RemoveRange(ExpandedLevel + 1, result.Count - 1 - ExpandedLevel);
            }

            return result;
        }

        #endregion

        #region Util Functions

        /// <summary>
        /// The grouping fields are requested with notRemoveField true and the caller's deep-level
        /// flag, then merged without duplicates.
        /// </summary>
        public virtual List<ReportField> GetAllFields(bool applyDeepLevelEventIfGroupingFieldIsAggreatedField = false)
        {
            var result = GetSelectedFields().Union(GetGroupingFields(applyDeepLevelEventIfGroupingFieldIsAggreatedField, true)).Union(GetSeperatorFields()).Union(GetCalculatedFields()).ToList();
            return result;
        }

        /// <summary>Fields of the given sections; the part content is the only section this part holds.</summary>
        public List<ReportField> GetAllFields(params Constants.SECTIONS[] sections)
        {
            // An empty sections array, or one without PartContent, yields an empty list.
            return sections.Contains(Constants.SECTIONS.PartContent) ? GetAllFieldsForGroupPecentage() : new List<ReportField>();
        }

        public virtual List<ReportField> GetAllFieldsForGroupPecentage()
        {
            // The same union as GetAllFields(true), kept as its own virtual so kinds can override
            // it separately.
            var result = GetSelectedFields().Union(GetGroupingFields(true, true)).Union(GetSeperatorFields()).Union(GetCalculatedFields()).ToList();
            return result;
        }

        /// <summary>
        /// For node grouping
        /// </summary>
        /// <param name="visibleOnly"></param>
        /// <returns></returns>
        public virtual List<Element> GetAllElementsWithGroupingOrder(bool visibleOnly = false)
        {
            // By default the element order is the plain GetAllElements order; grouping kinds
            // override this.
            return GetAllElements(visibleOnly);
        }
        #endregion

        #region Default SubTotals/GrandTotals
        public virtual List<ReportField> GetDefaultSubTotalFields()
        {
            // Only visible elements count. An element qualifies when its dataFormattings.subTotal
            // value equals FieldSortType.NONE and FieldUtil.TreatAsNormalSubTotal accepts its
            // field.
            var result = GetAllElements(true)
                .Where(x => CheckSubtotalAndGrandTotal(x))
                .Select(x => x.Field).ToList();
            return result;
        }
        /// <summary>
        /// Only for pivotgrid, graph, NetChart and pivotTable
        /// </summary>
        /// <returns></returns>
        public virtual List<ReportField> GetDefaultGrandTotalFields()
        {
            // The same test as subtotals, but reading the dataFormattings.grandTotal path.
            var result = GetAllElements(true)
                .Where(x => CheckGrandTotal(x))
                .Select(x => x.Field).ToList();
            return result;
        }
        /// <summary>
        /// Only for net table
        /// </summary>
        /// <returns></returns>
        public virtual List<ContentContainer> GetAllContainers()
        {
            return new List<ContentContainer>() { };
        }
        #endregion

        public virtual DefaultSubTotalOption GetDefaultSubtotalOption(int expanedLevel = -1)
        {
            // An empty option, meaning no default subtotal levels unless a kind overrides this.
            return new DefaultSubTotalOption() { };
        }

        public virtual DefaultSubTotalOption GetDefaultGrandtotalOption()
        {
            // A single entry keyed by TelteraKey.EmptyReportField, holding a blank grabbing field,
            // no join fields and ExpandedLevel 99.
            var opiton = new DefaultSubTotalOption() { };
            var grabbingReportField = new ReportField() { };
            opiton.Options.Add(TelteraKey.EmptyReportField, new DefaultSubTotalLevelOption()
            {
                GrabbingField = grabbingReportField,
                JoinFields = new List<ReportField>() { },
                ExpandedLevel = 99
            });
            return opiton;
        }

        [TelteraJsonIgnore]
        public virtual bool IsHorizontalDrilldown => false;

        #region NON-AGGREGATED FIELD

        /// <summary>
        /// Returns true when the include flag is set. Otherwise it returns true only when the
        /// field's calculated tree has no aggregated function.
        /// </summary>
        public bool IsNonAggregatedField(ReportField reportField)
        {
            if (this.includeAggregatedFunction) return true;
            return ExpressionUtil.HasAggregatedFunctionInCalculatedField(reportField.CalculatedTree) == false;
        }

        #endregion

        #region Pivot Column Limit

        public virtual List<ReportField> GetPivotColumnLimit()
        {
            return new List<ReportField>();
        }

        /// <summary>
        /// This method is for serializing
        /// </summary>
        /// <returns></returns>
        public virtual ReportField GetFieldForPercentageOfSubTotal()
        {
            return new ReportField();
        }

        public virtual void PopulateAdditionalProperties()
        {
        }

        #endregion

        #region Util functions

        /// <summary>
        /// Reads obj[propertyName] through dynamic binding. Any exception, including a runtime
        /// binder error when obj has no string indexer, returns null instead.
        /// </summary>
        public dynamic GetPropertyValue(object obj, string propertyName)
        {
            try
            {
                dynamic rpc = obj;
                return rpc[propertyName];
            }
            catch
            {
                return null;
            }
        }

        #region Clean-Up Functions
        /// <summary>
        /// Returns true on the first field whose calculated tree has an aggregated function. Fields
        /// without a tree, and an empty list, give false.
        /// </summary>
        protected bool ContainsAggregatedField(List<ReportField> fields)
        {
            foreach (var field in fields)
            {
                if (field.CalculatedTree != null)
                {
                    if (ExpressionUtil.HasAggregatedFunctionInCalculatedField(field.CalculatedTree))
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Fields without a calculated tree are always kept. Fields with one are kept only when
        /// IsNonAggregatedField allows them, so all pass while the include flag is set.
        /// </summary>
        protected List<ReportField> GetNonAggregatedFields(List<ReportField> fields)
        {
            var result = new List<ReportField>();

            foreach (var field in fields)
            {
                if (field.CalculatedTree != null)
                {
                    if (!IsNonAggregatedField(field)) continue;
                }
                result.Add(field);
            }

            return result;
        }

        /// <summary>
        /// Keeps each field whose function starts with the group-function prefix. The other tests
        /// depend on every element, visible or not. When any element uses a group function,
        /// calculated fields pass the aggregated or non-aggregated check. Otherwise, when any
        /// element has an aggregated calculated field, all non-aggregated fields pass. When neither
        /// holds, only prefix-function fields are returned.
        /// </summary>
        protected List<ReportField> GetGroupFunctionFields(List<ReportField> fields)
        {
            var result = new List<ReportField>();
            // GetAllElements() is called with visibleOnly false, so hidden elements also decide
            // both flags.
            var allFields = GetAllElements().Select(x => x.Field).ToList();
            var nonAggregatedFieldAllowed = ContainsGroupFunctionField(allFields);
            var hasAggregatedField = ContainsAggregatedField(allFields);

            foreach (var field in fields)
            {
                if (!string.IsNullOrWhiteSpace(field.Function))
                {
                    if (field.Function.StartsWith(ReportPartConstant.GroupFunctionPreKey, StringComparison.InvariantCultureIgnoreCase))
                    {
                        result.Add(field);
                        continue;
                    }
                }
                if (nonAggregatedFieldAllowed && field.CalculatedTree != null && (ExpressionUtil.GetAggregatedFunction(field.CalculatedTree) != null || IsNonAggregatedField(field)))
                {
                    result.Add(field);
                    continue;
                }
                if(hasAggregatedField) 
                {
                    if (field.CalculatedTree != null)
                    {
                        if (!IsNonAggregatedField(field))
                            continue; 
                    }
                    result.Add(field);
                }
            }

            return result;
        }

        /// <summary>
        /// The complement of the prefix test above: drops only fields whose function starts with
        /// the group-function prefix, compared case-insensitively.
        /// </summary>
        protected List<ReportField> GetNonGroupFunctionFields(List<ReportField> fields)
        {
            var result = new List<ReportField>();
            foreach (var field in fields)
            {
                if (!string.IsNullOrWhiteSpace(field.Function))
                {
                    if (field.Function.StartsWith(ReportPartConstant.GroupFunctionPreKey, StringComparison.InvariantCultureIgnoreCase))
                        continue;
                }
                result.Add(field);
            }
            return result;
        }

        /// <summary>
        /// Normal percentage fields come first, followed by the clones built from total formats.
        /// </summary>
        protected List<ReportField> GetPercentageFormatField(List<ReportField> fields)
        {
            var result = GetPercentageFormatNormalField(fields);
            result.AddRange(GetPercentageFormatTotalField(fields));
            return result;
        }

        protected List<ReportField> GetPercentageFormatNormalField(List<ReportField> fields)
        {
            // Matches a percent format id or the CreateNewHiddenPercenOfGroupField flag. A field
            // with no Formating is excluded through the null-conditional and ?? false.
            var result = fields.Where(x => (!string.IsNullOrEmpty(x.Formating?.Format) && PercentageFormat(x.Formating.Format)) || (x.Formating?.CreateNewHiddenPercenOfGroupField ?? false)
            ).ToList();
            return result;
        }

        protected List<ReportField> GetPercentageFormatTotalField(List<ReportField> fields)
        {
            var results = new List<ReportField>();
            // Iterates visible elements, not the passed fields. Each element with a percent total
            // format adds a clone of its field made by ClonePercenOfGroupField.
            GetAllElements(true).ForEach(e =>
            {
                if(!string.IsNullOrEmpty(e.Formating.TotalFormat) && PercentageFormat(e.Formating.TotalFormat))
                {
                    var cloneField = e.Field.ClonePercenOfGroupField();
                    var carryOverField = fields.Where(item => FieldUtil.EqualsReportField(item, cloneField)).FirstOrDefault();
                    // When the clone matches a passed field under FieldUtil.EqualsReportField, it
                    // is switched to a Count aggregation and its calculated tree children are
                    // cleared.
                    if (carryOverField != null)
                    {
                        cloneField.AggregationFunction = ReportPartConstant.Count;
                        cloneField.CalculatedTree.RemoveChildren();
                    }
                    else
                    {
                        // remove children if orign tag is not changed
                        if (cloneField.OrignalTag == HTMLTagNameConstant.DIV && cloneField.CalculatedTree != null)
                            cloneField.CalculatedTree.RemoveChildren();
                    }

                    results.Add(cloneField);
                }
            });
            return results;
        }

        private bool PercentageFormat(string format)
        {
            // A null or empty format is never a percentage format; otherwise membership in
            // Formating.PercentFormatIds decides.
            if (string.IsNullOrEmpty(format)) return false;
            return Formating.PercentFormatIds.Contains(format);
        }
        #endregion

        protected List<FieldOption> GetPercentageFieldOption(List<ReportField> percentageFields, List<ReportField> allFields)
        {
            // One option per percentage field. DisplayName, ReportName and FieldName all take the
            // field's FieldName, and the grouping type and level come from PivotType and
            // GroupIndex.
            var result = percentageFields.Select(e => new FieldOption
            {
                DisplayName = e.FieldName,
                ReportName = e.FieldName,
                FieldName = e.FieldName,
                RelationShipId = e.RelationshipId,
                SortIndex = e.SortIndex,
                Visible = e.Visible,
                ReportField = e,
                SubTotalType = e.SubTotalType,
                GroupingType = e.PivotType,
                GroupLevel = e.GroupIndex
            }).ToList();
            return result;
        }
        #endregion

        #region Contracts

        /// <summary>
        /// Value of HTML report part, or json string (for qsf) of dynamic report part
        /// </summary>
        /// <returns></returns>
        public virtual string GetHtmlContent()
        {
            // The empty string default means the HTML helpers below find nothing for kinds that
            // don't override this.
            return string.Empty;
        }

        /// <summary>
        /// Value of HTML report part, or json string (for qsf) of dynamic report part
        /// </summary>
        /// <returns></returns>
        public virtual void SetHtmlContent(string htmlContent)
        {
        }

        /// <summary>
        /// Expand level when report first init
        /// </summary>
        /// <returns></returns>
        public virtual int DefaultExpandLevel()
        {
            return 0;
        }

        /// <summary>
        /// Paging info
        /// </summary>
        /// <returns></returns>
        public virtual PagingInfo GetPagingInfo()
        {
            return null;
        }

        /// <summary>
        /// Checks invalid fields in ReportPart using datatype: isBoolean,isDateTime, isDateTimeOffset
        /// </summary>
        public virtual void ValidateReportFieldsUsingInvalidDataTypes()
        {
            // Throws instead of returning a result. When any visible element's data type is bool,
            // datetime, datetimeoffset or time, it raises one model error under an empty key.
            var invalidDataTypes = new List<string>() { DbTypeName.Bool, DbTypeName.DateTime, DbTypeName.DatetimeOffset, DbTypeName.Time };
            var DataTypes = GetReportFieldsDataTypes();
            if (DataTypes.Count > 0)
            {
                if (DataTypes.Any(x => invalidDataTypes.Contains(x)))
                {
                    var modelErrors = new ModelErrors();
                    modelErrors.AddError(string.Empty, Messages.ReportFieldUsingInvalidDataTypeInSortOrGroupingField);
                    throw new TelteraModelException(modelErrors);
                }
            }
        }

        public virtual bool Paginable => true;

        /// <summary>
        /// Supported in net, pivot, pivotGrid table
        /// </summary>
        [TelteraJsonIgnore]
        public virtual bool AddColumnSideTotal => false;
        public virtual void SetAddColumnSideTotal(bool value) { }

        /// <summary>
        /// 0 for disable, 1 drill down, 2 drill through
        /// </summary>
        public virtual int DrilldownType => 0;

        #endregion

        #region Utility methods

        /// <summary>
        /// Only fields at NONE change, to ASCENDING. AutoSort marks that the order was filled in
        /// here rather than chosen.
        /// </summary>
        protected void SetDefaultSortOrder(List<ReportField> fields)
        {
            fields.ForEach(x =>
            {
                if (x.Sort.Equals(FieldSortType.NONE))
                {
                    x.Sort = FieldSortType.ASCENDING;
                    x.AutoSort = true;
                }
            });
        }

        /// <summary>
        /// Reorder the element postions of containers
        /// For updating the container element postion after moving column
        /// </summary>
        /// <param name="containers">List of containers</param>
        protected void ReorderContainerElementsPosition(List<ContentContainer> containers)
        {
            // Renumbers each container's elements from 1 in list order, so after a move three
            // elements get 1, 2, 3. A null list is a no-op.
            if (containers == null)
                return;

            foreach (var container in containers)
            {
                int index = 1;
                container.Elements.ForEach(e =>
                {
                    e.Position = index++;
                });
            }
        }

        /// <summary>
        /// Exclude aggregated functions for this report part content
        /// Methods which are using this include GetSortingFields and GetGroupingFields.
        /// </summary>
        public void ExcludeAggregatedFunction()
        {
            this.includeAggregatedFunction = false;
        }

        /// <summary>
        /// Include aggregated functions for this report part content
        /// Methods which are using this include GetSortingFields and GetGroupingFields.
        /// </summary>
        public void IncludeAggregatedFunction()
        {
            this.includeAggregatedFunction = true;
        }

        /// <summary>
        /// The flag ends false after the call whatever it was before. It is not reset if the
        /// selector throws.
        /// </summary>
        public List<ReportField> GetFieldIncludeAggregatedFunction(Func<List<ReportField>> selector)
        {
            IncludeAggregatedFunction();
            var result = selector();
            ExcludeAggregatedFunction();
            return result;
        }

        /// <summary>
        /// Sets excludeGroupingFields only for the duration of the selector, then clears it; like
        /// the method above, it is not reset on an exception.
        /// </summary>
        public List<ReportField> GetFieldExcludeAggregatedGroupingField(Func<List<ReportField>> selector)
        {
            ExcludeGroupingFields();
            var result = selector();
            IncludeGroupingFields();
            return result;
        }

        public void ExcludeGroupingFields()
        {
            this.excludeGroupingFields = true;
        }

        public void IncludeGroupingFields()
        {
            this.excludeGroupingFields = false;
        }


        protected virtual List<string> GetReportFieldsDataTypes()
        {
            // Distinct non-null DataFieldType values of visible elements only, feeding
            // ValidateReportFieldsUsingInvalidDataTypes.
            return GetAllElements(true).Where(x => x.Field.DataFieldType != null).Select(e => e.Field.DataFieldType).Distinct().ToList();
        }

        /// <summary>
        /// True on the first field whose function starts with the group-function prefix, compared
        /// case-insensitively in the invariant culture.
        /// </summary>
        private bool ContainsGroupFunctionField(List<ReportField> fields)
        {
            foreach (var field in fields)
            {
                if (!string.IsNullOrWhiteSpace(field.Function))
                {
                    if (field.Function.StartsWith(ReportPartConstant.GroupFunctionPreKey, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private bool CheckSubtotalAndGrandTotal(Element e, string key = "dataFormattings.subTotal")
        {
            // The value is read by property path from the element. A missing value gives false, as
            // does any value other than FieldSortType.NONE.
            var subtotal = e.GetPropertyValueByPath(key);
            #region Dynamic changed
            if (subtotal != null && subtotal == FieldSortType.NONE)
            {
                return FieldUtil.TreatAsNormalSubTotal(e.Field) == true;
            }
            return false;
            #endregion
        }

        private bool CheckGrandTotal(Element e)
        {
            return CheckSubtotalAndGrandTotal(e, "dataFormattings.grandTotal");
        }

        public void UpdatePropertiesByKey(string key, object value)
        {
            // Writes through the KeyValue indexer of the current Properties bag.
            Properties[key] = value;
        }
        #endregion

        /// <summary>The content as a map part, or null when it is another kind.</summary>
        public ReportPartMap GetMapContent() => this as ReportPartMap;

        #region Sub-report parts embedded in the HTML content

        /// <summary>
        /// The report part with the given id when the HTML content refers to it, else null.
        /// </summary>
        public ReportPartDefinition GetReportPartFromHTMLContent(Guid reportPartId)
        {
            // A plain substring search for the id in its default hyphenated form, ignoring case.
            // On a hit it returns a new definition with only Id set, not a loaded part.
            var htmlContent = GetHtmlContent();
            if (string.IsNullOrEmpty(htmlContent) || htmlContent.IndexOf(reportPartId.ToString(), StringComparison.OrdinalIgnoreCase) < 0)
            {
                return null;
            }

            return new ReportPartDefinition { Id = reportPartId };
        }

        /// <summary>
        /// The id attribute of the first HTML element whose attributes refer to the report part,
        /// or null when no element does.
        /// </summary>
        public string GetUniqueIdAssignedForElement(Guid reportPartId)
        {
            // Parses the HTML and takes the first element, in document order, with a non-id
            // attribute containing the part id. It returns that element's id attribute, or null
            // when no element matches or the match has no id.
            var htmlContent = GetHtmlContent();
            if (string.IsNullOrEmpty(htmlContent))
            {
                return null;
            }

            var document = new HtmlAgilityPack.HtmlDocument();
            document.LoadHtml(htmlContent);
            // id attributes are skipped, so an element whose own id merely contains the guid does
            // not count as a reference.
            var element = document.DocumentNode.Descendants().FirstOrDefault(node => node.Attributes.Any(a => a.Name != "id"
                && a.Value != null && a.Value.IndexOf(reportPartId.ToString(), StringComparison.OrdinalIgnoreCase) >= 0));
            return element?.GetAttributeValue("id", null);
        }

        /// <summary>
        /// Gives the element assigned to the source part the unique id of the destination part in
        /// the HTML content, and returns the destination part id that replaces the source one.
        /// </summary>
        public string GetHTMLContentFromReportPart(Guid sourceReportId, Guid sourceReportPartId, string sourceUniqueId,
            Guid destinationReportId, Guid destinationReportPartId, string destinationUniqueId)
        {
            var htmlContent = GetHtmlContent();
            // Nothing is rewritten unless the HTML and both unique ids are non-empty.
            if (!string.IsNullOrEmpty(htmlContent) && !string.IsNullOrEmpty(sourceUniqueId) && !string.IsNullOrEmpty(destinationUniqueId))
            {
                var document = new HtmlAgilityPack.HtmlDocument();
                document.LoadHtml(htmlContent);
                // Every element whose id equals sourceUniqueId exactly, case-sensitively, gets the
                // destination id.
                foreach (var node in document.DocumentNode.Descendants().Where(n => n.GetAttributeValue("id", null) == sourceUniqueId).ToList())
                {
                    node.SetAttributeValue("id", destinationUniqueId);
                }
                SetHtmlContent(document.DocumentNode.OuterHtml);
            }

            // The destination part id is returned in every case, even when no element was renamed.
            return destinationReportPartId.ToString();
        }

        #endregion
    }
}
