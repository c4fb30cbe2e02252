using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories.CN
{
    /// <summary>
    /// Interface for querying the CNC_ACTIVE__CONTRACT_ITEM_Thin table in the SUDA DB.
    /// </summary>
    public interface ICNCContractItemSQLRepository
    {
        /// <summary>
        /// Gets the by identifier.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>CNC_ACTIVE__CONTRACT_ITEM_Thin</returns>
        IEnumerable<CNC_ACTIVE__CONTRACT_ITEM_Thin> GetContractItems(CNGetContractItemListDTO request);

        /// <summary>
        /// Checks the existing.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Boolean</returns>
        bool CheckExisting(CheckContractItemDTO request);

        /// <summary>
        /// Gets the contract item thin for prefill based on passed contract and identifier.
        /// </summary>
        /// <param name="contract">The contract identifier.</param>
        /// <param name="jcJob">The jcJob.</param>
        /// <returns>CNC_ACTIVE__CONTRACT_ITEM_Thin</returns>
        CNC_ACTIVE__CONTRACT_ITEM_Thin GetContractItemForPrefill(string contract, string jcJob);
    }
}
