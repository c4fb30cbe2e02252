/*
 * Contract for creating transactions when a change request's pricing lines change. It takes the
 * entity, the new status, and the old and new pricing and add-on lines.
 */
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    /// <summary>
    /// Service handling Transactions associated to CR saving
    /// </summary>
    public interface IPJDCRTransactionHandlerService
    {
        /// <summary>
        /// Overload that takes whole collections of old and new pricing lines.
        /// </summary>
        void CreatePricingLineChangeTransactions(PJChangeRequest crEntity, short newCRStatus, IEnumerable<PJChangeRequestDetail> oldPricingItems, IEnumerable<PJChangeRequestDetail> newPricingItems, IEnumerable<PJDAddOn> oldAddOnItems, IEnumerable<PJDAddOn> newAddOnItems);
        /// <summary>
        /// Overload for a single old and new pricing line. Add-ons are still passed as whole
        /// collections.
        /// </summary>
        void CreatePricingLineChangeTransactions(PJChangeRequest crEntity, short newCRStatus, PJChangeRequestDetail oldPricingItem, PJChangeRequestDetail newPricingItem, IEnumerable<PJDAddOn> oldAddOnItems, IEnumerable<PJDAddOn> newAddOnItems);
    }
}
