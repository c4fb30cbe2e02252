/*
 * Pairs a list of query sources with an optional tenant id, and either may be null.
 */
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models
{
    public class DataModel
    {
        #region Properties

        public List<QuerySource> QuerySources { get; set; }
        public Guid? TenantId { get; set; }

        #endregion
    }
}
