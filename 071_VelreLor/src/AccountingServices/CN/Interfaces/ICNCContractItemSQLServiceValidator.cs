using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.CN.Interfaces
{
    /// <summary>
    /// The return value is a list of error messages. Check, prefill and job validation return
    /// nothing and report problems by throwing.
    /// </summary>
    public interface ICNCContractItemSQLServiceValidator
    {
        /// <summary>
        /// Checks that the contract is not null, white spaces, greater than 16 characters. 
        /// </summary>
        /// <param name="contract">The contract</param>
        /// <exception cref="ValidationException">ValidationException</exception>
        IEnumerable<string> ValidateContract(string contract);

        void CheckExistingValidation(CheckContractItemDTO request);

        void ValidateGetContractItemForPrefill(CNGetContractItemForPrefillDTO request);

        void ValidateJob(string JCJob);
    }
}
