/*
 * Pairs a named entitlement with its expiration date and time.
 */
using System;

namespace Dashboard.Core.DTO
{
    public class EntitlementDTO
    {
        public string Name { get; set; }

        public DateTime ExpirationDate { get; set; }
    }
}
