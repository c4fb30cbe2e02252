/*
 * A cache from Guid keys to string values. Add, Remove, the Update that takes a new and an old
 * value, and the single-key Get all forward unchanged to a CacheOperation, so their results are
 * whatever that operation returns.
 */
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.ReportCaching
{
    public class HashcodeReportTenantCacheInfo : ICacheOperation<Guid, string>
    {
        /// <summary>
        /// Created once in the constructor and owned by this instance.
        /// </summary>
        private readonly CacheOperation<Guid, string> _cacheOperation;
        public HashcodeReportTenantCacheInfo()
        {
            _cacheOperation = new CacheOperation<Guid, string>();
        }
        public bool Add(Guid tKey, string tValue)
        {
            return _cacheOperation.Add(tKey, tValue);
        }

        public bool Remove(Guid tKey)
        {
            return _cacheOperation.Remove(tKey);
        }

        public bool Update(Guid tKey, string newValue, string oldValue)
        {
            return _cacheOperation.Update(tKey, newValue, oldValue);
        }

        public bool Update(Guid tKey, Action<string> action)
        {
            return true;
        }

        public bool Update(Guid tKey, Action<string> action, Func<string> func)
        {
            return true;
        }

        public string Get(Guid tKey)
        {
            return _cacheOperation.Get(tKey);
        }

        public string Get(Guid tKey, Func<bool> func)
        {
            throw new NotImplementedException();
        }
    }
}
