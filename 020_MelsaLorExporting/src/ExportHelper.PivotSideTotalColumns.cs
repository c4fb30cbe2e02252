/*
 * Builds the side-total part of a pivot export and tells whether a header layout has a side area
 * to the left of the unit columns. GetPivotSideTotalColumns groups the records by the row fields
 * and by the column fields, then passes the shared result list to UpdateSideTotalColumns. After
 * that it appends one grand-total row per value element, with cells filled by
 * UpdateSideTotalCells. Those cells are keyed on the last row field that FindLastSummaryElement
 * picks, which is the last one not named as a date part.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Utility;
using MelsaLor.Logging;

namespace MelsaLor.Exporting
{
    public static partial class ExportHelper
    {
        /// <summary>
        /// Only header sets with more than two rows are checked. The entries are compared as
        /// dynamic, so any non-string entry must compare numerically with an int at runtime. For
        /// example, a first row of ["Name", 3] with maxUnitColumn 5 skips "Name", then finds 5 &gt;
        /// 3 and returns true.
        /// </summary>
        public static bool HaveSideOnTable(List<List<object>> headerRows, int maxUnitColumn)
        {
            if (headerRows.Count > 2)
            {
                var firstHeader = headerRows.First();
                foreach (dynamic first in firstHeader)
                {
                    if (!(first is string))
                    {
                        if (maxUnitColumn > first)
                        {
                            return true;
                        }

                        // When the current entry is not below the limit, the last entry of the
                        // first row is also tried, so a small trailing index still gives true.
                        dynamic last = firstHeader.Last();
                        if (!(last is string))
                        {
                            if (maxUnitColumn > last)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        public static List<List<object>> GetPivotSideTotalColumns(List<IDictionary<string, object>> records, List<Element> columnElements,
            List<Element> rowElements, List<Element> valueElements, List<object> fieldsMapping,
            bool addSideTotal = false, List<object> sideTotalMapping = null, List<object> subTotalMapping = null)
        {
            // Without a request and a mapping the caller gets null, not an empty list.
            if (!addSideTotal || sideTotalMapping == null)
            {
                return null;
            }

            var result = new List<List<object>>();

            var rowGroup = GroupByMany(records, rowElements.Select(x => x.Field), fieldsMapping);
            var columnGroup = GroupByMany(records, columnElements.Select(x => x.Field), fieldsMapping);

            UpdateSideTotalColumns(result,
                columnGroup,
                rowGroup,
                valueElements, sideTotalMapping, subTotalMapping);

            foreach (var pivotValue in valueElements)
            {
                // Each value element starts a new row whose first cell is the bold grand-total
                // label built from that element's name.
                var firstRow = string.Format(InputParamConstant.SummaryTotalStringFormat, InputParamConstant.SummaryGrandTotal,
                    pivotValue.Name);
                result.Add(new List<object>
                {
                    GenerateData(firstRow, pivotValue.Name, InputParamConstant.FontWeightHigh, InputParamConstant.ColorBlack)
                });

                // The cells go into the row just added. The row-field name is null when every row
                // element has a date-part name.
                UpdateSideTotalCells(result.Last(), rowGroup, pivotValue.Name, FindLastSummaryElement(rowElements)?.Name, records, sideTotalMapping);

                if (subTotalMapping != null)
                {
                    // The subtotal text comes from the first record only. With null or no records
                    // the cell is an empty string, yet it is still appended, so every total row
                    // gets the same number of cells.
                    var subTotalValue = records != null && records.Any() ? GetSubTotalValue(
                        pivotValue.Name,
                        records.First(), subTotalMapping, "") : string.Empty;

                    result.Last().Add(GenerateData(subTotalValue, pivotValue.Name, InputParamConstant.FontWeightHigh,
                        InputParamConstant.ColorBlack, fontStyle: InputParamConstant.FontStyleItalic));
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the last element whose lower-cased name is not in the lower-cased date-part
        /// list, or null if every element is excluded or the list is empty. For example, [Region,
        /// an element named as NameYear] yields Region.
        /// </summary>
        private static Element FindLastSummaryElement(List<Element> elements)
        {
            List<string> excludedNames = new List<string>
            {
                DBStructureConstant.NameYear,
                DBStructureConstant.NameYearQuarter,
                DBStructureConstant.NameYearBiannual,
                DBStructureConstant.NameYearDayOfMonth,
                DBStructureConstant.NameYearDayOfWeek,
                DBStructureConstant.NameYearQuarterBiannual,
                DBStructureConstant.NameYearQuarterDay,
                DBStructureConstant.NameYearQuarterMonthDay,
                DBStructureConstant.NameYearBiannualDayOfMonth,
                DBStructureConstant.NameQuarterBiannualDay,
                DBStructureConstant.NameQuarterBiannualMonthDay,
                DBStructureConstant.NameBiannualDayOfMonth
            }.Select(o => o.ToLower()).ToList();

            return elements.LastOrDefault(x => excludedNames.Contains(x.Name.ToLower()) == false);
        }
    }
}
