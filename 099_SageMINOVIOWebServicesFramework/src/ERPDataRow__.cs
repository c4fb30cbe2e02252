/*
 * Wraps a column-name-to-value map created empty; callers fill the returned dictionary directly,
 * since no other setter exists.
 */
using System.Collections.Generic;

namespace Sage.MINOVIO.WebServices.Framework
{
    public class ERPDataRow__
    {
        Dictionary<string, object> _columns;

        public ERPDataRow__()
        {
            _columns = new Dictionary<string, object>();
        }

        public Dictionary<string, object> Columns
        {
            get
            {
                return _columns;
            }
        }
    }
}
