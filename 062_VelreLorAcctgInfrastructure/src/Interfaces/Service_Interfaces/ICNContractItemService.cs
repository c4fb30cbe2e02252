/*
 * Declares adding a contract item from separate field values and reading all items of a contract
 * back as a List of CNContractItem.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Services;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    public interface ICNContractItemService
    {
        void AddContractItem(string contractId, string contractItemId, string description, string job, string extra, string customer, short billingType, string format, bool sendCostToBilling, double unitPrice, short origin);
        List<CNContractItem> GetContractItems(string contractId);
    }
}
