using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.CN.Interfaces
{
    /// <summary>
    /// Both methods return error messages, so an empty sequence means the input is valid.
    /// </summary>
    public interface ICNCContractSQLServiceValidator
    {
        /// <summary>
        /// Checks that the job is not null, white spaces, greater than 16 characters.
        /// </summary>
        /// <param name="job">Job</param>
        /// <returns>A list of error messages</returns>
        IEnumerable<string> ValidateJob(string job);

        /// <summary>
        /// Validates the get contract request DTO
        /// </summary>
        /// <param name="contract">The contract DTO</param>
        /// <exception cref="ValidationException">ValidationException</exception>
        IEnumerable<string> ValidateGetContractRequest(string contract);
    }
}
