/*
 * Carries distribution list contacts together with a nullable total count.
 */
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingSQLRepositories.DTO
{
    public class DistributionListContactReturn
    {
        public int? TotalRecordCount { get; set; }
        /// <summary>
        /// This list is get-only and created with the object, so it is never null and can only be
        /// filled, not replaced.
        /// </summary>
        public List<DistributionListContact> DistributionListContactList { get; } = new List<DistributionListContact>();
    }

    public class DistributionListContact
    {
        public int? JobIndex { get; set; }
        public string ContactId { get; set; }
        public string ContactName { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
    }
}
