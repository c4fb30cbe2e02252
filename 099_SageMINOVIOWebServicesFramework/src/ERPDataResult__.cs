/*
 * Groups ERPData rows under a view name fixed at construction; Rows exposes the live list, so
 * callers add results to it directly.
 */
using System.Collections.Generic;

using Sage.MINOVIO.WebServices.Framework;

namespace Sage.MINOVIO.WebServices.Framework
{
    public class ERPDataResult__
    {
        List<ERPData> _rows;
        string _viewName;

        public ERPDataResult__(string viewName)
        {
            _rows = new List<ERPData>();
            _viewName = viewName;
        }

        public List<ERPData> Rows
        {
            get
            {
                return _rows;
            }
        }

        public string ViewName
        {
            get
            {
                return _viewName;
            }
        }
    }
}
