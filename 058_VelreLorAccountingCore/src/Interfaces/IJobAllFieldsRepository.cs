using System.Collections;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{   
    /// <summary>
    /// IJobAllFieldsRepository extends IRepository for use with JobAllFields object
    /// </summary>
    public interface IJobAllFieldsRepository : IRepository
    {
        /// <summary>
        /// Looks a job up by its string key; this interface has its own string-keyed members
        /// instead of the generic key type.
        /// </summary>
        JobAllFields Get(string key);

        void Add(JobAllFields entity);

        /// <summary>
        /// Unlike Add, this version is meant to go on when the authorization check fails, so use it
        /// only where that is wanted.
        /// </summary>
        void AddAndIgnoreAuthFailure(JobAllFields entity);

        void Remove(string key);

        /// <summary>
        /// Updates the job as given in the entity; the key travels inside the entity, not as a
        /// separate argument.
        /// </summary>
        void Update(JobAllFields entity);

        /// <summary>
        /// Checks the Job FileAndAuth# for access.  Useful for checking permissions prior to switching contexts.
        /// </summary>
        bool JobRLSAccessDenied(string key);

        /// <summary>
        /// Enables the RLS.  Wraps all filenames in the list with MFAE_GLOBAL.SETJCMASTERKEYFILERLSAUTHORIZED.
        /// </summary>
        void EnableRLS(ArrayList listOfFileAndAuthNumbers);
    }
}
