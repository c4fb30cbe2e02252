/*
 * Carries the inputs for a calculated-field function request: an optional tenant id, the query
 * source ids to use and a flag for including the custom JSON function. It holds data only and
 * checks nothing.
 */
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models
{
    public class CalculatedFieldFunctionParam
    {
        private Guid? _tenantId;
        public Guid? TenantId
        {
            get { return _tenantId; }
            set { _tenantId = value; }
        }

        private List<Guid> _querySourceIds;
        public List<Guid> QuerySourceIds
        {
            get { return _querySourceIds; }
            set { _querySourceIds = value; }
        }

        private bool _includeCustomJsonFunction;
        public bool includeCustomJsonFunction
        {
            get { return _includeCustomJsonFunction; }
            set { _includeCustomJsonFunction = value; }
        }
    }
}
