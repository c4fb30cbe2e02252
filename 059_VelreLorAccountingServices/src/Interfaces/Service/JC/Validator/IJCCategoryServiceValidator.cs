/*
 * Declares the job cost category checks, adding to the concurrency check that IJCValidator
 * supplies.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.JC.Validator
{
    public interface IJCCategoryServiceValidator : IJCValidator<JCMCategory, JCMCategoryKey>
    {
        IEnumerable<string> Exists(string job, string extra, string costcode, string category);

        void ValidateJob(string job);

        void ValidateForSave(JCMCategoryKey key);

        void ValidateJobExtraCostCode(string job, string extra, string costCode);

        /// <summary>
        /// Takes the same four keys as Exists, but returns one string rather than a sequence.
        /// </summary>
        string ExistsWithCustomDescriptions(string job, string extra, string costcode, string category);
    }
}
