/*
 * Renders a drill-down grid report part as HTML table markup, one table or several PDF page tables
 * with a page-break tag after each. The fields here hold shared state: the PDF part's BuildTable
 * sets the columns per page and the paging flag, and steps currentPage while each page's header
 * and body are built. CreateHeader picks the paged or full header from that state.
 */
using System.Collections.Generic;
using HtmlTags;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Utility;
using MelsaLor.Framework.Models.ReportDesigner;
using System.Dynamic;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Enums;

namespace MelsaLor.Exporting.Html.Builder
{
    public partial class HtmlGridDrillDownBuilder : BaseHtmlGridBuilder
    {
        /// <summary>
        /// Page index for the table now being built; the paged header and body read it rather than
        /// taking it as an argument.
        /// </summary>
        private int currentPage;
        public HtmlGridDrillDownBuilder()
        {
            
        }

        /// <summary>
        /// Grouping, separated and calculated field aliases in column order, filled when the
        /// grouping header or the table body is built.
        /// </summary>
        private List<string> AllFieldsNameAlias { get; set; }
        private int TotalRunTime { get; set; }
        private int ExportColumnPerPage { get; set; }
        private bool IsBreakPage { get; set; }

        /// <summary>
        /// Header row: on a paged PDF table the current page's columns, as the body takes them;
        /// otherwise every grouping and value column.
        /// </summary>
        private HtmlTag CreateHeader()
        {
            if (IsBreakPage)
            {
                return CreateHeader(currentPage);
            }
            var header = new HtmlTag(ExportConstants.TrTag);
            header.Append(CreateHeaderOfGroupingFields());
            // Reading AllFieldsNameAlias here depends on the call on the previous line having just
            // filled it.
            header.Append(CreateHeaderForValueFields(GroupingFields.Count, AllFieldsNameAlias.Count));
            return header;
        }
    }
}
