using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// A repository to query the PJJobJCLId repository
    /// </summary>
    public interface IPJJobJCLIdRepository : IRepository<PJJobJCLId, PJJobJCLIdKey>
    {
        /// <summary>
        /// Get the length of the specified field
        /// </summary>
        /// <typeparam name="PJJobJCLId"></typeparam>
        /// <param name="propertyName">The name of the property</param>
        /// <returns>the maximum allowed length of the associated Sage 300 field</returns>
        ushort GetFieldLength<PJJobJCLId>(string propertyName);

        /// <summary>
        /// A user-friendly description of the specified field as it appears in Sage 300
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <returns></returns>
        string GetHumanReadableDescription(string propertyName);

        /// <summary>
        /// Looks up by the job number string rather than by the numeric key, so a caller holding
        /// only the job number can resolve the record.
        /// </summary>
        PJJobJCLId GetByJobNumber(string jcJobNumber);
    }
}
