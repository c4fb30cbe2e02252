/*
 * Holds one cached entry: a string in HashCodeReportList, the roots of a category tree, and a
 * CategoryType. TenantCacheInfo uses the CategoryType to choose which store the entry goes into.
 */
using MelsaLor.Framework.Constants;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.ReportCaching
{
    public class ReportCacheInfo
    {
        private string _hashCodeReportList;
        private CategoryType _categoryType;
        private IEnumerable<CategoryNode> _categories;

        public ReportCacheInfo()
        {
        }

        public string HashCodeReportList
        {
            get
            {
                return _hashCodeReportList;
            }

            set
            {
                _hashCodeReportList = value;
            }
        }

        /// <summary>
        /// TenantCacheInfo.Add stores the entry only when this is Report or Template, and returns
        /// false for any other value.
        /// </summary>
        public CategoryType CategoryType
        {
            get
            {
                return _categoryType;
            }

            set
            {
                _categoryType = value;
            }
        }

        /// <summary>
        /// Stored as given. A lazily evaluated sequence is re-run on every enumeration of this
        /// property.
        /// </summary>
        public IEnumerable<CategoryNode> Categories
        {
            get
            {
                return _categories;
            }

            set
            {
                _categories = value;
            }
        }
    }
}
