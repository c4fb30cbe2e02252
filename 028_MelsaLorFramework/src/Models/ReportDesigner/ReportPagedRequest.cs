/*
 * Adds report-list filters to PagedRequest: optional category and subcategory ids, an optional
 * global flag, a timestamp offset and a list of ids to leave out. The nullable members let a
 * caller leave a filter unset instead of forcing a value. TimestampOffset reads 0 until it is set.
 * ExcludeIds stays null until assigned, so readers must check it for null before use.
 */
using MelsaLor.Framework.Models.Paging;
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class ReportPagedRequest : PagedRequest
    {
        private Guid? _categoryId;
        private Guid? _subCategoryId;
        private bool? _isGlobal;
        private decimal _timestampOffset;
        private List<Guid> _excludeIds;

        public ReportPagedRequest()
        {
        }

        public Guid? CategoryId
        {
            get { return _categoryId; }
            set { _categoryId = value; }
        }

        public Guid? SubCategoryId
        {
            get { return _subCategoryId; }
            set { _subCategoryId = value; }
        }

        public bool? IsGlobal
        {
            get { return _isGlobal; }
            set { _isGlobal = value; }
        }
        public decimal TimestampOffset
        {
            get { return _timestampOffset; }
            set { _timestampOffset = value; }
        }

        /// <summary>
        /// These ids will be excluded when query report list
        /// </summary>
        public List<Guid> ExcludeIds
        {
            get { return _excludeIds; }
            set { _excludeIds = value; }
        }
    }
}
