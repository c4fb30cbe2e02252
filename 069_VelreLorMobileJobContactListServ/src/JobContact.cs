/*
 * Holds one search result row: contact id, name and type.
 */
using System;
namespace VelreLor.Mobile.JobContactListService
{
    public class JobContact
    {
        public Guid ContactId { get; set; }
        public string ContactName { get; set; }
        public string Type { get; set; }
    }
}
