/*
 * Creates a new contract item under an existing contract and lists a contract's items.
 * AddContractItem first brings the contract, item, job and extra IDs into their configured format
 * and capitalization. It then checks the repositories: the contract must exist, the new item must
 * not, and the contract must already hold an item. The job and extra go through JCValidationHelper
 * and the job's own settings. Finally it builds the item and its derived record, copies most
 * settings from the contract's previous item, and adds both. Validation failures are raised as
 * DataException messages that use the company's custom term labels.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.Accounting;
using VelreLor.Accounting.Domain;
using Sage.Data.CRE;
using Sage.MINOVIO.ApplicationAccessor;
using Sage.GoldInterop;
using Sage.Business.CRE;

namespace VelreLor.AcctgInfrastructure.Services
{
    public class CNContractItemService : ICNContractItemService
    {
        private readonly ICNContractRepository _cnContractRepository;
        private readonly ICNContractItemRepository _cnContractItemRepository;
        private readonly ICNContractItemDerivedRepository _cnContractItemDerivedRepository;
        private readonly IJCJobExtraRepository _jcJobExtraRepository;
        private readonly IJCMasterRepository _jcMasterRepository;
        private readonly IJobAllFieldsRepository _jcJobAllFieldsRepository;
        private readonly IARMasterRepository _arMasterRepository;
        /// <summary>
        /// Built from the current CRE session's company data folder. AddContractItem uses it to
        /// bring each ID into the layout configured for its term code before any repository lookup.
        /// </summary>
        private readonly Sage.Business.CRE.FormattingService _formatter;

        /// <summary>
        /// The repositories are injected, but the constructor opens a CRE session itself to build
        /// the formatter. Constructing this service therefore needs a session to be obtainable
        /// through CRESessionFactory.
        /// </summary>
        public CNContractItemService(IJCMasterRepository jcmMasterRepository, IJCJobExtraRepository jobExtraRepository, IJobAllFieldsRepository jobAllFieldsRepository,
                                     ICNContractRepository cnContractRepository, ICNContractItemRepository cnContractItemRepository,
                                     ICNContractItemDerivedRepository cnContractItemDerivedRepository, IARMasterRepository armRepository)
        {
            _jcMasterRepository = jcmMasterRepository;
            _jcJobExtraRepository = jobExtraRepository;
            _jcJobAllFieldsRepository = jobAllFieldsRepository;

            _cnContractRepository = cnContractRepository;
            _cnContractItemRepository = cnContractItemRepository;
            _cnContractItemDerivedRepository = cnContractItemDerivedRepository;
            _arMasterRepository = armRepository;
            var session = Sage.Data.CRE.CRESessionFactory.GetCRESession();
            _formatter = new Sage.Business.CRE.FormattingService(session.CompanyDataFolder, "", "");
        }

        public void AddContractItem(string contractId, string contractItemId, string description, string job, string extra, string customer, short billingType,
                                    string format, bool sendCostToBilling, double unitPrice, short origin)
        {
            // Each label is resolved from a term code so that messages use the company's custom
            // names. labelContractItems, built with the IP suffix, appears only in the message
            // about a contract that holds no items.
            string labelContract = RepTermCodeWrapper.ReplaceCustomDescriptions("<" + RepTermCodeWrapper.TermCode.Contract.ToString() + "I>");
            string labelContractItem = RepTermCodeWrapper.ReplaceCustomDescriptions("<" + RepTermCodeWrapper.TermCode.Contract.ToString() + "I> <" + RepTermCodeWrapper.TermCode.ContractItem.ToString() + "I>");
            string labelContractItems = RepTermCodeWrapper.ReplaceCustomDescriptions("<" + RepTermCodeWrapper.TermCode.Contract.ToString() + "I> <" + RepTermCodeWrapper.TermCode.ContractItem.ToString() + "IP>");
            string labelJob = RepTermCodeWrapper.ReplaceCustomDescriptions("<" + RepTermCodeWrapper.TermCode.Job.ToString() + "I>");
            string labelExtra = RepTermCodeWrapper.ReplaceCustomDescriptions("<" + RepTermCodeWrapper.TermCode.Extra.ToString() + "I>");

            //New Contract Item Required Fields
            if (string.IsNullOrEmpty(contractId)) throw new DataException("You must enter a " + labelContract + " ID.");
            // These two checks run on the raw arguments, before formatting, so an empty contract
            // or item ID never reaches FormatText.
            if (string.IsNullOrEmpty(contractItemId)) throw new DataException("You must enter a " + labelContractItem + " ID.");

            string originalContractItemId = contractItemId;

            // Formatting happens before any lookup so that repository keys match the stored form.
            // Job and extra are optional at this point and are formatted only when present; an
            // empty job is rejected further down.
            contractId = _formatter.FormatText(RepTermCodeWrapper.TermCode.Contract, 0, contractId);
            contractItemId = _formatter.FormatText(RepTermCodeWrapper.TermCode.ContractItem, 0, contractItemId);
            if (!string.IsNullOrEmpty(job)) job = _formatter.FormatText(RepTermCodeWrapper.TermCode.Job, 0, job);
            if (!string.IsNullOrEmpty(extra)) extra = _formatter.FormatText(RepTermCodeWrapper.TermCode.Extra, 0, extra);

            if (!originalContractItemId.Equals(contractItemId) && originalContractItemId.Length == contractItemId.Length)
            {
                _formatter.FormatText(RepTermCodeWrapper.TermCode.ContractItem, 0, "----");
            }

            // Uppercasing is applied after formatting, and only when the term code's capitals
            // setting is on. The resulting values become both the lookup keys and the values
            // written to the new record.
            if (RepTermCodeWrapper.GetCapitals(RepTermCodeWrapper.TermCode.Contract))
                contractId = contractId.ToUpper();
            if (RepTermCodeWrapper.GetCapitals(RepTermCodeWrapper.TermCode.ContractItem))
                contractItemId = contractItemId.ToUpper();
            if (!string.IsNullOrEmpty(job) && RepTermCodeWrapper.GetCapitals(RepTermCodeWrapper.TermCode.Job))
                job = job.ToUpper();
            if (!string.IsNullOrEmpty(extra) && RepTermCodeWrapper.GetCapitals(RepTermCodeWrapper.TermCode.Extra))
                extra = extra.ToUpper();

            //Existing Contract
            var cnContract = _cnContractRepository.Get(contractId);
            // The contract must exist before any item lookup. Its UsePJChangeManagement flag is
            // needed later to check the job.
            if (cnContract == null) throw new DataException("This " + labelContract + " does not exist. Enter the ID of an existing " + labelContract + ".");

            //New Contract Item must not already exist
            var contractItemKey = new CNContractItemKey { Contract = contractId, ContractItem = contractItemId };
            // The uniqueness check uses the formatted and possibly uppercased IDs, so it matches
            // the key under which the new item will be added.
            var contractItem = _cnContractItemRepository.Get(contractItemKey);
            if (contractItem != null) throw new DataException(labelContractItem + " " + contractItemId + " already exists. Enter a new " + labelContractItem + " ID.");

            //A previous contract item temp needs to exist for pre-filling
            var contractItemKeyPrevious = new CNContractItemKey { Contract = contractId, ContractItem = string.Empty};
            // The key carries only the contract ID and an empty item ID. The item returned
            // supplies the settings that PreFillFromPreviousContractItem copies, so a contract
            // with no items cannot gain one through this method.
            var contractItemPrevious = _cnContractItemRepository.GetPreviousContractItem(contractItemKeyPrevious);
            if (contractItemPrevious == null) throw new DataException("This " + labelContract + " does not contain any " + labelContractItems + ". Select another " + labelContract + " that already contains at least one " + labelContractItem + ".");

            //A previous contract item derived temp needs to exist for pre-filling
            var contractItemDerivedKeyPrevious = new CNContractItemDerivedKey { Contract = contractId, ContractItem = contractItemPrevious.ContractItem };
            // The previous item's derived record may be null; it is only used when present.
            var contractItemDerivedPrevious = _cnContractItemDerivedRepository.Get(contractItemDerivedKeyPrevious);

            //New Contract Item Required Fields Validation
            if (string.IsNullOrEmpty(description)) throw new DataException(labelContractItem + " description cannot be blank. Enter a description.");
            // Description and job are checked only after the contract, uniqueness and
            // previous-item checks. A missing contract is therefore reported before a blank
            // description.
            if (string.IsNullOrEmpty(job)) throw new DataException(labelContractItem + " " + labelJob + " cannot be blank. Enter a " + labelJob + ".");

            //Job/Extra Validation
            JCValidationHelper jcValidator = new JCValidationHelper(_jcMasterRepository, _jcJobExtraRepository, null, null, null, null);
            // The helper is built without cost code or category repositories, so only its job and
            // extra checks can be used here. It calls ValidateJob with addingItem true, so a
            // closed job is rejected when the cost controls prohibit closed jobs. Job and extra
            // are passed by ref and come back as the stored values returned by the lookups.
            // Warnings collected on the helper are not read here.
            jcValidator.ValidateJobExtra(ref job, ref extra);

            // Looked up with the job as returned by validation, not the value that was passed in.
            var jcJobAllFields = _jcJobAllFieldsRepository.Get(job);

            // The job is accepted only when its BillingMethod is 2, the value this message
            // describes as the "Use Contracts" method. Its change-management flag must also equal
            // the contract's.
            if (jcJobAllFields.BillingMethod != 2) throw new DataException(labelJob + " '" + job + "' is not valid. The " + labelJob + " must use the \"Use Contracts\" billing method. Enter a valid " + labelJob + ".");
            if (jcJobAllFields.UsePJChangeManagement != cnContract.UsePJChangeManagement) throw new DataException(labelJob + " '" + job + "' is not valid. The " + labelJob + " must use the same change management system as the " + labelContract + ". Enter a valid " + labelJob + ".");

            //Project Management Installed Check
            bool pmInstalled = ApplicationAccessor.IsApplicationInstalled("PJ");

            //Unit Price Validation
            if (billingType == 3 && unitPrice == 0) throw new DataException("When using the \"Unit Price\" billing type, the unit price cannot be blank. Enter the unit price. ");

            // Initialize runs before any field is assigned, so the repository's defaults apply
            // first and the explicit values below overwrite them. Status is always set to 3,
            // whatever the input.
            var cnContractItem = new CNContractItem();
            _cnContractItemRepository.Initialize(cnContractItem);
            cnContractItem.Contract = contractId;
            cnContractItem.ContractItem = contractItemId;
            cnContractItem.Description = description;
            cnContractItem.Job = job;
            cnContractItem.Extra = extra;
            cnContractItem.Status = 3;
            cnContractItem.BillingType = billingType;
            cnContractItem.Origin = origin;
            //4.9 Set Approval Date to the current date
            cnContractItem.ApprovalDate = DateTime.Now;

            //Setting Values in ContractingItemDerived Temp
            var cnContractItemDerived = new CNContractItemDerived();
            _cnContractItemDerivedRepository.Initialize(cnContractItemDerived);
            cnContractItemDerived.Contract = contractId;
            cnContractItemDerived.ContractItem = contractItemId;

            // A billingType below 1 inherits the previous item's type. Example: billingType 0 with
            // a previous item of type 3 gives type 3 here, so the next block copies unitPrice. The
            // earlier nonzero unit-price check only looked at the billingType argument.
            if (cnContractItem.BillingType < 1)
            {
                cnContractItem.BillingType = contractItemPrevious.BillingType;
            }

            // UnitPrice is set only for billing type 3; for any other type it keeps the value
            // given by Initialize.
            if (cnContractItem.BillingType == 3)
            {
                cnContractItem.UnitPrice = unitPrice;
            }

            //4.5.3. Set PreFillType from CNContractItem
            PreFillFromPreviousContractItem(cnContractItem, contractItemPrevious);

            //4.6.5. Set PreFillType from CNContractItemDerived
            if (contractItemDerivedPrevious != null)
            {
                PreFillFromPreviousContractItemDerived(cnContractItemDerived, contractItemDerivedPrevious);
            }

            // The item is added first and its derived record second, through two separate
            // repository calls.
            _cnContractItemRepository.Add(cnContractItem);
            _cnContractItemDerivedRepository.Add(cnContractItemDerived);
        }

        /// <summary>
        /// Validates the ID and checks that the contract exists, then copies the repository's
        /// enumeration into a new list. Unlike AddContractItem, the ID is neither formatted nor
        /// uppercased, so callers must pass the stored form.
        /// </summary>
        public List<CNContractItem> GetContractItems(string contractId)
        {
            List<CNContractItem> contractItems = new List<CNContractItem>();

            string labelContract = RepTermCodeWrapper.ReplaceCustomDescriptions("<303I>");

            if (string.IsNullOrEmpty(contractId)) throw new DataException("You must enter a " + labelContract + " ID");

            var contract = _cnContractRepository.Get(contractId);
            // An existing contract with no items returns an empty list rather than throwing.
            if (contract == null) throw new DataException("This " + labelContract + " does not exist. Enter the ID of an existing " + labelContract + ".");

            foreach (var item in _cnContractItemRepository.GetAllContractItems(contractId))
            {
                contractItems.Add(item);
            }

            return contractItems;
        }

        private string GetCustomerName(string customer)
        {
            if (_arMasterRepository != null)
            {
                var arCustomers = _arMasterRepository.GetAllARCustomers();
                foreach (ARCustomerGLSubset arCust in arCustomers)
                {
                    if (arCust.Customer.Equals(customer, StringComparison.CurrentCultureIgnoreCase))
                    {
                        return arCust.Customer;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Copies the customer, billing options, markup and rate tables, receivable and revenue
        /// accounts, exempt statuses and tax groups from the previous item onto the new one. Any
        /// values the caller set on these fields are overwritten.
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

        private void PreFillFromPreviousContractItemDerived(CNContractItemDerived cnContractItemDerived, CNContractItemDerived previousContractItemDerived)
        {

        }
    }
}
