/*
 * Holds a report name, category, subcategory, tenant and a list of column references to validate.
 */
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class ReportValidation
    {
        private string _reportName;
        private string _categoryName;
        private string _subCategoryName;

        public string ReportName { get { return _reportName == null ? null : _reportName.Trim(); } set { _reportName = value; } }

        /// <summary>
        /// Unlike ReportName, where "" reads as "", an empty string here reads as null. For
        /// example, "" gives null, "  " gives "" after trimming, and " Sales " gives "Sales".
        /// </summary>
        public string CategoryName
        {
            get
            {
                return !string.IsNullOrEmpty(_categoryName) ? _categoryName.Trim() : null;
            }
            set { _categoryName = value; }
        }

        public string SubCategoryName
        {
            get
            {
                return !string.IsNullOrEmpty(_subCategoryName) ? _subCategoryName.Trim() : null;
            }
            set { _subCategoryName = value; }
        }

        public Guid? TenantId { get; set; }

        public List<string> columnFullReference { get; set; }
    }
}
