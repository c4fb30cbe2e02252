/*
 * Extends the paging request with an optional role id, a UserModeType and a LocalTree list of
 * RoleVirtualNode entries.
 */
using MelsaLor.Framework.Constants;
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Models;

namespace MelsaLor.Framework.Models.Paging
{
    public class RolePagedRequest : PagedRequest
    {
        public Guid? RoleId { get; set; }
        public UserModeType UserModeType { get; set; }
        public List<RoleVirtualNode> LocalTree { get; set; }
    }

}
