/*
 * Declares contract item queries: a thin list of active contract items for a list request, an
 * existence check returning an output DTO, and a lookup of prefill data for one item.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.CN.Interfaces
{
    public interface ICNCContractItemSQLService
    {
        IEnumerable<CNC_ACTIVE__CONTRACT_ITEM_Thin> GetContractItems(CNGetContractItemListDTO request);
        CheckContractItemOutputDTO CheckExisting(CheckContractItemDTO request);
        CNGetContractItemForPrefillReturnDTO GetContractItemForPrefill(CNGetContractItemForPrefillDTO request);
    }
}
