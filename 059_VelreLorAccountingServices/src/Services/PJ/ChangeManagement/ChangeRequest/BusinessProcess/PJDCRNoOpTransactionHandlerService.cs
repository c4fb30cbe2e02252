/*
 * Fulfils the pricing-line change transaction contract with methods that do no work. Both
 * overloads take a change request, its new status, old and new pricing details and add-ons, then
 * return without reading or changing any of them. The class has no fields, so it keeps no state
 * and its calls may come in any order.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    /// <summary>
    /// With no fields, every instance behaves the same.
    /// </summary>
    public class PJDCRNoOpTransactionHandlerService : IPJDCRTransactionHandlerService
    {
        #region IPJDCRTransactionHandlerService members

        /// <summary>
        /// Single-detail overload; null arguments cause no error because no parameter is
        /// dereferenced.
        /// </summary>
        public void CreatePricingLineChangeTransactions(PJChangeRequest crEntity, 
                                                        Int16 newCRStatus, 
                                                        PJChangeRequestDetail oldPricingItem, 
                                                        PJChangeRequestDetail newPricingItem, 
                                                        IEnumerable<PJDAddOn> oldAddOnItems, 
                                                        IEnumerable<PJDAddOn> newAddOnItems)
        {
            // intentionally does nothing
        }

        /// <summary>
        /// Collection overload; the sequences are never enumerated, so deferred queries passed in
        /// are not run.
        /// </summary>
        public void CreatePricingLineChangeTransactions(PJChangeRequest crEntity,
                                                        Int16 newCRStatus,
                                                        IEnumerable<PJChangeRequestDetail> oldPricingItems,
                                                        IEnumerable<PJChangeRequestDetail> newPricingItems,
                                                        IEnumerable<PJDAddOn> oldAddOnItems,
                                                        IEnumerable<PJDAddOn> newAddOnItems)
        {
            // intentionally does nothing
        }

        #endregion
    }
}
