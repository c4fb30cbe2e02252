/*
 * Extends the paging request with a non-nullable role id, which is Guid.Empty when unset, and a
 * tree of visible DataSourceItem nodes.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Models;

namespace MelsaLor.Framework.Models.Paging
{
    public class DataModelAccessPagedRequest : PagedRequest
    {
        public Guid RoleId { get; set; }
        public List<DataSourceItem> VisibleQuerySourcesTree { get; set; }
    }
}
