/*
 * Service contract for merchant account settings. It lists merchants in default or bank-account
 * order, finds one by bank account, initializes a new merchant and saves a list of entities.
 */
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface ISagePaymentSettingsService
    {
        IEnumerable<MerchantAccount> GetAllMerchants();
        IEnumerable<MerchantAccount> GetAllMerchantsInBankAccountOrder();
        MerchantAccount GetMerchantByBankAccount(string bankAccount);
        void InitializeNewMerchant(MerchantAccount merchant);
        void SaveChanges(List<IEntityBase> entities);
    }
}
