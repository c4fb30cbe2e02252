/*
 * Holds the content of a form-style report part, whose fields sit in three kinds of containers:
 * Columns, Separators and the inherited CustomContainers. The field queries flatten these
 * containers into one list, but each query applies its own visibility filter and container order.
 * RemoveInvalidFields edits the containers in place and then reorders their positions. Paging is
 * read from the "Pagination" and "PageSize" entries in Properties, and the subtotal queries put
 * every subtotal field under a single blank ReportField.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Components.QueryExpressionTree.Options;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;

namespace MelsaLor.Framework.Models.ReportDesigner
{      
    public class ReportPartForm : ReportPartContent
    {
        private ContentContainer _columns;
        private ContentContainer _seperators;
        private string _htmlContent;

        public ReportPartForm()
        {
            Columns = new ContentContainer();
            Separators = new ContentContainer();
        }

        /// <summary>
        /// This method populate all selected fields in the report part
        /// </summary>        
        /// <returns></returns>
        public override List<ReportField> GetSelectedFields()
        {
            // Separators are left out here; fields must pass both the container's visible-element
            // filter and their own Visible flag.
            return new[] { Columns }.Concat(CustomContainers).SelectMany(x => x.GetVisibleElements(true).Select(t => t.Field).Where(c => c.Visible)).ToList();
        }

        public override List<ReportField> GetGroupingFields(bool applyDeepLevelEventIfGroupingFieldIsAggreatedField = false, bool notRemoveField = false, bool addDistinctOrAggregateField = true, bool isFromReportFields = true, bool excludeResetAfterAggregateField = false)
        {
            var result = new List<ReportField>();
            result.AddRange(GetGroupFunctionFields(Separators.GetVisibleElements(true).Select(x => x.Field).Where(x => x.Visible).ToList()));
            result.AddRange(GetGroupFunctionFields(Columns.GetVisibleElements(true).Select(x => x.Field).Where(x => x.Visible).ToList()));
            result.AddRange(GetGroupFunctionFields(CustomContainers.SelectMany(x => x.GetVisibleElements(true).Select(t => t.Field).Where(c => c.Visible)).ToList()));
            // Running fields are dropped, then fields that share a FieldNameAlias collapse to the
            // first one seen; because separators are added first, a separator and a column both
            // aliased "Region" leave only the separator's field.
            return result.Where(x => x.IsRunningField == false).GroupBy(x => x.FieldNameAlias).Select(x => x.First()).ToList();
        }

        /// <summary>
        /// This method will return all seperator fields defined in the report part
        /// </summary>        
        /// <returns></returns>
        public override List<ReportField> GetSeperatorFields()
        {
            // Unlike the grouping query, this returns every separator element, hidden ones
            // included.
            return Separators.Elements.Select(x => x.Field).ToList();
        }

        public override List<ReportField> GetCalculatedFields()
        {
            return new List<ReportField>();
        }

        public override List<ReportField> GetPagingFields()
        {
            return new List<ReportField>();
        }

        public override bool Paginable
        {
            get { return true; }
        }

        public override void RemoveInvalidFields(List<ReportField> availableReportFields)
        {
            // Remove columns which do not exist in the datasource
            Columns.Elements.RemoveAll(x => availableReportFields.All(e => e.FieldName != x.Field.FieldName));

            // Remove seperator which do not exist in the datasource
            Separators.Elements.RemoveAll(x => availableReportFields.All(e => e.FieldName != x.Field.FieldName));

            // We need to remove fields which do not exist in the datasource from custom containers
            foreach (var customContainer in CustomContainers)
            {
                customContainer.Elements.RemoveAll(x => availableReportFields.All(e => e.FieldName != x.Field.FieldName));
            }

            // Fix position
            ReorderContainerElementsPosition(new List<ContentContainer> { Columns, Separators }.Concat(CustomContainers).ToList());
        }

        /// <summary>
        /// This method returns all fields in the report part
        /// </summary>        
        /// <returns></returns>
        public override List<ReportField> GetFields()
        {
            // Separator fields are added without any visibility filter, while column and
            // custom-container fields pass the visible-element filter; no field-level Visible
            // check is made here.
            var result = new List<ReportField>();
            result.AddRange(Columns.GetVisibleElements(true).Select(x => x.Field));
            result.AddRange(Separators.Elements.Select(x => x.Field));
            result.AddRange(CustomContainers.SelectMany(x => x.GetVisibleElements(true).Select(t => t.Field)));
            return result;
        }

        public override List<Element> GetAllElements(bool visibleOnly = false)
        {
            // Order is separators, then columns, then custom containers;
            // GetAllElementsWithGroupingOrder below builds the same sequence.
            return new[] { Separators, Columns }.Concat(CustomContainers).SelectMany(x => x.GetVisibleElements(visibleOnly)).ToList();
        }



        public override List<Element> GetAllElementsWithGroupingOrder(bool visibleOnly = false)
        {
            return new[] { Separators, Columns }.Concat(CustomContainers).SelectMany(x => x.GetVisibleElements(visibleOnly)).ToList();
        }

        public override SubTotalOption GetSubTotals()
        {
            var result = new SubTotalOption();
            var allFields = GetAllFields(true);
            // Only fields with a non-empty SubTotalExpression take part in subtotals.
            var subTotalFields = allFields.Where(x => !string.IsNullOrEmpty(x.SubTotalExpression)).ToList();
            GetGroupingFields(true, true);

            // With no subtotal fields, the result is returned with FieldOptions never assigned.
            if (!subTotalFields.Any())
                return result;

            var fieldOptions = new Dictionary<ReportField, List<SubTotalFieldOption>>();
            result.FieldOptions = fieldOptions;

            var subTotalFieldOptions = subTotalFields.Select(x => new SubTotalFieldOption { Field = x }).ToList();
            // A new blank ReportField is the one key, so all subtotal options sit at a single
            // level rather than under any grouping field.
            var emptyField = new ReportField();
            fieldOptions[emptyField] = subTotalFieldOptions;

            // Only separators that also appear in the full field list are kept as subtotal
            // separators.
            result.Seperators = Separators.Elements.Select(x => x.Field).Where(x => allFields.Contains(x)).ToList();
            return result;
        }

        public ContentContainer Columns
        {
            get { return _columns; }
            set { _columns = value; }
        }

        public ContentContainer Separators
        {
            get { return _seperators; }
            set { _seperators = value; }
        }

        public string HtmlContent
        {
            get { return _htmlContent; }
            set { _htmlContent = value; }
        }

        public override string Type
        {
            // This constant is the type key that ReportPartDefinition.ReportPartType reports once
            // the content is deserialized.
            get { return "ReportPartForm"; }
        }

        public override string GetHtmlContent()
        {
            return HtmlContent;
        }

        public override void SetHtmlContent(string htmlContent)
        {
            HtmlContent = htmlContent;
        }

        public override PagingInfo GetPagingInfo()
        {
            // A non-null "Pagination" value must be a boolean, or the cast throws; when it is
            // false or missing, no paging info is returned.
            if (Properties["Pagination"] != null && (bool)Properties["Pagination"])
            {
                var result = new PagingInfo
                    {
                        PageIndex = 0,
                        PageSize = 50
                    };

                // PageSize defaults to 50; a stored value such as "25" is parsed to 25, and a
                // non-numeric value makes int.Parse throw a FormatException.
                if(Properties["PageSize"] != null)
                {
                    result.PageSize = int.Parse(Properties["PageSize"].ToString());
                }

                return result;
            }
            return null;
        }

        protected override List<string> GetReportFieldsDataTypes()
        {
            // Uses the grouping fields with default arguments, so running fields are excluded and
            // aliases are already de-duplicated before the distinct data types are taken.
            return GetGroupingFields().Select(x => x.DataFieldType).Distinct().ToList();
        }

        public override DefaultSubTotalOption GetDefaultSubtotalOption(int expanedLevel = -1)
        {
            var emptyField = new ReportField();
            var defaultOption = new DefaultSubTotalOption();

            // Builds a single level at ExpandedLevel 0, keyed by the empty-field constant, that
            // uses a blank grabbing field and joins on every separator field, hidden ones
            // included.
            defaultOption.Options.Add(TelteraKey.EmptyReportField, new DefaultSubTotalLevelOption()
            {
                GrabbingField = emptyField,
                JoinFields = GetSeperatorFields(),
                ExpandedLevel = 0
            });

            return defaultOption;
        }
    }
}
