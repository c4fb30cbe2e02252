using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// A repository to query the PJJobContactList repository
    /// </summary>
    public interface IPJJobContactListRepository : IRepository<PJJobContactList, PJJobContactListKey>
    {
        /// <summary>
        /// Get the length of the specified field
        /// </summary>
        /// <typeparam name="PJJobContactList"></typeparam>
        /// <param name="propertyName">The name of the property</param>
        /// <returns>the maximum allowed length of the associated Sage 300 field</returns>
        ushort GetFieldLength<PJJobContactList>(string propertyName);

        /// <summary>
        /// A user-friendly description of the specified field as it appears in Sage 300
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <returns></returns>
        string GetHumanReadableDescription(string propertyName);

        /// <summary>
        /// Finds the single contact link for a job, taking the job as a numeric index and the
        /// contact as a string ID. The two identifiers are of different kinds, so take care not to
        /// swap a job number in for the index.
        /// </summary>
        PJJobContactList GetByJobAndContact(double jobIndex, string abContactID);
    }
}
