/*
 * Works out the job cost category for a payroll time entry, and writes it back onto the
 * transaction as well as returning it. A category already on the entry wins, and an entry with no
 * job gets its own empty or null category back unchanged. Otherwise the equipment record's
 * category is used when equipment is set and the user holds the "EQ" license. Failing that, the
 * category of the entry's pay ID record is used. Both repositories are wrapped in Lazy, so each is
 * created only on the first lookup that needs it.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.TimeEntryServices.Helper;
using VelreLor.TimeEntryServices.Interfaces.Helper;


namespace VelreLor.TimeEntryServices.Services
{
    /// <summary>
    /// Defines PRTimeEntryCategoryPrefillService.cs
    /// </summary>
    public class PRTimeEntryCategoryPrefillService : IPRCategoryPrefillService
    {
        /// <summary>
        /// Resolved through Value only when equipment is set and the license check passes.
        /// </summary>
        private readonly Lazy<IEQEquipmentRepository> _eqmEquipmentRepository;
        private readonly Lazy<IPRSPayRepository> _prsPayRepository;
        private readonly Lazy<IAuthorizationHelper> _authorizationHelper;

        public PRTimeEntryCategoryPrefillService(Lazy<IEQEquipmentRepository> eqEquipmentRepository, Lazy<IPRSPayRepository> prsPayRepository, Lazy<IAuthorizationHelper> authorizationHelper)
        {
            _eqmEquipmentRepository = eqEquipmentRepository ?? throw new ArgumentNullException(nameof(eqEquipmentRepository));
            _prsPayRepository = prsPayRepository ?? throw new ArgumentNullException(nameof(prsPayRepository));
            _authorizationHelper = authorizationHelper ?? throw new ArgumentNullException(nameof(authorizationHelper));
        }

        /// <summary>
        /// Prefills the category.
        /// </summary>
        /// <param name="transactionItem">The transaction item.</param>
        /// <returns></returns>
        public string PrefillCategory(PRTransaction transactionItem)
        {
            if (!string.IsNullOrEmpty(transactionItem?.Category))
            {
                return transactionItem?.Category;
            }

            if (string.IsNullOrEmpty(transactionItem.Job))
            {
                return transactionItem.Category;
            }

            // The license check runs only after Equipment is known to be non-null, because &&
            // stops at the first false operand.
            if (transactionItem?.Equipment != null && _authorizationHelper.Value.UserIsLicensed("EQ", string.Empty))
            {
                var eqEquipment = _eqmEquipmentRepository.Value.Get(new EQEquipmentKey {Equipment = transactionItem.Equipment});
                if (eqEquipment?.Category != null)
                {
                    // This assignment changes the caller's transaction, so the pay ID step below
                    // sees the equipment category and is skipped.
                    transactionItem.Category = eqEquipment.Category;
                }
            }

            // The pay ID category is tried only when equipment gave none; an empty category
            // counts as none.
            if (string.IsNullOrEmpty(transactionItem.Category) && !string.IsNullOrEmpty(transactionItem.PayID))
            {
                var prsPay = _prsPayRepository.Value.Get(new PRSPayKey { Pay_ID = transactionItem.PayID });
                // A missing pay record sets the category to null, which then goes through
                // SetNullIfEmpty.
                transactionItem.Category = prsPay?.JC_Category ;
            }

            return transactionItem.Category.SetNullIfEmpty();
        }
    }
}
