/*
 * Declares the job contact lookups: a paged, filtered search returning lightweight rows, and a
 * full record fetch by id.
 */
using System.Collections.Generic;
using Sage.ALLAREL.dbo;

namespace VelreLor.Mobile.JobContactListService
{
    public interface IJobContactListService
    {
        IList<JobContact> SearchJobContactList(
            string keyWord,
            int jobIndex,
            string[] types,
            int skip,
            int take);

        JobContactList GetContactById(string contact_id);
    }
}
