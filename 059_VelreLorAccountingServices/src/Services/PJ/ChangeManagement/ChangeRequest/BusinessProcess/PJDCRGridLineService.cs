/*
 * Keeps a change request's pricing lines and its totals in step. A save or delete runs in one
 * transaction: it reads the request, its totals record and its stored lines, changes one line and
 * its vendor and miscellaneous contacts, and then calls CalculateTotalsAndSave. That method has
 * the calculator recompute the lines, add-ons and totals, and writes back only the lines and
 * add-ons that differ from copies taken earlier. The add-on service calls CalculateTotalsAndSave
 * the same way. NewPricingGridLine only prepares a blank line for the grid and stores nothing.
 */
using VelreLor.AccountingCore.Constants;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator;
using VelreLor.AccountingServices.Interfaces.Services.PJ;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    /// <summary>
    /// Saves, deletes and prepares one pricing line of a change request at a time; each change recalculates and
    /// saves the request's totals, its add-ons and the price of its current status.
    /// </summary>
    public class PJDCRGridLineService : PJDCRChangeRequestServiceBase, IPJDCRGridLineService
    {
        private readonly IPJChangeRequestRepository _pjChangeRequestRepository;
        private readonly IPJChangeRequestTotalRepository _pjChangeRequestTotalRepository;
        private readonly IPJChangeRequestDetailRepository _pjChangeRequestDetailRepository;
        private readonly IPJDAddOnRepository _pjdAddOnRepository;
        private readonly IPJKeyFactoryRepository _pjKeyFactoryRepository;
        private readonly IPJDocumentContactRepository _pjDocumentContactRepository;
        /// <summary>
        /// The company's category usage is read from here, and it chooses between standard
        /// categories and job cost codes when summary lines are bucketed.
        /// </summary>
        private readonly IJCCostControlSettingsRepository _jcCostControlSettingsRepository;
        private readonly IJCStandardCategoryThinRepository _jcStandardCategoryThinRepository;
        private readonly IJCMCostCodeForExistenceCheckRepository _jcmCostCodeForExistenceRepository;
        private readonly IPJDCRCalculator _calculator;
        private readonly IPJDCRGridLineServiceValidator _validator;
        private readonly IPervasiveTransactionFactory _pervasiveTransactionFactory;

        public PJDCRGridLineService(IPJChangeRequestRepository pjChangeRequestRepository, IPJChangeRequestTotalRepository pjChangeRequestTotalRepository,
            IPJChangeRequestDetailRepository pjChangeRequestDetailRepository, IPJDAddOnRepository pjdAddOnRepository, IPJKeyFactoryRepository pjKeyFactoryRepository,
            IPJDocumentContactRepository pjDocumentContactRepository, IJCCostControlSettingsRepository jcCostControlSettingsRepository,
            IJCStandardCategoryThinRepository jcStandardCategoryThinRepository, IJCMCostCodeForExistenceCheckRepository jcmCostCodeForExistenceRepository,
            IPJDCRCalculator calculator, IPJDCRGridLineServiceValidator validator, IPervasiveTransactionFactory pervasiveTransactionFactory)
        {
            _pjChangeRequestRepository = pjChangeRequestRepository ?? throw new ArgumentNullException(nameof(pjChangeRequestRepository));
            _pjChangeRequestTotalRepository = pjChangeRequestTotalRepository ?? throw new ArgumentNullException(nameof(pjChangeRequestTotalRepository));
            _pjChangeRequestDetailRepository = pjChangeRequestDetailRepository ?? throw new ArgumentNullException(nameof(pjChangeRequestDetailRepository));
            _pjdAddOnRepository = pjdAddOnRepository ?? throw new ArgumentNullException(nameof(pjdAddOnRepository));
            _pjKeyFactoryRepository = pjKeyFactoryRepository ?? throw new ArgumentNullException(nameof(pjKeyFactoryRepository));
            _pjDocumentContactRepository = pjDocumentContactRepository ?? throw new ArgumentNullException(nameof(pjDocumentContactRepository));
            _jcCostControlSettingsRepository = jcCostControlSettingsRepository ?? throw new ArgumentNullException(nameof(jcCostControlSettingsRepository));
            _jcStandardCategoryThinRepository = jcStandardCategoryThinRepository ?? throw new ArgumentNullException(nameof(jcStandardCategoryThinRepository));
            _jcmCostCodeForExistenceRepository = jcmCostCodeForExistenceRepository ?? throw new ArgumentNullException(nameof(jcmCostCodeForExistenceRepository));
            _calculator = calculator ?? throw new ArgumentNullException(nameof(calculator));
            _validator = validator ?? throw new ArgumentNullException(nameof(validator));
            _pervasiveTransactionFactory = pervasiveTransactionFactory ?? throw new ArgumentNullException(nameof(pervasiveTransactionFactory));
        }

        public void SavePricingGridLine(PJDCRPricingGridLineDTO request)
        {
            // Checks that need no stored data run before the transaction is opened.
            _validator.ValidateSaveRequest(request);
            _validator.ValidateDocumentContactsForPricingLine(request);
            using (var transaction = _pervasiveTransactionFactory.CreateTransaction())
            {
                var changeRequest = _pjChangeRequestRepository.Get(new PJChangeRequestKey { Change_Request_Index = request.Change_Request_Index });
                var total = _pjChangeRequestTotalRepository.Get(new PJChangeRequestTotalKey { Change_Request_Index = request.Change_Request_Index });
                var details = _pjChangeRequestDetailRepository.GetByChangeRequestIndex(request.Change_Request_Index).ToList();
                // Checks against the stored request, its totals record and its line count run
                // after those reads, inside the transaction.
                _validator.ValidateExistenceConcurrencyPricingMethod(request, changeRequest, total, details.Count);
                // Copies are taken before the line is changed, so CalculateTotalsAndSave can tell
                // which stored lines the edit or the recalculation altered. An edited line differs
                // from its copy and is written there.
                var originals = details.Select(Copy).ToList();

                PJChangeRequestDetail line;
                // A nonzero detail index edits a stored line, which the validator checks against
                // this request's lines. Zero asks for a new line.
                if (request.Change_Request_Detail_Index != 0)
                {
                    line = details.FirstOrDefault(d => d.Change_Request_Detail_Index == request.Change_Request_Detail_Index);
                    _validator.ValidateExistingPricingLine(request, line);
                }
                else
                {
                    // A new line takes the next counter index and goes one past the highest
                    // sequence: sequences 1, 2 and 5 give 6, and no lines give 1.
                    line = new PJChangeRequestDetail
                    {
                        Change_Request_Detail_Index = NextIndex(),
                        Change_Request_Index = changeRequest.Change_Request_Index,
                        Job = changeRequest.Job,
                        Job_Index = changeRequest.Job_Index,
                        Sequence = details.Select(d => d.Sequence).DefaultIfEmpty(0).Max() + 1
                    };
                    // The new line joins the working list, so the totals include it and
                    // UpdateDocumentContacts finds it as the last entry.
                    details.Add(line);
                }
                MapLine(request, line);
                // Values are checked after mapping, so amounts worked out from unit prices and
                // quantities are checked as well.
                _validator.ValidatePricingGridLineValues(line);
                // The request takes the line's pricing method. CalculateTotalsAndSave passes that
                // method to the calculator, which uses it to choose detailed or summary totals.
                changeRequest.Pricing_Method = request.Pricing_Method;

                if (request.Change_Request_Detail_Index == 0)
                {
                    // Only a new line is added here. An edited line is written by
                    // CalculateTotalsAndSave when it differs from its copy.
                    _pjChangeRequestDetailRepository.Add(line);
                }
                // This must run after the new line is in the list, because a new line is found as
                // the list's last entry.
                UpdateDocumentContacts(details, request);
                CalculateTotalsAndSave(changeRequest, details, originals, _pjdAddOnRepository.GetAddOnList(changeRequest.Change_Request_Index).ToList(), total);
                transaction.Commit();
            }
        }

        public void DeletePricingGridLine(PJCRDeleteDetailDTO request)
        {
            _validator.ValidateDeletePricingGridLineRequest(request);
            using (var transaction = _pervasiveTransactionFactory.CreateTransaction())
            {
                // The line is read before it is removed, to learn its change request and to clear
                // its contacts.
                var line = _pjChangeRequestDetailRepository.Get(new PJChangeRequestDetailKey { Change_Request_Detail_Index = request.ChangeRequestDetailIndex });
                var changeRequest = _pjChangeRequestRepository.Get(new PJChangeRequestKey { Change_Request_Index = line.Change_Request_Index });
                _pjChangeRequestDetailRepository.Remove(new PJChangeRequestDetailKey { Change_Request_Detail_Index = request.ChangeRequestDetailIndex });
                // The line's vendor and miscellaneous contacts go with it.
                UpdateContact(line, (short)PJDocumentContactConstants.ContactUsage.Vendor, null);
                // Passing a null ID removes the line's contact of that usage and adds none.
                UpdateContact(line, (short)PJDocumentContactConstants.ContactUsage.Miscellaneous, null);
                // Lines are read again after the removal, so the totals leave the deleted line
                // out. Copies are taken before the calculator runs, so only lines whose amounts or
                // subtotals move are written.
                var details = _pjChangeRequestDetailRepository.GetByChangeRequestIndex(changeRequest.Change_Request_Index).ToList();
                var total = _pjChangeRequestTotalRepository.Get(new PJChangeRequestTotalKey { Change_Request_Index = changeRequest.Change_Request_Index });
                CalculateTotalsAndSave(changeRequest, details, details.Select(Copy).ToList(), _pjdAddOnRepository.GetAddOnList(changeRequest.Change_Request_Index).ToList(), total);
                transaction.Commit();
            }
        }

        public PJDCRPricingGridLineDTO NewPricingGridLine(double changeRequestIndex)
        {
            var changeRequest = _pjChangeRequestRepository.Get(new PJChangeRequestKey { Change_Request_Index = changeRequestIndex });
            // A missing request is reported as not found, with a message built from the requested
            // index.
            if (changeRequest == null)
            {
                throw new ItemNotFoundException(_validator.UserFacingErrorMessage(string.Format(CultureInfo.InvariantCulture,
                    Properties.ValidationMessages.ChangeRequestNotFound, changeRequestIndex)));
            }
            var details = _pjChangeRequestDetailRepository.GetByChangeRequestIndex(changeRequestIndex);
            // The blank line carries the request's date-time stamp, pricing method, job and
            // contract defaults. Its sequence is one past the highest stored sequence, for example
            // 7 when the lines go up to 6.
            return new PJDCRPricingGridLineDTO
            {
                Change_Request_Index = changeRequestIndex,
                CR_DateTimeStamp = changeRequest.DateTimeStamp,
                Pricing_Method = changeRequest.Pricing_Method,
                Pj_Job = changeRequest.Job_Index,
                Contract = changeRequest.Contract,
                Contract_Item = changeRequest.Contract_Item,
                Extra = changeRequest.Extra,
                Type = (short)ChangeRequestGridLineTypeEnum.Line,
                Sequence = (details ?? Enumerable.Empty<PJChangeRequestDetail>()).Select(d => d.Sequence).DefaultIfEmpty(0).Max() + 1
            };
        }

        public void UpdateDocumentContacts(IList<PJChangeRequestDetail> pjCRDetailList, PJDCRPricingGridLineDTO pricingLineDTO)
        {
            // An edited line is found by its detail index. A new line still has index 0 in the
            // request, so the lookup falls back to the list's last entry, where
            // SavePricingGridLine appended it.
            var line = pjCRDetailList.FirstOrDefault(d => d.Change_Request_Detail_Index == pricingLineDTO.Change_Request_Detail_Index)
                ?? pjCRDetailList.LastOrDefault();
            // An empty list has no line to attach contacts to, so nothing is written.
            if (line == null) return;
            UpdateContact(line, (short)PJDocumentContactConstants.ContactUsage.Vendor, pricingLineDTO.VendorContact);
            UpdateContact(line, (short)PJDocumentContactConstants.ContactUsage.Miscellaneous, pricingLineDTO.MiscellaneousContact);
        }

        public void CalculateTotalsAndSave(PJChangeRequest pjChangeRequestEntity, IEnumerable<PJChangeRequestDetail> pjCRDetailList, IEnumerable<PJChangeRequestDetail> originalDetailList, IEnumerable<PJDAddOn> pjCRAddOnList, PJChangeRequestTotal pjCRTotal)
        {
            // The lists are materialized once, so the calculator's changes land on these objects
            // and the comparisons below see them.
            var details = pjCRDetailList.ToList();
            var addOns = pjCRAddOnList.ToList();
            // The add-on copies are taken before the calculation, so later differences show what
            // the calculator changed.
            var originalAddOns = addOns.Select(CopyAddOn).ToList();
            var usage = _jcCostControlSettingsRepository.Get(JCCostControlSettingKey.JcSettingKey).Category_Usage;
            var standardCategories = usage == JCCostControlSettingsConstants.UsageType.StandardCategory;
            // Only the list that the usage needs is loaded and the other is passed as null. The
            // calculator fills in line totals, subtotal lines, add-on amounts and every total
            // field on the objects passed in.
            _calculator.CalculateTotalsOnLineItems(details, addOns, pjChangeRequestEntity.Pricing_Method, standardCategories,
                standardCategories ? _jcStandardCategoryThinRepository.GetAllStandardCategories() : null,
                standardCategories ? null : _jcmCostCodeForExistenceRepository.GetListByJob(pjChangeRequestEntity.Job), pjCRTotal);

            var originals = originalDetailList.ToList();
            foreach (var detail in details)
            {
                // Lines are paired with their copies by detail index.
                var original = originals.FirstOrDefault(o => o.Change_Request_Detail_Index == detail.Change_Request_Detail_Index);
                // A line not stored before was added by the caller; the rest are written only when the calculation or the
                // caller changed them.
                if (original != null && !GridLineHelper.EntitiesEqual<PJChangeRequestDetail, PJChangeRequestDetailKey>(detail, original))
                {
                    _pjChangeRequestDetailRepository.Update(detail);
                }
            }
            // Add-ons are paired with their copies by position. This works because both lists come
            // from the same list in the same order.
            for (var i = 0; i < addOns.Count; i++)
            {
                if (!GridLineHelper.EntitiesEqual<PJDAddOn, PJDAddOnKey>(addOns[i], originalAddOns[i]))
                {
                    _pjdAddOnRepository.Update(addOns[i]);
                }
            }
            // The totals record is written on every call, whether or not it changed.
            _pjChangeRequestTotalRepository.Update(pjCRTotal);

            // The request's estimate takes the total cost and its price takes the total price.
            // Both are set before the status update that follows.
            pjChangeRequestEntity.Total_Estimate = pjCRTotal.Total_Cost;
            pjChangeRequestEntity.Total_Price = pjCRTotal.Total_Price;
            // The new total moves into the price of the request's current status.
            UpdateChangeRequestStatus(pjChangeRequestEntity, pjChangeRequestEntity.Status);
            _pjChangeRequestRepository.Update(pjChangeRequestEntity);
        }

        /// <summary>
        /// Keeps at most one contact of the given usage on a line, at display sequence 1, keyed by
        /// the line's detail index.
        /// </summary>
        private void UpdateContact(PJChangeRequestDetail line, short contactUsage, string contactId)
        {
            var key = new PJDocumentContactKey { Document_Index = line.Change_Request_Detail_Index, Contact_Usage = contactUsage, Display_Sequence = 1 };
            var current = _pjDocumentContactRepository.Get(key);
            // IDs are compared and stored in upper case, so replacing "ab12" with "AB12" changes
            // nothing. A null or empty ID removes the current contact and adds none.
            var newId = string.IsNullOrEmpty(contactId) ? null : contactId.ToUpper(CultureInfo.InvariantCulture);
            if (current != null && string.Equals(current.Contact_ID?.ToUpper(CultureInfo.InvariantCulture), newId, StringComparison.Ordinal)) return;
            if (current != null)
            {
                _pjDocumentContactRepository.Remove(key);
            }
            if (newId != null)
            {
                _pjDocumentContactRepository.Add(new PJDocumentContact
                {
                    Document_Index = line.Change_Request_Detail_Index,
                    Contact_Usage = contactUsage,
                    Display_Sequence = 1,
                    Contact_ID = newId,
                    Job_Index = line.Job_Index,
                    Document_Type = (short)PJDocumentContactConstants.DocumentType.ChangeRequest,
                    Change_Request_Index = line.Change_Request_Index,
                    Change_Request_Detail_Index = line.Change_Request_Detail_Index
                });
            }
        }

        /// <summary>
        /// Copies the line's values from the request; amounts the user did not type are worked out from the unit
        /// prices and costs and the quantities.
        /// </summary>
        private void MapLine(PJDCRPricingGridLineDTO src, PJChangeRequestDetail dest)
        {
            // Keys and Sequence are never copied by reflection: the stored line keeps its indexes,
            // and Sequence is handled below.
            var skip = new[] { nameof(PJChangeRequestDetail.Change_Request_Detail_Index), nameof(PJChangeRequestDetail.Change_Request_Index), nameof(PJChangeRequestDetail.Sequence) };
            foreach (var property in typeof(PJDCRPricingGridLineDTO).GetProperties())
            {
                var target = typeof(PJChangeRequestDetail).GetProperty(property.Name);
                // A property that is missing on the line, read-only, skipped, or of a type that
                // cannot be assigned is left unchanged.
                if (target == null || !target.CanWrite || skip.Contains(property.Name) || !target.PropertyType.IsAssignableFrom(property.PropertyType)) continue;
                target.SetValue(dest, property.GetValue(src));
            }
            // A zero sequence keeps the line's existing sequence, or the one computed for a new
            // line.
            if (src.Sequence > 0)
            {
                dest.Sequence = src.Sequence;
            }
            // On itemized lines, each component amount is either the typed value or its per-unit
            // amount times its own quantity. For example, a labor cost of 12.5 per unit with labor
            // quantity 4 gives 50, while any component gives 0 when the line's Quantity is 0.
            if (src.Pricing_Method == (short)ChangeRequestPricingMethodEnum.Itemized)
            {
                dest.Labor_Cost = src.User_La_Cost_Amt ? src.Labor_Cost : _calculator.CalculatePriceOrCost(src.Labor_Cost_Per_Unit, src.Labor_Quantity, src.Quantity);
                dest.Labor_Price = src.User_La_Amt ? src.Labor_Price : _calculator.CalculatePriceOrCost(src.Labor_Price_Per_Unit, src.Labor_Quantity, src.Quantity);
                dest.Material_Cost = src.User_Ma_Cost_Amt ? src.Material_Cost : _calculator.CalculatePriceOrCost(src.Material_Cost_Per_Unit, src.Material_Quantity, src.Quantity);
                dest.Material_Price = src.User_Ma_Amt ? src.Material_Price : _calculator.CalculatePriceOrCost(src.Material_Price_Per_Unit, src.Material_Quantity, src.Quantity);
                dest.Equipment_Cost = src.User_Eq_Cost_Amt ? src.Equipment_Cost : _calculator.CalculatePriceOrCost(src.Equipment_Cost_Per_Unit, src.Equipment_Quantity, src.Quantity);
                dest.Equipment_Price = src.User_Eq_Amt ? src.Equipment_Price : _calculator.CalculatePriceOrCost(src.Equipment_Price_Per_Unit, src.Equipment_Quantity, src.Quantity);
                dest.Subcontract_Cost = src.User_Su_Cost_Amt ? src.Subcontract_Cost : _calculator.CalculatePriceOrCost(src.Subcontract_Cost_Per_Unit, src.Subcontract_Quantity, src.Quantity);
                dest.Subcontract_Price = src.User_Su_Amt ? src.Subcontract_Price : _calculator.CalculatePriceOrCost(src.Subcontract_PriceUnit, src.Subcontract_Quantity, src.Quantity);
                dest.Other_Cost = src.User_Cost_Ot_Amt ? src.Other_Cost : _calculator.CalculatePriceOrCost(src.Other_Cost_Per_Unit, src.Other_Quantity, src.Quantity);
                dest.Other_Price = src.User_Ot_Amt ? src.Other_Price : _calculator.CalculatePriceOrCost(src.Other_Price_Per_Unit, src.Other_Quantity, src.Quantity);
                dest.Overhead_Cost = src.User_Cost_Ov_Amt ? src.Overhead_Cost : _calculator.CalculatePriceOrCost(src.Overhead_Cost_Per_Unit, src.Overhead_Quantity, src.Quantity);
                dest.Overhead_Price = src.User_Ov_Amt ? src.Overhead_Price : _calculator.CalculatePriceOrCost(src.Overhead_Price_Per_Unit, src.Overhead_Quantity, src.Quantity);
            }
            else
            {
                // On summary lines, the price and cost are either typed or worked out by the
                // calculator from the unit price or unit cost.
                dest.Price = src.User_Amt ? src.Price : _calculator.CalculatePriceOrCost(src.Unit_Price, src.Quantity, src.Quantity);
                dest.Cost = src.User_Cost_Amt ? src.Cost : _calculator.CalculatePriceOrCost(src.Unit_Cost, src.Quantity, src.Quantity);
            }
        }

        private double NextIndex()
        {
            // Detail indexes come from the same "PJ Document" counter that the add-on service
            // uses.
            return _pjKeyFactoryRepository.IncrementIndex(new PJKeyFactoryKey { Name = "PJ Document" }).LastIndex;
        }

        private static PJChangeRequestDetail Copy(PJChangeRequestDetail original) => CopyOf(original);

        private static PJDAddOn CopyAddOn(PJDAddOn original) => CopyOf(original);

        /// <summary>
        /// Builds a shallow copy from every readable, writable, non-indexed public property.
        /// Reference-typed values are assigned as they are, so the copy and the original share
        /// those objects.
        /// </summary>
        private static T CopyOf<T>(T original) where T : new()
        {
            var copy = new T();
            foreach (var property in typeof(T).GetProperties().Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                property.SetValue(copy, property.GetValue(original));
            }
            return copy;
        }
    }
}
