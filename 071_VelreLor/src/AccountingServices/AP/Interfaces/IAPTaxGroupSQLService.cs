/*
 * Declares one query returning AP tax group DTOs that match a list search request.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.AP.Interfaces
{
    public interface IAPTaxGroupSQLService
    {
        IEnumerable<APMTaxGroupDTO> GetList(APMTaxGroupListSearchDTO request);
    }
}
