/*
 * Per-tenant cache that keeps report entries and template entries in two separate CacheOperation
 * stores, both keyed by Guid. Each store is created lazily on first access. Add routes an entry by
 * its CategoryType, Update looks in the report store first and then the template store, and Get
 * takes a predicate that picks the store to read.
 */
using MelsaLor.Framework.Constants;
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.ReportCaching
{
    public class TenantCacheInfo : ICacheOperation<Guid, ReportCacheInfo>

    {
        public TenantCacheInfo()
        {
            // The Lazy constructor used here defaults to thread-safe creation, so each store is
            // built at most once. Update reads .Value on both, which creates both stores on its
            // first call.
            userReportProxy = new Lazy<CacheOperation<Guid, ReportCacheInfo>>(() => new CacheOperation<Guid, ReportCacheInfo>());
            userTemplateProxy = new Lazy<CacheOperation<Guid, ReportCacheInfo>>(() => new CacheOperation<Guid, ReportCacheInfo>());
        }

        /// <summary>
        /// Not read by any method here; entries are kept apart only by being in different
        /// instances.
        /// </summary>
        public Guid? TenantId { get; set; }

        private Lazy<CacheOperation<Guid, ReportCacheInfo>> userReportProxy { get; set; }

        private Lazy<CacheOperation<Guid, ReportCacheInfo>> userTemplateProxy { get; set; }

        /// <summary>
        /// tValue must not be null, because its CategoryType is read first. A CategoryType other
        /// than Report or Template stores nothing and returns false.
        /// </summary>
        public bool Add(Guid tKey, ReportCacheInfo tValue)
        {
            switch (tValue.CategoryType)
            {
                case CategoryType.Report:
                    return userReportProxy.Value.Add(tKey, tValue);
                case CategoryType.Template:
                    return userTemplateProxy.Value.Add(tKey, tValue);
            }

            return false;
        }

        /// <summary>
        /// The report store is checked first, so a key present in both stores updates only the
        /// report entry. A key in neither store returns false and never passes the action on.
        /// </summary>
        public bool Update(Guid tKey, Action<ReportCacheInfo> action)
        {
            if (userReportProxy.Value.IsExist(tKey))
            {
                return userReportProxy.Value.Update(tKey, action);
            }

            if (userTemplateProxy.Value.IsExist(tKey))
            {
                return userTemplateProxy.Value.Update(tKey, action);
            }

            return false;
        }

        public ReportCacheInfo Get(Guid tKey)
        {
            throw new NotImplementedException();
        }

        bool ICacheOperation<Guid, ReportCacheInfo>.Update(Guid tKey, ReportCacheInfo newValue, ReportCacheInfo oldValue)
        {
            throw new NotImplementedException();
        }

        bool ICacheOperation<Guid, ReportCacheInfo>.Remove(Guid tKey)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// func is called exactly once, and its result alone picks the store: true reads reports
        /// and false reads templates. A key held only in the other store is not looked up.
        /// </summary>
        public ReportCacheInfo Get(Guid tKey, Func<bool> func)
        {
            if (func())
            {
                return userReportProxy.Value.Get(tKey);
            }

            return userTemplateProxy.Value.Get(tKey);
        }
    }
}
