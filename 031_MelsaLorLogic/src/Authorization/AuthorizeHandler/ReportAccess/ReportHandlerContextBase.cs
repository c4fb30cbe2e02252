/*
 * Holds the report under authorization together with the repository, extension factory and
 * permission requirements that handlers read. The ReportDefinition getter fills a missing
 * definition with a stored copy fetched through Repository. It then attaches access rows and
 * overlays ownership and category fields from that stored copy. Handlers therefore see the stored
 * values for those fields rather than the assigned ones.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.SystemRepository;
using MelsaLor.Utility;

namespace MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess
{
    /// <summary>
    /// Per-request state for report authorization handlers. The definition and the stored copy are
    /// each loaded at most once; accesses are loaded once per assigned definition.
    /// </summary>
    public class ReportHandlerContextBase
    {
        private readonly IExtensibilityFactory _extensibility;
        private ReportDefinition _reportDefinition;
        private bool _accessesLoaded;
        /// <summary>
        /// Cache of the stored copy. _reportFailoverNotUsed marks the lookup as resolved, even to
        /// null, so the repository is queried for it at most once per context. A definition
        /// assigned later does not trigger another lookup.
        /// </summary>
        private ReportDefinition _reportFailoverDefinition;
        private bool _reportFailoverNotUsed;
        private ISystemRepository _repository;

        public ReportHandlerContextBase(IExtensibilityFactory extensibility)
        {
            _extensibility = extensibility;
        }

        public IExtensibilityFactory Extensibility => _extensibility;
        public Guid ReportId { get; set; } = Guid.Empty;
        /// <summary>
        /// Defaults to Guid.Empty rather than null.
        /// </summary>
        public Guid? DestinationTenantId { get; set; } = Guid.Empty;

        public ReportDefinition ReportDefinition
        {
            get
            {
                // The stored copy stands in when no definition was set. Access rows are loaded
                // once per assigned definition, keyed by the definition Id, or by ReportId if that Id is empty.
                _reportDefinition = _reportDefinition ?? GetReportFailoverDefinition;
                if (_reportDefinition == null)
                {
                    return null;
                }

                if (!_accessesLoaded)
                {
                    // Example: a definition with Id X loads rows whose ReportId is X; a definition
                    // with an empty Id and ReportId R loads rows for R.
                    var reportIdAccesses = _reportDefinition.Id != Guid.Empty ? _reportDefinition.Id : ReportId;
                    _reportDefinition.Accesses = Repository.SelectByField<UserPermission>(p => p.ReportId, reportIdAccesses);
                    _accessesLoaded = true;
                }

                // When the stored copy stood in for a missing definition, both refer to the same
                // object and these assignments change nothing. Otherwise the assigned definition's
                // owner and category fields are overwritten by the stored ones.
                if (GetReportFailoverDefinition != null)
                {
                    _reportDefinition.OwnerId = GetReportFailoverDefinition.OwnerId;
                    _reportDefinition.CreatedById = GetReportFailoverDefinition.CreatedById;
                    _reportDefinition.Category = GetReportFailoverDefinition.Category;
                    _reportDefinition.SubCategory = GetReportFailoverDefinition.SubCategory;
                    _reportDefinition.CategoryId = GetReportFailoverDefinition.CategoryId;
                    _reportDefinition.SubCategoryId = GetReportFailoverDefinition.SubCategoryId;
                }

                return _reportDefinition;
            }
            set
            {
                // Resetting the flag makes the next get reload access rows for the new definition;
                // the stored-copy cache is left as it is.
                _reportDefinition = ObjectCloner.Clone(value);
                _accessesLoaded = false;
            }
        }

        /// <summary>
        /// Created on first use and reused for every later repository call in this context.
        /// </summary>
        public ISystemRepository Repository => _repository ??= Extensibility.GetSystemRepository(null);

        public Category Category { get; set; } = null;
        public Category SubCategory { get; set; } = null;
        public List<Expression<Func<Permission, bool>>> RequiredUserRolePermissions { get; set; } = new List<Expression<Func<Permission, bool>>>();
        public List<Func<ReportDefinition, bool>> OptionalPermission { get; set; } = new List<Func<ReportDefinition, bool>>();
        public bool CheckingSavableCategory { get; set; } = false;

        private ReportDefinition GetReportFailoverDefinition
        {
            get
            {
                if (_reportFailoverDefinition == null && _reportFailoverNotUsed == false)
                {
                    var reportIdFailover = Guid.Empty;
                    // ReportId takes precedence over the definition's own Id. With neither
                    // available, the lookup is recorded as done and null is returned.
                    if (ReportId != Guid.Empty)
                    {
                        reportIdFailover = ReportId;
                    }
                    else if (_reportDefinition != null)
                    {
                        reportIdFailover = _reportDefinition.Id;
                    }
                    else
                    {
                        _reportFailoverDefinition = null;
                        _reportFailoverNotUsed = true;
                        return _reportFailoverDefinition;
                    }

                    _reportFailoverDefinition = Repository.Select<ReportDefinition>(reportIdFailover);
                    _reportFailoverNotUsed = true;
                }

                return _reportFailoverDefinition;
            }
        }
    }
}
