/*
 * Creates a new contract item in several steps: it validates the request, fills a fresh entity
 * from formatted input, fixed values and the contract's previous item, then stores a derived
 * record and the item. All four collaborators are resolved from the Unity container in the
 * constructor and shared by every call. AddContractItem writes nothing until the resolved
 * validator has returned without throwing. With the validator in this document, a contract that
 * has no previous item is rejected before the previous-item lookup here. The other public methods
 * pass straight through to the contract item repository.
 */
using System;
using System.Data;
using System.Globalization;
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingServices.CN.Interfaces;

namespace VelreLor.AccountingServices.CN
{
    public class CNContractItemService : ICNContractItemService
    {
        private readonly ICNContractItemRepository _cnContractItemRepository;

        /// <summary>
        /// Resolved validator whose ValidateForAdd runs first in AddContractItem; with
        /// CNContractItemServiceValidator any failed check reaches the caller as an exception.
        /// </summary>
        private readonly ICNContractItemServiceValidator _cnContractItemServiceValidator;
        private readonly ICNContractItemDerivedRepository _cnContractItemDerivedRepository;

        /// <summary>
        /// Supplies per-field text formatting and all-caps settings, keyed by the numeric field
        /// codes passed in AddContractItem.
        /// </summary>
        private readonly ICustomDescriptionService _customDescriptionService;

        public CNContractItemService(IUnityContainer container)
        {
            if (container == null) throw new ArgumentNullException("container");
            _cnContractItemRepository = container.Resolve<ICNContractItemRepository>();
            _cnContractItemServiceValidator = container.Resolve<ICNContractItemServiceValidator>();
            _cnContractItemDerivedRepository = container.Resolve<ICNContractItemDerivedRepository>();
            _customDescriptionService = container.Resolve<ICustomDescriptionService>();
        }

        public void Add(CNContractItem entity)
        {
            _cnContractItemRepository.Add(entity);
        }

        public CNContractItem Get(CNContractItemKey key)
        {
            return _cnContractItemRepository.Get(key);
        }

        public void Remove(CNContractItemKey key)
        {
            _cnContractItemRepository.Remove(key);
        }

        public void Update(CNContractItem entity)
        {
            _cnContractItemRepository.Update(entity);
        }

        // this method calls the contract item validator which throw exceptions that the calling class should handle
        public void AddContractItem(CNContractItemForAdd contractItem)
        {
            // Validation precedes every write, so nothing is added when it throws.
            _cnContractItemServiceValidator.ValidateForAdd(contractItem);

            if (contractItem == null) throw new DataException("Input required");

            var cnContractItem = new CNContractItem();

            // Initialize sets the new entity's defaults first. Every field assigned below
            // overrides them, and fields not assigned keep them.
            _cnContractItemRepository.Initialize(cnContractItem);

            cnContractItem.Origin = 1;
            // Keys are formatted with section code 0 under their field codes. The all-caps
            // settings are applied afterwards, so formatting sees the input's own case.
            cnContractItem.Job = _customDescriptionService.FormatText(16, 0, contractItem.Job);
            cnContractItem.Contract = _customDescriptionService.FormatText(303, 0, contractItem.Contract);
            cnContractItem.ContractItem = _customDescriptionService.FormatText(304, 0, contractItem.ContractItem);

            if (_customDescriptionService.GetAllCapsForField(303))
            {
                cnContractItem.Contract = cnContractItem.Contract.ToUpper(CultureInfo.InvariantCulture);
            }
            if (_customDescriptionService.GetAllCapsForField(16))
            {
                cnContractItem.Job = cnContractItem.Job.ToUpper(CultureInfo.InvariantCulture);
            }
            // The input's Extra is copied here so that the capitalization below applies to it.
            cnContractItem.Extra = contractItem.Extra;
            // Extra may be null, so it is upper-cased only when present and its all-caps setting
            // is on.
            if (_customDescriptionService.GetAllCapsForField(15) && cnContractItem.Extra != null)
            {
                cnContractItem.Extra = cnContractItem.Extra.ToUpper(CultureInfo.InvariantCulture);
            }
            if (_customDescriptionService.GetAllCapsForField(304))
            {
                cnContractItem.ContractItem = cnContractItem.ContractItem.ToUpper(CultureInfo.InvariantCulture);
            }

            cnContractItem.Status = 3;
            cnContractItem.FinanceChargeType = 1;
            cnContractItem.Description = contractItem.Description;
            // The approval date is the local time at the moment the item is added.
            cnContractItem.ApprovalDate = DateTime.Now;

            // An empty ContractItem in the key asks the repository for the contract's previous
            // item. CNContractItemServiceValidator rejects contracts for which this lookup returns
            // null.
            var key = new CNContractItemKey();
            key.Contract = cnContractItem.Contract;
            key.ContractItem = string.Empty;
            var previousContractItem = _cnContractItemRepository.GetPreviousContractItem(key);

            // A BillingType below 1 is treated as not given, and the previous item's type is
            // inherited. For example, 0 takes the previous item's value, 2 keeps 2, and 3 keeps 3
            // and also copies UnitPrice. For every other type, UnitPrice keeps its Initialize
            // value.
            if (contractItem.BillingType < 1)
            {
                cnContractItem.BillingType = previousContractItem.BillingType;
            }
            else
            {
                cnContractItem.BillingType = contractItem.BillingType;
                if (cnContractItem.BillingType == 3)
                {
                    cnContractItem.UnitPrice = contractItem.UnitPrice;
                }
            }

            // Runs after BillingType is settled and touches neither BillingType nor UnitPrice, so
            // those choices stand.
            PreFillFromPreviousContractItem(cnContractItem, previousContractItem);

            // The derived record is keyed by the final Contract and ContractItem, formatted and
            // possibly upper-cased, and it is added before the item itself.
            var cnContractItemDerived = new CNContractItemDerived();
            _cnContractItemDerivedRepository.Initialize(cnContractItemDerived);
            cnContractItemDerived.Contract = cnContractItem.Contract;
            cnContractItemDerived.ContractItem = cnContractItem.ContractItem;
            _cnContractItemDerivedRepository.Add(cnContractItemDerived);

            this.Add(cnContractItem);
        }

        /// <summary>
        /// Copies the customer, billing format, retainage, rate tables, receivable and revenue
        /// accounts, tax exemption flags and tax groups from the previous item. A new item
        /// therefore starts with the same billing setup as the contract's earlier one.
        /// previousContractItem must be non-null.
        /// </summary>
        private void PreFillFromPreviousContractItem(CNContractItem cnContractItem, CNContractItem previousContractItem)
        {
            cnContractItem.Customer = previousContractItem.Customer;
            cnContractItem.SendCosttoBilling = previousContractItem.SendCosttoBilling;
            cnContractItem.Format = previousContractItem.Format;
            cnContractItem.BillCommitment = previousContractItem.BillCommitment;
            cnContractItem.TypeofSalaryCost = previousContractItem.TypeofSalaryCost;
            cnContractItem.RetainagePercent = previousContractItem.RetainagePercent;
            cnContractItem.MarkupTable = previousContractItem.MarkupTable;
            cnContractItem.RateTableLabor = previousContractItem.RateTableLabor;
            cnContractItem.RateTableMaterial = previousContractItem.RateTableMaterial;
            cnContractItem.RateTableEquipment = previousContractItem.RateTableEquipment;
            cnContractItem.RateTableSubcontract = previousContractItem.RateTableSubcontract;
            cnContractItem.RateTableOverhead = previousContractItem.RateTableOverhead;
            cnContractItem.RateTableOther = previousContractItem.RateTableOther;
            cnContractItem.AccountPrefix = previousContractItem.AccountPrefix;
            cnContractItem.AccountsReceivableAccnt = previousContractItem.AccountsReceivableAccnt;
            cnContractItem.RetainageReceivablAccnt = previousContractItem.RetainageReceivablAccnt;
            cnContractItem.DefaultRevenueAccount = previousContractItem.DefaultRevenueAccount;
            cnContractItem.RevenueAccountLabor = previousContractItem.RevenueAccountLabor;
            cnContractItem.RevenueAccountMaterial = previousContractItem.RevenueAccountMaterial;
            cnContractItem.RevenueAccountSubcntrct = previousContractItem.RevenueAccountSubcntrct;
            cnContractItem.RevenueAccountEquipment = previousContractItem.RevenueAccountEquipment;
            cnContractItem.RevenueAccountOverhead = previousContractItem.RevenueAccountOverhead;
            cnContractItem.RevenueAccountOther = previousContractItem.RevenueAccountOther;
            cnContractItem.ExemptStatusTotalBilld = previousContractItem.ExemptStatusTotalBilld;
            cnContractItem.ExemptStatusLabor = previousContractItem.ExemptStatusLabor;
            cnContractItem.ExemptStatusMaterial = previousContractItem.ExemptStatusMaterial;
            cnContractItem.ExemptStatusSubcontract = previousContractItem.ExemptStatusSubcontract;
            cnContractItem.ExemptStatusEquipment = previousContractItem.ExemptStatusEquipment;
            cnContractItem.ExemptStatusOverhead = previousContractItem.ExemptStatusOverhead;
            cnContractItem.ExemptStatusOther = previousContractItem.ExemptStatusOther;
            cnContractItem.TaxGroupTotalBilled = previousContractItem.TaxGroupTotalBilled;
            cnContractItem.TaxGroupLabor = previousContractItem.TaxGroupLabor;
            cnContractItem.TaxGroupMaterials = previousContractItem.TaxGroupMaterials;
            cnContractItem.TaxGroupSubcontractor = previousContractItem.TaxGroupSubcontractor;
            cnContractItem.TaxGroupEquipment = previousContractItem.TaxGroupEquipment;
            cnContractItem.TaxGroupOverhead = previousContractItem.TaxGroupOverhead;
            cnContractItem.TaxGroupOther = previousContractItem.TaxGroupOther;
        }
    }
}
