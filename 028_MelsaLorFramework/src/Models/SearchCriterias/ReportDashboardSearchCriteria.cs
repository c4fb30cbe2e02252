/*
 * Carries the filter settings for a paged search, adding a list of criteria, a sort order, a
 * category type and many flags to the paging settings inherited from PagedRequest. The class only
 * stores values and applies no checks between flags. What each flag means, and how conflicting
 * flags are settled, depends entirely on the code that reads them.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Paging;
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.SearchCriterias
{
    public class ReportDashboardSearchCriteria : PagedRequest
    {
        /// <summary>
        /// Left null until set, as are both visible id lists, so consumers must handle a null list.
        /// </summary>
        private List<SearchCriteria> _criterias;
        private SortOrder _sortOrder;
        private bool _copyGlobal;
        private CategoryType _type;
        private bool _isUncategorized;
        private List<Guid> _visibleCategoryIds;
        private List<Guid> _visibleSubCategoryIds;
        private bool _visibleLocalUncategorized;
        private bool _visibleGlobalUncategorized;
        private bool _defaultChecked;
        private bool _includeHashcode;
        /// <summary>
        /// A decimal with no range or unit check applied here.
        /// </summary>
        private decimal _timestampOffset;
        private bool _includeGlobalCategory;
        /// <summary>
        /// Nullable, so null leaves the global choice unset, which is distinct from an explicit
        /// true or false.
        /// </summary>
        private bool? _isGlobal;
        /// <summary>
        /// Starts true, unlike every other flag here, so a new instance asks for uncategorized
        /// entries unless a caller sets this to false.
        /// </summary>
        private bool _includeUncategory = true;
        private bool _noCategoryAllow;
        private bool _includedDeleted;
        public List<SearchCriteria> Criterias
        {
            get => _criterias;
            set => _criterias = value;
        }
        /// <summary>
        /// The public name SortCriteria differs from the field _sortOrder; binding and callers see
        /// only SortCriteria.
        /// </summary>
        public SortOrder SortCriteria
        {
            get => _sortOrder;
            set => _sortOrder = value;
        }
        public bool CopyGlobal
        {
            get => _copyGlobal;
            set => _copyGlobal = value;
        }
        public CategoryType Type
        {
            get => _type;
            set => _type = value;
        }
        public bool IsUncategorized
        {
            get => _isUncategorized;
            set => _isUncategorized = value;
        }
        public List<Guid> VisibleCategoryIds
        {
            get => _visibleCategoryIds;
            set => _visibleCategoryIds = value;
        }
        public List<Guid> VisibleSubCategoryIds
        {
            get => _visibleSubCategoryIds;
            set => _visibleSubCategoryIds = value;
        }
        public bool VisibleLocalUncategorized
        {
            get => _visibleLocalUncategorized;
            set => _visibleLocalUncategorized = value;
        }
        public bool VisibleGlobalUncategorized
        {
            get => _visibleGlobalUncategorized;
            set => _visibleGlobalUncategorized = value;
        }
        public bool DefaultChecked
        {
            get => _defaultChecked;
            set => _defaultChecked = value;
        }
        public bool IncludeHashcode
        {
            get => _includeHashcode;
            set => _includeHashcode = value;
        }
        public decimal TimestampOffset
        {
            get => _timestampOffset;
            set => _timestampOffset = value;
        }
        public bool IncludeGlobalCategory
        {
            get => _includeGlobalCategory;
            set => _includeGlobalCategory = value;
        }

        public bool? IsGlobal
        {
            get => _isGlobal;
            set => _isGlobal = value;
        }

        public bool IncludeUncategory
        {
            get => _includeUncategory;
            set => _includeUncategory = value;
        }

        public bool NoCategoryAllow
        {
            get => _noCategoryAllow;
            set => _noCategoryAllow = value;
        }

        /// <summary>
        /// Defaults to false, so deleted entries are left out unless a caller sets this.
        /// </summary>
        public bool IncludedDeleted
        {
            get => _includedDeleted;
            set => _includedDeleted = value;
        }

        /// <summary>
        /// GetReportListById also fills each category's flat Reports list when this is set.
        /// </summary>
        public bool IsSimpleStructure { get; set; }
    }
}
