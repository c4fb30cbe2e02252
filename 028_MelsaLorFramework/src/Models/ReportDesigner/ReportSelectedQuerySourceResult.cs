/*
 * Returns a page of query source details, along with the related query source selections and data
 * source categories held in separate lists outside the page.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class ReportSelectedQuerySourceResult : PagedResult<List<ReportSelectedQuerySourceDetail>>
    {
        public IList<ReportSelectedQuerySource> RelatedQuerySources { get; set; }

        public IList<ReportDataSourceCategory> RelatedDataSourceCategories { get; set; }
    }
}
