/*
 * Returns a paged list of relationships plus a flag reporting whether any relationship was
 * removed.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class ReportRelationshipResult : PagedResult<List<Relationship>>
    {
        public bool HasRemovedRelationship { get; set; }
    }
}
