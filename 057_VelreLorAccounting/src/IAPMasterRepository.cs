/*
 * Declares access to AP flat-file data: compliance, EFT and master settings; vendor lookups,
 * locking and contact details; vendor insurance and vendor misc records; invoices with their open
 * and paid distributions; credit card items; and payment ID lookups. It extends IDisposable, so
 * callers should dispose an instance when done. CLSCompliant(false) is needed because a member
 * takes a UInt32, which is not a CLS-compliant type.
 */
using System;
using System.Collections.Generic;

using STOProvider = Sage.Data.CRE.Transactional;
using VelreLor.Accounting.Domain;

namespace VelreLor.Accounting
{
    /// <summary>
    /// Defines a Repository used for direct interface with AP Flat Files
    /// </summary>
    [CLSCompliant(false)]
    public interface IAPMasterRepository : IDisposable
    {
        // Flat File Get methods
        IAPComplianceSettings GetAPComplianceSettings();

        IAPEFTSettings GetAPEFTSettings();

        IEnumerable<IVendorComboItem> GetVendorComboItems();

        IVendorComboItem GetVendorComboItemByVendor(string vendor);

        /// <summary>
        /// The int result pairs with the IVendorMiscFlat overload of Update further down.
        /// </summary>
        int Update(IVendorInsuranceFlat vif);

        VendorInsuranceMgr GetVendorInsuranceForJob(string job, int jcmFileNum);
        VendorInsuranceMgr GetVendorInsuranceMgrByVendor(string vendor);
        IVendorInsuranceFlat GetVendorInsuranceByVendor(string vendor);

        short GetVendorType(string vendor);
        /// <summary>
        /// Both emails come back through out parameters instead of a return value.
        /// </summary>
        void GetVendorContactEmails(string vendor, out string email1, out string email2);
        string GetVendorABGUID(string vendor);

        /// <summary>
        /// Takes an exclusive lock on the vendor record
        /// </summary>
        /// <param name="vendor">Name of vendor to lock</param>
        /// <returns>Boolean success</returns>
        bool LockVendor(string vendor);

        // IVendorMiscFlat data access operations
        IVendorMiscFlat GetVendorMiscByID(double id);

        IEnumerable<IVendorMiscFlat> GetVendorMiscByVendor(string vendor);

        /// <summary>
        /// Initialize, Remove, Update and Add form the write operations for vendor misc records,
        /// alongside the two getters above.
        /// </summary>
        void Initialize(IVendorMiscFlat vm);

        void Remove(IVendorMiscFlat vm);

        int Update(IVendorMiscFlat vm);

        void Add(IVendorMiscFlat vm);

        IAPMSettings GetAPMSettings();

        IAPInvoice GetAPInvoice(string vendor, string invoice);

        IEnumerable<IAPInvoice> GetAPInvoicesByDate(DateTime cutoffDate);

        IEnumerable<ICreditCardListItem> GetCreditCardListItems();
        ICreditCardListItem GetCreditCardListItemByCreditCardId(double creditCardId);
        ICreditCardListItem GetCreditCardListItemByCreditCard(string creditCard);
        /// <summary>
        /// UInt32 is not a CLS-compliant type, so this member carries the attribute as well as the
        /// interface.
        /// </summary>
        [CLSCompliant(false)]
        double GetPaymentIdForBankAccountAndCheck(string bankAccount, UInt32 check);
        double GetPaymentIdForCreditCardPaymentByCreditCardIdAndReference(double creditCardId, string reference);
        double GetPaymentIdForElectronicPaymentByBankAccountAndReference(string bankAccount, string reference);
        IEnumerable<IOpenDistribution> GetOpenDistributions(string vendor, string invoice);
        IEnumerable<IPaidDistribution> GetPaidDistributions(string vendor, string invoice);
        /// <summary>
        /// The lien waiver ID is a double, matching the double IDs used elsewhere in this
        /// interface.
        /// </summary>
        void RemoveLienWaiverIdFromInvoice(string invoice, string vendor, double lienWaiverId);
    };
}
