/*
 * Shared state handed to every token-mapping activity. It holds the workspace whose tenants and
 * mappings are read and the list of mappings that activities write back.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Components.SequenceWorkflows;
using MelsaLor.Framework.Models.CopyManagement;

namespace MelsaLor.Logic.CopyManagement.TokenMapping
{
    public class TokenMappingContext
    {
        private WorkspaceDetail _workspaceInfo;
        public WorkspaceDetail WorkspaceInfo
        {
            get { return _workspaceInfo; }
            set { _workspaceInfo = value; }
        }

        /// <summary>
        /// TenantTokenMappingActivity assigns a new list here rather than adding to the existing
        /// one.
        /// </summary>
        private List<WorkspaceMappingDetail> _mappings;
        public List<WorkspaceMappingDetail> Mappings
        {
            get { return _mappings; }
            set { _mappings = value; }
        }
    }
}
