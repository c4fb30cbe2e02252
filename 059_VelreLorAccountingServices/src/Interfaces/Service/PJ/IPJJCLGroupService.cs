using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    /// <summary>
    /// Service handling Job Contact List operation for Company Contact Group
    /// </summary>
    public interface IPJJCLGroupService
    {
        /// <summary>
        /// Returns a bool reporting the outcome of adding the contacts.
        /// </summary>
        bool AddContactsToJob(PJJobJCLAddDTO pjJobJCLAddDTO);

        /// <summary>
        /// The job index is nullable, so callers may pass no job.
        /// </summary>
        IEnumerable<ABGroupMember> GetContactsForJob(double? pjJobIndex);

        /// <summary>
        /// The job is identified by a long here, unlike the double indexes used elsewhere.
        /// </summary>
        void DeleteContactFromJob(long pjJob, string contactId);
    }
}
