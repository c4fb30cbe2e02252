/*
 * Builds export models from report designer elements and form HTML. Subreport elements are picked
 * out of element lists when they have a subreport status under their report id. That id is then
 * read back from a given element, or from the first element whose field alias matches.
 * GetRepeaters turns form markup into a tree: it makes a FormRepeater for each node found,
 * recurses into nodes that hold table rows, and fills each repeater through GetNoneRepeater.
 * GetNoneRepeater turns each th cell that belongs to the repeater's own row into a field,
 * subtotal, grand total and date time element. GetFormElements does the same conversion for every
 * th cell, with no filtering and no parents.
 */
using HtmlAgilityPack;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Exporting
{
    public static partial class ExportHelper
    {
        /// <summary>
        /// The lists are scanned in the order passed, and matches keep that order; an element
        /// passed in two lists is added twice. Properties is read dynamically, so the path Report,
        /// Id, SubreportStatus is resolved at run time.
        /// </summary>
        public static List<Element> GetSubReportElements( params List<Element>[] allElements)
        {
            var subElements = new List<Element>();
            foreach (var elements in allElements)
            {
                foreach (var element in elements)
                {
                    dynamic value = element.Properties;
                    if (value["Report"]["Id"]["SubreportStatus"] != null)
                    {
                        subElements.Add(element);
                    }
                }
            }
            return subElements;
        }

        public static object GetSubReport(List<Element> subReportElements, string fieldNameAlias)
        {
            // Only the first element whose alias matches is used. With no match, ele is null and
            // the overload below returns null.
            var ele = subReportElements.FirstOrDefault(x => x.Properties["Field"]["FieldNameAlias"] == fieldNameAlias);
            return GetSubReport(ele);
        }

        public static object GetSubReport(Element element)
        {
            if (element != null)
            {
                dynamic value = element.Properties;
                // Returns the whole Report Id value, not the SubreportStatus entry that
                // GetSubReportElements tested.
                return value["Report"]["Id"];
            }
            else return null;
        }

        public static List<FormRepeater> GetRepeaters(HtmlNode htmlNode, List<object> fieldsMapping, FormElement parent = null)
        {
            var repeaters = new List<FormRepeater>();
            var htmlNodes = FindChildNodesByName(htmlNode);
            foreach (var node in htmlNodes)
            {
                var formRepeater = new FormRepeater();
                formRepeater.OuterHtml = node.OuterHtml;
                formRepeater.InnerHtml = node.InnerHtml;
                formRepeater.Parent = parent;
                formRepeater.Childrent = new List<FormElement>();
                // Nested rows are handled by recursing with this repeater as parent, so child
                // repeaters come before this repeater's own elements in Childrent.
                if (node.Descendants("tr").Any())
                {
                    var repeaterChildren = GetRepeaters(node, fieldsMapping, formRepeater);
                    formRepeater.Childrent.AddRange(repeaterChildren);
                }
                var formElements = GetNoneRepeater(node, fieldsMapping, formRepeater);
                formRepeater.Childrent.AddRange(formElements);
                repeaters.Add(formRepeater);
            }
            return repeaters;
        }

        public static List<FormElement> GetNoneRepeater(HtmlNode htmlNode, List<object> fieldsMapping, FormRepeater parent)
        {
            var elements = new List<FormElement>();

            #region 1. Field element
            // Each of the four regions walks every th under htmlNode again, so one cell yields
            // four elements, grouped by kind. A cell is kept only when it has no tr ancestor or
            // its nearest tr has the same inner HTML as the repeater. For example, a th inside a
            // nested row is skipped here, because the recursive GetRepeaters call builds it under
            // the nested repeater.
            var fieldNodes = htmlNode.Descendants("th");
            foreach (var fieldNode in fieldNodes)
            {
                var ancestors = fieldNode.Ancestors("tr");
                // parent is dereferenced only here, when a tr ancestor exists. The match compares
                // text, so two distinct rows with identical markup both pass.
                if (ancestors.Any() && string.Equals(ancestors.First().InnerHtml, parent.InnerHtml) == false) continue;

                var element = new FormField(fieldNode);

                element.Parent = parent;
                elements.Add(element);
            }
            #endregion

            #region 2. Sub Total element
            var subTotalNodes = htmlNode.Descendants("th");
            foreach (var subTotalNode in subTotalNodes)
            {
                var ancestors = subTotalNode.Ancestors("tr");
                if (ancestors.Any())
                {
                    if (ancestors.First().InnerHtml != parent.InnerHtml) continue;
                }
                // Trim removes each listed character, not the whole sequence, from both ends
                // before decoding; for example "&nbsp;Total&nbsp;" becomes "Total". The smart tag
                // check runs against the whole htmlNode.
                var element = new FormSubTotal(subTotalNode, IsSmartTagInvisible(System.Web.HttpUtility.HtmlDecode(subTotalNode.InnerText.Trim("\r\n &nbsp;".ToCharArray())), htmlNode));
                element.Parent = parent;
                elements.Add(element);
            }
            #endregion

            #region 3. Grand Total element
            var grandTotalNodes = htmlNode.Descendants("th");
            foreach (var grandTotalNode in grandTotalNodes)
            {
                var ancestors = grandTotalNode.Ancestors("tr");
                if (ancestors.Any())
                {
                    if (ancestors.First().InnerHtml != parent.InnerHtml) continue;
                }
                var element = new FormGrandTotal(grandTotalNode, IsSmartTagInvisible(System.Web.HttpUtility.HtmlDecode(grandTotalNode.InnerText.Trim("\r\n &nbsp;".ToCharArray())), htmlNode));
                element.Parent = parent;

                elements.Add(element);
            }
            #endregion

            #region 4. Datetime element
            var dateTimeNodes = htmlNode.Descendants("th");
            foreach (var dateTimeNode in dateTimeNodes)
            {
                var ancestors = dateTimeNode.Ancestors("tr");
                if (ancestors.Any())
                {
                    if (ancestors.First().InnerHtml != parent.InnerHtml) continue;
                }
                var element = new FormDateTime(dateTimeNode);
                element.Parent = parent;

                elements.Add(element);
            }
            #endregion

            return elements;
        }

        /// <summary>
        /// Get child elements
        /// </summary>
        /// <param name="htmlNode"></param>
        /// <returns></returns>
        public static List<FormElement> GetFormElements(HtmlNode htmlNode)
        {
            var elements = new List<FormElement>();
            #region 1. Field element
            // Unlike GetNoneRepeater, no row filter or Parent is applied: every th under htmlNode,
            // at any depth, produces a field. The regions below add a subtotal, grand total and
            // date time element for the same cell, grouped by kind.
            var allTh = htmlNode.Descendants("th");
            foreach (var th in allTh)
            {
                var formField = new FormField(th);
                elements.Add(formField);
            }
            #endregion

            #region 2. Total element
            var subTotalNodes = htmlNode.Descendants("th");
            foreach (var subTotalNode in subTotalNodes)
            {
                var element = new FormSubTotal(subTotalNode, IsSmartTagInvisible(System.Web.HttpUtility.HtmlDecode(subTotalNode.InnerText.Trim("\r\n &nbsp;".ToCharArray())), htmlNode));
                elements.Add(element);
            }
            #endregion

            #region 3. Grand Total element
            var grandTotalNodes = htmlNode.Descendants("th");
            foreach (var grandTotalNode in grandTotalNodes)
            {
                var element = new FormGrandTotal(grandTotalNode, IsSmartTagInvisible(System.Web.HttpUtility.HtmlDecode(grandTotalNode.InnerText.Trim("\r\n &nbsp;".ToCharArray())), htmlNode));
                elements.Add(element);
            }
            #endregion

            #region 4. DateTime element
            var dateTimeNodes = htmlNode.Descendants("th");
            foreach (var dateTimeNode in dateTimeNodes)
            {
                var element = new FormDateTime(dateTimeNode);
                elements.Add(element);
            }
            #endregion

            // An htmlNode without th cells gives an empty list.
            return elements;
        }

    }
}
