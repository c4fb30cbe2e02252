/*
 * Extends the paging request with an optional report or dashboard id, a global flag and a list of
 * user permissions.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models;

namespace MelsaLor.Framework.Models.Paging
{
    public class AccessPagedRequest : PagedRequest
    {
        public Guid? ReportId { get; set; }
        public Guid? DashboardId { get; set; }
        public bool IsGlobal { get; set; }
        public List<UserPermission> Accesses { get; set; }
    }
}
