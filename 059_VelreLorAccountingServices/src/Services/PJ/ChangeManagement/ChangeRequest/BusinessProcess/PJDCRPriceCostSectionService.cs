/*
 * Saves the price and cost section of a change request: the validator loads the change request,
 * its total, its detail lines and its add-ons, and the request's added, changed and deleted rows
 * are merged into them. Details and add-ons are held in entity lists that keep a reflection-made
 * snapshot of the rows being edited, so the rows to add and update can be found later by comparing
 * with that snapshot by position. The calculator then recomputes the line totals into the loaded
 * total, which is copied onto the change request. Inside one transaction the add-ons, details,
 * totals, change request, document contacts and commitment change-order links are written, and
 * pricing line change transactions are created. The steps share per-call state in instance fields,
 * so they must run in the order SavePriceCostSection calls them.
 */
using System;
using VelreLor.AccountingCore.Constants;
using VelreLor.AccountingServices.Helpers;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Services.PJ;
using VelreLor.AccountingServices.Properties;
using Microsoft.Practices.ObjectBuilder2;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Helpers;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    /// <summary>
    /// Holds the state of one save in instance fields that SavePriceCostSection sets step by step;
    /// the private steps read that state and are only valid after the earlier steps have filled it.
    /// </summary>
    public class PJDCRPriceCostSectionService : PJDCRChangeRequestServiceBase, IPJDCRPriceCostSectionService
    {
        private readonly IPJChangeRequestRepository _pjChangeRequestRepository;
        private readonly IPJChangeRequestTotalRepository _pjChangeRequestTotalRepository;
        private readonly IPJDAddOnRepository _pjdAddOnRepository;
        private readonly IPJChangeRequestDetailRepository _pjChangeRequestDetailRepository;
        private readonly IPJKeyFactoryRepository _pjKeyFactoryRepository;
        private readonly IPJDCRCalculator _pjdCRCalculator;
        private readonly IJCCostControlSettingsRepository _jcCostControlSettingsRepository;
        private readonly IJCStandardCategoryThinRepository _jcStandardCategoryThinRepository;
        private readonly IJCMCostCodeForExistenceCheckRepository _jcmCostCodeForExistenceRepository;
        private readonly IPJDCRTransactionHandlerService _pjdCRTransactionHandler;
        private readonly IPJDocumentContactRepository _pjDocumentContactRepository;
        private readonly IPJDCRPriceCostSectionServiceValidator _pjcrPriceCostSectionServiceValidator;
        private readonly ICustomDescriptionService _customDescriptionService;
        private readonly IPJJCLGroupService _pjJCLGroupService;
        private readonly IPJCommitmentCoDetailRepository _pjCommitmentCoDetailRepository;
        private readonly IPervasiveTransactionFactory _pervasiveTransactionFactory;
        private readonly Lazy<ICNContractItemRepository> _cnContractItemRepository;

        /// <summary>
        /// Set by the validator through out parameters; MergeChangeRequest and UpdatePriceAndCost
        /// change it before it is saved.
        /// </summary>
        private PJChangeRequest _changeRequest;
        /// <summary>
        /// Total row loaded by the validator; CalculateTotalsOnLineItems writes the new totals into
        /// this instance.
        /// </summary>
        private PJChangeRequestTotal _total;
        /// <summary>
        /// Property copy of _total taken in LoadEntity before recalculation, so SaveTotals can tell
        /// whether the total row changed.
        /// </summary>
        private PJChangeRequestTotal _origTotal;
        private EntityList<PJDAddOn, PJDAddOnKey> _addOns;
        private EntityList<PJChangeRequestDetail, PJChangeRequestDetailKey> _details;
        /// <summary>
        /// Contact IDs from the request, keyed by detail index, including the generated index of
        /// new lines; SaveContacts writes them out after the details are saved.
        /// </summary>
        private Dictionary<double, DetailContact> _detailContactList = new Dictionary<double, DetailContact>();

        /// <summary>
        /// Vendor and miscellaneous contact IDs for one detail line, kept apart from the entity
        /// because the detail entity has no field for them.
        /// </summary>
        private class DetailContact
        {
            public double DetailIndex { get; set; }
            public string VendorContact { get; set; }
            public string MiscContact { get; set; }
        }

        /// <summary>
        /// Tracks one kind of row for a save: Initial is every loaded row, Current the rows being
        /// edited plus rows appended by the merge, Original a snapshot of Current taken at
        /// construction, and Deleted the loaded rows named for deletion.
        /// </summary>
        private class EntityList<T, K>
            where T : EntityBase<K>
        {
            public EntityList(IEnumerable<T> initial, IEnumerable<T> changed, IEnumerable<T> deleted)
            {
                Initial = initial;
                Deleted = deleted ?? Enumerable.Empty<T>();
                // Current is a new list, so MergeAddOns and MergeDetails can append to it without
                // touching the caller's sequence; a null input gives an empty list.
                Current = changed != null ? changed.ToList() : new List<T>();
                // The snapshot is taken before MergeEntity edits the rows in place. Each row is a
                // new instance with its public properties copied, so later edits to Current do not
                // reach Original.
                Original = Clone(Current);
            }

            public IEnumerable<T> Initial { get; }

            public IList<T> Current { get; }

            public IEnumerable<T> Original { get; }

            /// <summary>
            /// Rows in Current past the length of Original. Example: Original holds 2 rows and the
            /// merge appended 1, so Current has 3 and the third is returned.
            /// </summary>
            public IEnumerable<T> Added => GetAddedEntityList<T, K>(Current, Original);

            /// <summary>
            /// Rows paired with Original by position that GridLineHelper.EntitiesEqual reports as
            /// different; appended rows are never compared.
            /// </summary>
            public IEnumerable<T> Changed => GetChangedEntityList<T, K>(Current, Original);

            public IEnumerable<T> Deleted { get; }
        }

        /// <summary>
        /// Only stores the dependencies. The contract item repository is wrapped in Lazy and is
        /// resolved only when CreateDetail meets a contract item.
        /// </summary>
        public PJDCRPriceCostSectionService(
           IPJChangeRequestRepository pjChangeRequestRepository,
           IPJChangeRequestTotalRepository pjChangeRequestTotalRepository,
           IPJDAddOnRepository pjdAddOnRepository,
           IPJChangeRequestDetailRepository pjChangeRequestDetailRepository,
           IPJKeyFactoryRepository pjKeyFactoryRepository,
           IPJDCRCalculator pjdCrCalculator,
           IJCCostControlSettingsRepository jcCostControlSettingsRepository,
           IJCStandardCategoryThinRepository jcStandardCategoryThinRepository,
           IJCMCostCodeForExistenceCheckRepository jcmCostCodeForExistenceRepository,
           IPJDCRTransactionHandlerService pjdCRTransactionHandler,
           IPJDocumentContactRepository pjDocumentContactRepository,
           IPJDCRPriceCostSectionServiceValidator pjcrPriceCostSectionServiceValidator,
           IPJCommitmentCoDetailRepository pjCommitmentCoDetailRepository,
           ICustomDescriptionService customDescriptionService,
           IPervasiveTransactionFactory pervasiveTransactionFactory,
           Lazy<ICNContractItemRepository> cnContractItemRepository,
           IPJJCLGroupService pjJCLGroupService
           )
        {
            _pjChangeRequestRepository = pjChangeRequestRepository;
            _pjChangeRequestTotalRepository = pjChangeRequestTotalRepository;
            _pjdAddOnRepository = pjdAddOnRepository;
            _pjChangeRequestDetailRepository = pjChangeRequestDetailRepository;
            _pjKeyFactoryRepository = pjKeyFactoryRepository;
            _pjdCRCalculator = pjdCrCalculator;
            _jcCostControlSettingsRepository = jcCostControlSettingsRepository;
            _jcStandardCategoryThinRepository = jcStandardCategoryThinRepository;
            _jcmCostCodeForExistenceRepository = jcmCostCodeForExistenceRepository;
            _pjdCRTransactionHandler = pjdCRTransactionHandler;
            _pjDocumentContactRepository = pjDocumentContactRepository;
            _pjcrPriceCostSectionServiceValidator = pjcrPriceCostSectionServiceValidator;
            _pjCommitmentCoDetailRepository = pjCommitmentCoDetailRepository;
            _customDescriptionService = customDescriptionService;
            _pervasiveTransactionFactory = pervasiveTransactionFactory;
            _cnContractItemRepository = cnContractItemRepository;
            _pjJCLGroupService = pjJCLGroupService;
        }

        /// <summary>
        /// Returns the validator's errors without saving anything when there are any. Otherwise it
        /// returns the empty validator list on success, or that list with a concurrency error added
        /// when the save fails with entity-processing-failed.
        /// </summary>
        public IEnumerable<ErrorDTO> SavePriceCostSection(PJCRSavePriceCostSectionDTO request)
        {
            IList<ErrorDTO> errors = null;
            try
            {

                // Besides the errors, the validator fills _changeRequest and _total and returns
                // the loaded detail and add-on rows, which every later step depends on.
                errors = _pjcrPriceCostSectionServiceValidator.ValidateSavePriceCostSection(request, out _changeRequest, out _total, out var details, out var addOns);

                if (errors.Any())
                {
                    return errors;
                }


                // Must run before MergeEntity, because the entity lists snapshot the rows and
                // _origTotal is copied before anything is edited or recalculated.
                LoadEntity(request, details, addOns);

                // Creates new rows and edits the loaded ones in memory. New rows draw their
                // indexes from the key factory here, before the transaction below is opened.
                MergeEntity(request);

                // Must come after the merge so the calculator sees the merged lines, and before
                // UpdatePriceAndCost, which copies the result.
                CalculateTotalsOnLineItems();

                UpdatePriceAndCost();

                UpdateChangeRequestStatus(_changeRequest, request.CR_Status);

                // Every database write and the pricing transactions run inside this transaction;
                // Commit is reached only when all of them return without throwing.
                using (var tr = _pervasiveTransactionFactory.CreateTransaction())
                {
                    SaveEntity(request);

                    // Runs after SaveEntity, using the same entity lists that saving read from.
                    CreatePricingLineChangeTransactions(request);
                    tr.Commit();
                }

            }
            catch (DataConflictWithObjectException ex)
            {
                // Keeps the original exception as the inner exception so the conflict detail is
                // not lost.
                throw new ConcurrencyException(ex.Message, ex);
            }
            catch (TSMarshalDataException ex)
            {
                // Only the entity-processing failure code is turned into a concurrency message.
                // Any other code of this exception is rethrown.
                if (ex.GetErrorCode().Equals(tsErrorCodes.TS_EntityProcessingFailed))
                {
                    if (errors == null)
                    {
                        errors = new List<ErrorDTO>();
                    }

                    // The change request number is used when it is known; otherwise the request's
                    // index is formatted with invariant culture, and this also covers a null
                    // _changeRequest.
                    var cr_number = string.IsNullOrEmpty(_changeRequest?.Number) ? request.Change_Request_Index.ToString(CultureInfo.InvariantCulture) : _changeRequest.Number;

                    ReportConcurrencyError(errors, ValidationMessages.CRConcurrencyError, cr_number);
                }
                else
                {
                    throw;
                }
            }

            return errors;
        }

        /// <summary>
        /// Old lines are the deleted rows plus the pre-merge snapshot of the edited rows; new lines
        /// are the appended rows plus those that differ from the snapshot. Add-ons are passed as
        /// the snapshot and the full current list.
        /// </summary>
        private void CreatePricingLineChangeTransactions(PJCRSavePriceCostSectionDTO request)
        {
            var allOldDetails = _details.Deleted.Concat(_details.Original);
            var allNewDetails = _details.Added.Concat(_details.Changed);

            _pjdCRTransactionHandler.CreatePricingLineChangeTransactions(
                _changeRequest,
                request.CR_Status,
                allOldDetails,
                allNewDetails,
                _addOns.Original,
                _addOns.Current);
        }

        private void SaveChangeRequest()
        {
            _pjChangeRequestRepository.Update(_changeRequest);
        }

        /// <summary>
        /// Only the pricing method is taken from the request. MergeEntity runs this first because
        /// MapPricingGridLineDTO reads _changeRequest.Pricing_Method.
        /// </summary>
        private void MergeChangeRequest(PJCRSavePriceCostSectionDTO request)
        {
            _changeRequest.Pricing_Method = request.Pricing_Method;
        }

        /// <summary>
        /// Copies the totals the calculator just wrote, so it must follow
        /// CalculateTotalsOnLineItems.
        /// </summary>
        private void UpdatePriceAndCost()
        {
            _changeRequest.Total_Estimate = _total.Total_Cost;
            _changeRequest.Total_Price = _total.Total_Price;
        }

        /// <summary>
        /// Wraps the single total and its copy in one-element sequences so the positional
        /// comparison can be reused; the row is updated only when it differs from the copy.
        /// </summary>
        private void SaveTotals()
        {
            UpdateChanged(
                EnumOf(_total),
                EnumOf(_origTotal),
                _pjChangeRequestTotalRepository);
        }

        /// <summary>
        /// Deleted holds the loaded add-ons whose index is listed in AddOnsDeleted; changed holds
        /// those whose positive index is listed in AddOnsChangedAdded, in stored Sequence order.
        /// With null addOns both stay null and the entity list gets an empty Current.
        /// </summary>
        private void BuildAddOnEntityList(PJCRSavePriceCostSectionDTO request, IEnumerable<PJDAddOn> addOns)
        {
            var deletedAddOns = addOns?.Where(a => request.AddOnsDeleted?.FirstOrDefault(ra => ra.AddOnIndex == a.Addon_Index) != null).ToList();
            // The positive-index check keeps new rows, which arrive with index 0, from matching
            // anything loaded.
            var changedAddOns = addOns?.Where(a => request.AddOnsChangedAdded?.FirstOrDefault(ra => ra.Addon_Index == a.Addon_Index && ra.Addon_Index > 0) != null).OrderBy(a => a.Sequence).ToList();

            //if the grid is initially loaded and the user doesn't make any changes
            //sending the grid as is to handle the sequence update - else the UI would need to be modified (sequence updates disabled everywhere) 
            if ((deletedAddOns == null || !deletedAddOns.Any()) &&
                (changedAddOns == null || !changedAddOns.Any()))
            {
                changedAddOns = addOns?.ToList();
            }

            _addOns = new EntityList<PJDAddOn, PJDAddOnKey>(addOns, changedAddOns, deletedAddOns);
        }

        /// <summary>
        /// Removes first, then updates, then adds. The removal uses the indexes from the request
        /// directly rather than _addOns.Deleted.
        /// </summary>
        private void SaveAddOns(PJCRSavePriceCostSectionDTO request)
        {
            RemoveAddOns(request.AddOnsDeleted);
            UpdateAddOns();
            AddAddOns();
        }

        private void AddAddOns()
        {
            _addOns.Added.ForEach(a => _pjdAddOnRepository.Add(a));
        }

        private void UpdateAddOns()
        {
            _addOns.Changed.ForEach(a => _pjdAddOnRepository.Update(a));
        }

        private void RemoveAddOns(IEnumerable<PJDCRAddOnItemDeleteDTO> addOnsToDelete)
        {
            _pjdAddOnRepository.RemoveMany(_changeRequest.Change_Request_Index,
                addOnsToDelete?.Select(d => d.AddOnIndex));
        }

        /// <summary>
        /// Copies the grid values and sets the change request index and numeric type. It leaves the
        /// index, sequence, job and status fields alone, so callers set those themselves.
        /// </summary>
        private static void MapAddOnGridLineDTO(PJDCRAddOnItemDTO src, PJDAddOn dest, double crIndex, short type)
        {
            dest.Category = src.Category;
            dest.Change_Request_Index = crIndex;
            dest.Contract = src.Contract;
            dest.Contract_Item = src.Contract_Item;
            dest.Cost = src.Cost;
            dest.Cost_Base = src.Cost_Base;
            dest.Cost_Code = src.Cost_Code;
            dest.Cost_Percent = src.Cost_Percent;
            dest.Cumulate = src.Cumulate;
            dest.Description = src.Description;
            dest.Equipment = src.Equipment;
            dest.Exclude_From_Contract = src.Exclude_From_Contract;
            dest.Extra = src.Extra;
            dest.Labor = src.Labor;
            dest.Material = src.Material;
            dest.Other = src.Other;
            dest.Overhead = src.Overhead;
            dest.Price = src.Price;
            dest.Price_Base = src.Price_Base;
            dest.Price_Percent = src.Price_Percent;
            dest.Subcontract = src.Subcontract;
            dest.Type = type;
            dest.User_Amount = src.User_Amount;
            dest.User_Base = src.User_Base;
            dest.User_Cost_Amount = src.User_Cost_Amount;
            dest.User_Cost_Base = src.User_Cost_Base;
        }

        /// <summary>
        /// A new add-on gets a key-factory index, the next sequence, the change request's job and
        /// pending status fields. Its contract falls back to the change request's contract when the
        /// grid sent none.
        /// </summary>
        private PJDAddOn CreateAddOn(PJDCRAddOnItemDTO entity, PJChangeRequest changeRequest)
        {
            var addOn = new PJDAddOn
            {
                Addon_Index = GenerateIndex(),
                Sequence = GenerateAddOnSequence(),
                Job = changeRequest.Job,
                Job_Index = changeRequest.Job_Index,
                Est_Last_Sent_Status = (short)ChangeRequestStatus.Pending,
                SOV_Last_Sent_Status = (short)ChangeRequestStatus.Pending
            };

            var addOnType = GetAddOnType(entity.Type);

            MapAddOnGridLineDTO(entity, addOn, changeRequest.Change_Request_Index, addOnType);

            if (string.IsNullOrEmpty(addOn.Contract))
            {
                addOn.Contract = changeRequest.Contract;
            }

            return addOn;
        }

        /// <summary>
        /// Takes one more than the highest sequence in both Current and Initial, so a new row
        /// cannot reuse the number of a loaded row that is not being edited. Example: loaded
        /// sequences 1, 2 and 5, Current holding the edited row 2 plus a new row 6; Current gives 7
        /// and Initial gives 6, so 7 is returned.
        /// </summary>
        private double GenerateAddOnSequence()
        {
            double resultByModifiedAddOns;

            if (!_addOns.Current.Any())
            {
                resultByModifiedAddOns = 1;
            }
            else
            {
                resultByModifiedAddOns = _addOns.Current.Max(addOn => addOn.Sequence) + 1;
            }

            double resultByInitialAddOns =
                _addOns.Initial.Any() ? _addOns.Initial.Max(addOn => addOn.Sequence) + 1 : 1;

            return Math.Max(resultByModifiedAddOns, resultByInitialAddOns);
        }

        /// <summary>
        /// Rows are handled in the grid's Sequence order, so new rows get increasing sequence
        /// numbers in that order. Index 0 means new; any other index edits the matching row in
        /// Current.
        /// </summary>
        private void MergeAddOns(List<PJDCRAddOnItemDTO> addOnsChangedAdded)
        {
            if (addOnsChangedAdded != null)
            {
                addOnsChangedAdded.OrderBy(a => a.Sequence).ForEach(addOnChangedAdded =>
                {
                    if (addOnChangedAdded.Addon_Index == 0)
                    {
                        var newAddOn = CreateAddOn(addOnChangedAdded, _changeRequest);
                        // Appending keeps the existing rows at their positions, so the Added and
                        // Changed positional comparisons stay aligned with Original.
                        _addOns.Current.Add(newAddOn);
                    }
                    else
                    {
                        UpdateAddOn(addOnChangedAdded, _changeRequest, _addOns.Current);
                    }
                });
            }
        }

        private static void UpdateAddOn(PJDCRAddOnItemDTO entity, PJChangeRequest changeRequest, IList<PJDAddOn> addOnLines)
        {
            // Single throws if the index is not in Current exactly once, for example when it was
            // not among the loaded add-ons.
            var addOnGridLine = addOnLines.Single(a => a.Addon_Index == entity.Addon_Index);
            var addOnType = GetAddOnType(entity.Type);
            MapAddOnGridLineDTO(entity, addOnGridLine, changeRequest.Change_Request_Index, addOnType);
        }

        /// <summary>
        /// Same order as the add-ons: remove by the request's indexes, then update changed rows,
        /// then add appended ones.
        /// </summary>
        private void SaveDetails(PJCRSavePriceCostSectionDTO request)
        {
            RemoveDetails(request.DetailsDeleted);
            UpdateDetails();
            AddDetails();
        }

        private void UpdateDetails()
        {
            _details.Changed.ForEach(d => _pjChangeRequestDetailRepository.Update(d));
        }

        private void AddDetails()
        {
            _details.Added.ForEach(d => _pjChangeRequestDetailRepository.Add(d));
        }

        private void RemoveDetails(IEnumerable<PJDCRDetailItemDeleteDTO> crDetailsToDelete)
        {
            _pjChangeRequestDetailRepository.RemoveMany(_changeRequest.Change_Request_Index,
                crDetailsToDelete?.Select(d => d.Change_Request_Detail_Index));
        }

        /// <summary>
        /// Same rule as GenerateAddOnSequence: one more than the highest sequence of the edited
        /// lines or of all loaded lines, whichever is larger, and 1 when both are empty.
        /// </summary>
        private double GenerateCRDetailSequence()
        {
            double resultByModifiedDetails;

            if (!_details.Current.Any())
            {
                resultByModifiedDetails = 1;
            }
            else
            {
                resultByModifiedDetails = _details.Current.Max(detail => detail.Sequence) + 1;
            }

            double resultByInitialDetails =
                _details.Initial.Any() ? _details.Initial.Max(detail => detail.Sequence) + 1 : 1;

            return Math.Max(resultByModifiedDetails, resultByInitialDetails);
        }

        /// <summary>
        /// Has three paths by pricing method. A Summary subtotal gets only index, description and
        /// type. Any method other than Summary also gets the per-category fields and amounts. Any
        /// method other than Detailed gets unit price and cost and returns early. Only Detailed
        /// falls through to rebuild the totals from the six category amounts.
        /// </summary>
        private void MapPricingGridLineDTO(PJDCRDetailItemDTO src, PJChangeRequestDetail dest, double crIndex, short pricingMethod)
        {
            var itemTypeNumeric = GetChangeRequestItemType(src.Type);

            // If Summary and Item is a subtotal, only its description and type are updated
            if (pricingMethod == (short)PricingMethodType.Summary && itemTypeNumeric == (short)ChangeRequestItemType.SubTotal)
            {
                dest.Change_Request_Index = crIndex;
                dest.Description = src.Description;
                dest.Type = itemTypeNumeric;
                return;
            }

            dest.Change_Request_Index = crIndex;
            dest.Type = itemTypeNumeric;
            dest.Commitment = src.Commitment;
            dest.Commitment_CO_Detail_Index = src.Commitment_CO_Detail_Index;
            dest.Commitment_CO_Index = src.Commitment_CO_Index;
            dest.Contract = src.Contract;
            dest.Contract_Item = src.Contract_Item;
            dest.Cost_Code = src.Cost_Code;
            dest.Vendor = src.Vendor;
            dest.Cd_Misc = src.Cd_Misc;
            dest.Cd_Misc_Amount = src.Cd_Misc_Amount;
            dest.Cd_Misc_Date = src.Cd_Misc_Date;
            dest.Cd_Misc_List = src.Cd_Misc_List;
            dest.Cd_Misc_Text = src.Cd_Misc_Text;
            dest.Comments = src.Comments;
            dest.Date = src.Date;
            dest.Description = src.Description;
            dest.Extra = src.Extra;
            dest.Item_Number = src.Item_Number;
            dest.No_Impact = src.No_Impact;
            dest.Phase_Code__Item = src.Phase_Code__Item;
            dest.Price_Date = src.Price_Date;
            dest.Production_Units = src.Production_Units;
            dest.Production_Unit_Descript = src.Production_Unit_Descript;
            dest.Quantity = src.Quantity;
            dest.Received_From_Vendor_On = src.Received_From_Vendor_On;
            dest.Reference_Number = src.Reference_Number;
            dest.Requested_Date = src.Requested_Date;
            dest.Response_Due_Date = src.Response_Due_Date;
            dest.Schedule_Impact = src.Schedule_Impact;
            dest.Spec_Section = src.Spec_Section;
            dest.Unit_Of_Measure = src.Unit_Of_Measure;
            dest.Vendor_Price = src.Vendor_Price;

            // if pricingMethod is Summary, ignore these properties
            if (pricingMethod != (short)PricingMethodType.Summary)
            {
                dest.Labor_Category = src.Labor_Category;
                // Each category amount keeps the value sent when its user flag is set; otherwise
                // the calculator derives it from the per-unit value and the quantities. The same
                // pattern repeats for every category price and cost below.
                dest.Labor_Cost = src.User_La_Cost_Amt ? src.Labor_Cost : _pjdCRCalculator.CalculatePriceOrCost(src.Labor_Cost_Per_Unit, src.Labor_Quantity, src.Quantity);
                dest.Labor_Cost_Per_Unit = src.Labor_Cost_Per_Unit;
                dest.Labor_Price = src.User_La_Amt ? src.Labor_Price : _pjdCRCalculator.CalculatePriceOrCost(src.Labor_Price_Per_Unit, src.Labor_Quantity, src.Quantity);
                dest.Labor_Price_Per_Unit = src.Labor_Price_Per_Unit;
                dest.Labor_Quantity = src.Labor_Quantity;
                dest.Labor_Unit_Of_Measure = src.Labor_Unit_Of_Measure;
                dest.Material_Category = src.Material_Category;
                dest.Material_Cost = src.User_Ma_Cost_Amt ? src.Material_Cost : _pjdCRCalculator.CalculatePriceOrCost(src.Material_Cost_Per_Unit, src.Material_Quantity, src.Quantity);
                dest.Material_Cost_Per_Unit = src.Material_Cost_Per_Unit;
                dest.Material_Price = src.User_Ma_Amt ? src.Material_Price : _pjdCRCalculator.CalculatePriceOrCost(src.Material_Price_Per_Unit, src.Material_Quantity, src.Quantity);
                dest.Material_Price_Per_Unit = src.Material_Price_Per_Unit;
                dest.Material_Quantity = src.Material_Quantity;
                dest.Material_Unit_Of_Measure = src.Material_Unit_Of_Measure;
                dest.Equipment_Category = src.Equipment_Category;
                dest.Equipment_Cost = src.User_Eq_Cost_Amt ? src.Equipment_Cost : _pjdCRCalculator.CalculatePriceOrCost(src.Equipment_Cost_Per_Unit, src.Equipment_Quantity, src.Quantity);
                dest.Equipment_Cost_Per_Unit = src.Equipment_Cost_Per_Unit;
                dest.Equipment_Price = src.User_Eq_Amt ? src.Equipment_Price : _pjdCRCalculator.CalculatePriceOrCost(src.Equipment_Price_Per_Unit, src.Equipment_Quantity, src.Quantity);
                dest.Equipment_Price_Per_Unit = src.Equipment_Price_Per_Unit;
                dest.Equipment_Quantity = src.Equipment_Quantity;
                dest.Equipment_Unit_Of_Measure = src.Equipment_Unit_Of_Measure;
                dest.Subcontract_Category = src.Subcontract_Category;
                dest.Subcontract_Cost = src.User_Su_Cost_Amt ? src.Subcontract_Cost : _pjdCRCalculator.CalculatePriceOrCost(src.Subcontract_Cost_Per_Unit, src.Subcontract_Quantity, src.Quantity);
                dest.Subcontract_Cost_Per_Unit = src.Subcontract_Cost_Per_Unit;
                dest.Subcontract_Price = src.User_Su_Amt ? src.Subcontract_Price : _pjdCRCalculator.CalculatePriceOrCost(src.Subcontract_PriceUnit, src.Subcontract_Quantity, src.Quantity);
                dest.Subcontract_PriceUnit = src.Subcontract_PriceUnit;
                dest.Subcontract_Quantity = src.Subcontract_Quantity;
                dest.Subcontract_Unit_Of_Measure = src.Subcontract_Unit_Of_Measure;
                dest.Other_Category = src.Other_Category;
                dest.Other_Cost = src.User_Cost_Ot_Amt ? src.Other_Cost : _pjdCRCalculator.CalculatePriceOrCost(src.Other_Cost_Per_Unit, src.Other_Quantity, src.Quantity);
                dest.Other_Cost_Per_Unit = src.Other_Cost_Per_Unit;
                dest.Other_Price = src.User_Ot_Amt ? src.Other_Price : _pjdCRCalculator.CalculatePriceOrCost(src.Other_Price_Per_Unit, src.Other_Quantity, src.Quantity);
                dest.Other_Price_Per_Unit = src.Other_Price_Per_Unit;
                dest.Other_Quantity = src.Other_Quantity;
                dest.Other_Unit_Of_Measure = src.Other_Unit_Of_Measure;
                dest.Overhead_Category = src.Overhead_Category;
                dest.Overhead_Cost = src.User_Cost_Ov_Amt ? src.Overhead_Cost : _pjdCRCalculator.CalculatePriceOrCost(src.Overhead_Cost_Per_Unit, src.Overhead_Quantity, src.Quantity);
                dest.Overhead_Cost_Per_Unit = src.Overhead_Cost_Per_Unit;
                dest.Overhead_Price = src.User_Ov_Amt ? src.Overhead_Price : _pjdCRCalculator.CalculatePriceOrCost(src.Overhead_Price_Per_Unit, src.Overhead_Quantity, src.Quantity);
                dest.Overhead_Price_Per_Unit = src.Overhead_Price_Per_Unit;
                dest.Overhead_Quantity = src.Overhead_Quantity;
                dest.Overhead_Unit_Of_Measure = src.Overhead_Unit_Of_Measure;
                // These totals copied from the grid are later overwritten from the category sums
                // when the method is Detailed.
                dest.Total_Cost = src.Total_Cost;
                dest.Total_Price = src.Total_Price;
                dest.User_Cost_Ot_Amt = src.User_Cost_Ot_Amt;
                dest.User_Cost_Ov_Amt = src.User_Cost_Ov_Amt;
                dest.User_Eq_Amt = src.User_Eq_Amt;
                dest.User_Eq_Cost_Amt = src.User_Eq_Cost_Amt;
                dest.User_La_Amt = src.User_La_Amt;
                dest.User_La_Cost_Amt = src.User_La_Cost_Amt;
                dest.User_Ma_Amt = src.User_Ma_Amt;
                dest.User_Ma_Cost_Amt = src.User_Ma_Cost_Amt;
                dest.User_Ot_Amt = src.User_Ot_Amt;
                dest.User_Ov_Amt = src.User_Ov_Amt;
                dest.User_Su_Amt = src.User_Su_Amt;
                dest.User_Su_Cost_Amt = src.User_Su_Cost_Amt;
            }
            
            // if pricingMethod is Detailed, ignore these properties
            if (pricingMethod != (short)PricingMethodType.Detailed)
            {
                dest.Unit_Price = src.Unit_Price;
                // The item-level price and cost follow the same rule: the value sent when User_Amt
                // or User_Cost_Amt is set, otherwise computed from the unit amount.
                dest.Price = src.User_Amt ? src.Price : _pjdCRCalculator.CalculatePriceOrCost(src.Unit_Price, src.Quantity, src.Quantity);
                dest.Unit_Cost = src.Unit_Cost;
                dest.Cost = src.User_Cost_Amt
                    ? src.Cost
                    : _pjdCRCalculator.CalculatePriceOrCost(src.Unit_Cost, src.Quantity, src.Quantity);
                dest.Unit_Price_CI = src.Unit_Price_CI;
                dest.Category = src.Category;
                dest.User_Amt = src.User_Amt;
                dest.User_Cost_Amt = src.User_Cost_Amt;
                // Returning here keeps non-Detailed lines from having their totals replaced by
                // category sums.
                return;
            }

            // Calculate Total Price and Total Cost only if pricingMethod is Detailed

            dest.Total_Price = dest.Labor_Price + dest.Material_Price + dest.Equipment_Price +
                               dest.Subcontract_Price + dest.Other_Price + dest.Overhead_Price;

            dest.Total_Cost = dest.Labor_Cost + dest.Material_Cost + dest.Equipment_Cost +
                              dest.Subcontract_Cost + dest.Other_Cost + dest.Overhead_Cost;
        }

        /// <summary>
        /// Rows are handled in the grid's Sequence order, so new lines are numbered in that order.
        /// Every merged line, new or edited, has its contact IDs recorded for SaveContacts.
        /// </summary>
        private void MergeDetails(List<PJDCRDetailItemDTO> detailsChangedAdded)
        {
            if (detailsChangedAdded != null)
            {
                detailsChangedAdded.OrderBy(d => d.Sequence).ForEach(detailChangedAdded =>
                    {
                        PJChangeRequestDetail detail;

                        if (detailChangedAdded.Change_Request_Detail_Index == 0)
                        {
                            detail = CreateDetail(detailChangedAdded);
                            _details.Current.Add(detail);
                        }
                        else
                        {
                            detail = UpdateDetail(detailChangedAdded);
                        }

                        AddToDetailContactList(detail, detailChangedAdded);
                    }
                );
            }
        }

        /// <summary>
        /// A second entry for the same detail index overwrites the first, so the last row merged
        /// for an index sets its contacts.
        /// </summary>
        private void AddToDetailContactList(PJChangeRequestDetail detail, PJDCRDetailItemDTO detailChangedAdded)
        {
            DetailContact contactInfo;

            if (_detailContactList.ContainsKey(detail.Change_Request_Detail_Index))
            {
                contactInfo = _detailContactList[detail.Change_Request_Detail_Index];
            }
            else
            {
                contactInfo = new DetailContact
                {
                    DetailIndex = detail.Change_Request_Detail_Index
                };

                _detailContactList.Add(detail.Change_Request_Detail_Index, contactInfo);
            }

            contactInfo.VendorContact = detailChangedAdded.Vendor_Contact_ID;
            contactInfo.MiscContact = detailChangedAdded.Cd_Misc_Contact_ID;
        }

        /// <summary>
        /// Edits the detail in place in Current; its Sequence is taken from the request only for
        /// Summary subtotals, and other lines keep their stored sequence.
        /// </summary>
        private PJChangeRequestDetail UpdateDetail(PJDCRDetailItemDTO request)
        {
            var detail = _details.Current.Where(x => x.Change_Request_Detail_Index == request.Change_Request_Detail_Index).FirstOrDefault();

            MapPricingGridLineDTO(request, detail, _changeRequest.Change_Request_Index, _changeRequest.Pricing_Method);
            if (_changeRequest.Pricing_Method == (short)PricingMethodType.Summary &&
                   GetChangeRequestItemType(request.Type) == (short)ChangeRequestItemType.SubTotal)
            {
                detail.Change_Request_Detail_Index = request.Change_Request_Detail_Index;
                detail.Sequence = request.Sequence;
                detail.Job = _changeRequest.Job;
                detail.Job_Index = _changeRequest.Job_Index;
            }

            return detail;
        }

        /// <summary>
        /// Builds a new line with a key-factory index, the next sequence, the change request's job
        /// and pending statuses, then fills it from the grid row.
        /// </summary>
        private PJChangeRequestDetail CreateDetail(PJDCRDetailItemDTO request)
        {
            var detail = new PJChangeRequestDetail()
            {
                Change_Request_Detail_Index = GenerateIndex(),
                Sequence = GenerateCRDetailSequence(),
                Job = _changeRequest.Job,
                Job_Index = _changeRequest.Job_Index,
                Est_Last_Sent_Status = (short)ChangeRequestStatus.Pending,
                SOV_Last_Sent_Status = (short)ChangeRequestStatus.Pending

            };

            // Sets the user flags on the request itself: any nonzero amount is kept as entered,
            // and a zero amount is computed by MapPricingGridLineDTO. Example: Labor_Price 0 makes
            // User_La_Amt false, so the labor price is calculated from its per-unit price.
            request.User_Amt = request.Price != 0;
            request.User_Cost_Amt = request.Cost != 0;
            request.User_Ot_Amt = request.Other_Price != 0;
            request.User_Cost_Ot_Amt = request.Other_Cost != 0;
            request.User_Ov_Amt = request.Overhead_Price != 0;
            request.User_Cost_Ov_Amt = request.Overhead_Cost != 0;
            request.User_Eq_Amt = request.Equipment_Price != 0;
            request.User_Eq_Cost_Amt = request.Equipment_Cost != 0;
            request.User_La_Amt = request.Labor_Price != 0;
            request.User_La_Cost_Amt = request.Labor_Cost != 0;
            request.User_Ma_Amt = request.Material_Price != 0;
            request.User_Ma_Cost_Amt = request.Material_Cost != 0;
            request.User_Su_Amt = request.Subcontract_Price != 0;
            request.User_Su_Cost_Amt = request.Subcontract_Cost != 0;

            MapPricingGridLineDTO(request, detail, _changeRequest.Change_Request_Index, _changeRequest.Pricing_Method);

            // Always replaces the contract copied from the grid with the change request's
            // contract, while the contract item only falls back to the change request's when
            // empty.
            detail.Contract = _changeRequest.Contract;
            if (string.IsNullOrEmpty(detail.Contract_Item))
            {
                detail.Contract_Item = _changeRequest.Contract_Item;
            }

            if (!string.IsNullOrEmpty(detail.Contract_Item))
            {
                var contractItem = _cnContractItemRepository.Value.Get(new CNContractItemKey
                {
                    ContractItem = detail.Contract_Item
                });

                // True only when the contract item exists and its billing type is Estimate; a
                // missing item makes the nullable comparison false.
                detail.Unit_Price_CI = contractItem?.BillingType == (int)BilingTypeEnum.Estimate;
            }

            // An Invalid type becomes a regular item, and a subtotal with no description is
            // labeled "Subtotal".
            if (detail.Type == (short)ChangeRequestItemType.Invalid)
            {
                detail.Type = (short)ChangeRequestItemType.RegularItem;
            }

            if (detail.Type == (short)ChangeRequestItemType.SubTotal && string.IsNullOrEmpty(detail.Description))
            {
                detail.Description = "Subtotal";
            }

            if (string.IsNullOrEmpty(detail.Extra))
            {
                detail.Extra = _changeRequest.Extra;
            }

            return detail;
        }

        /// <summary>
        /// Builds the detail list the same way as the add-ons: deleted rows are those listed in
        /// DetailsDeleted, edited rows those with a positive index in DetailsChangedAdded. Unlike
        /// the add-ons there is no fallback to all loaded rows and no null check on details.
        /// </summary>
        private void BuildDetailEntityList(PJCRSavePriceCostSectionDTO request, IEnumerable<PJChangeRequestDetail> details)
        {
            var deletedDetails = details.Where(d => request.DetailsDeleted?.FirstOrDefault(rd => rd.Change_Request_Detail_Index == d.Change_Request_Detail_Index) != null).ToList();
            var changedDetails = details.Where(d => request.DetailsChangedAdded?.FirstOrDefault(rd => rd.Change_Request_Detail_Index == d.Change_Request_Detail_Index && rd.Change_Request_Detail_Index > 0) != null).OrderBy(d => d.Sequence).ToList();

            _details = new EntityList<PJChangeRequestDetail, PJChangeRequestDetailKey>(details, changedDetails, deletedDetails);
        }

        /// <summary>
        /// Writes document contacts for deleted, added and changed lines, then adds every non-empty
        /// vendor and miscellaneous contact ID from the request to the job's contact list in one
        /// call, skipping the call when there are none.
        /// </summary>
        private void SaveContacts()
        {
            UpdateContacts(_details.Deleted);
            UpdateContacts(_details.Added);
            UpdateContacts(_details.Changed);

            var contactsList = _detailContactList.Values
                .SelectMany(c => new string[] { c.MiscContact, c.VendorContact })
                .Where(c => !string.IsNullOrEmpty(c))
                .ToList();

            if (contactsList.Count > 0)
            {
                var jcl = new PJJobJCLAddDTO
                {
                    JobIndex = _changeRequest.Job_Index,
                    JobNumber = _changeRequest.Job,
                    ABContacts = contactsList
                };

                _pjJCLGroupService.AddContactsToJob(jcl);
            }
        }

        /// <summary>
        /// A line with no recorded contacts is handled with empty IDs, which removes its stored
        /// contacts; this is what clears contacts of deleted lines.
        /// </summary>
        private void UpdateContacts(IEnumerable<PJChangeRequestDetail> details)
        {
            foreach (var crDetail in details)
            {
                string vendorContact = string.Empty;
                string miscContact = string.Empty;

                if (_detailContactList.ContainsKey(crDetail.Change_Request_Detail_Index))
                {
                    var contactInfo = _detailContactList[crDetail.Change_Request_Detail_Index];

                    vendorContact = contactInfo.VendorContact;
                    miscContact = contactInfo.MiscContact;
                }

                UpdateContacts(crDetail, vendorContact, miscContact);
            }
        }

        private void UpdateContacts(PJChangeRequestDetail crDetail, string vendorContact, string miscContact)
        {
            UpdateContact(crDetail, (short)PJDocumentContactConstants.ContactUsage.Vendor, vendorContact);
            UpdateContact(crDetail, (short)PJDocumentContactConstants.ContactUsage.Miscellaneous, miscContact);
        }

        /// <summary>
        /// Works only on the contact at display sequence 1 for the given usage. The stored ID is
        /// upper-cased before comparing with the new ID as given, and nothing is written when they
        /// match. Otherwise the old row is removed and a new one with the upper-cased ID is added
        /// unless the new ID is empty. Example: a stored contact and an empty new ID means the row
        /// is removed and nothing added.
        /// </summary>
        private void UpdateContact(PJChangeRequestDetail crDetail, short contactUsage, string newContactID)
        {
            var contactKey = new PJDocumentContactKey
            {
                Document_Index = crDetail.Change_Request_Detail_Index,
                Contact_Usage = contactUsage,
                Display_Sequence = 1
            };

            var currentContact = _pjDocumentContactRepository.Get(contactKey);

            if (currentContact == null || currentContact.Contact_ID.ToUpper(CultureInfo.InvariantCulture) != newContactID)
            {
                if (currentContact != null)
                {
                    _pjDocumentContactRepository.Remove(contactKey);
                }

                if (!string.IsNullOrEmpty(newContactID))
                {
                    var newContact = new PJDocumentContact
                    {
                        Document_Index = crDetail.Change_Request_Detail_Index,
                        Contact_Usage = contactUsage,
                        Display_Sequence = 1,
                        Contact_ID = newContactID.ToUpper(CultureInfo.InvariantCulture),
                        Job_Index = crDetail.Job_Index,
                        Document_Type = (short)PJDocumentContactConstants.DocumentType.ChangeRequest,
                        Change_Request_Index = crDetail.Change_Request_Index,
                        Change_Request_Detail_Index = crDetail.Change_Request_Detail_Index
                    };

                    _pjDocumentContactRepository.Add(newContact);
                }
            }
        }

        /// <summary>
        /// For each deleted detail, unlinks the commitment change-order detail it pointed to.
        /// </summary>
        private void SaveCommitmentCO()
        {
            _details.Deleted.ForEach(d =>
                {
                    ClearCommitmentCO(d);
                }
            );
        }

        private void ClearCommitmentCO(PJChangeRequestDetail detail)
        {
            // An index of 0 means the line was never linked, so no lookup is made.
            if (detail.Commitment_CO_Detail_Index != 0)
            {
                var commitmentCoDetail = _pjCommitmentCoDetailRepository.Get(detail.Commitment_CO_Detail_Index);

                if (commitmentCoDetail != null)
                {
                    // Zeroing both indexes detaches the commitment change-order detail from this
                    // change request without deleting it.
                    commitmentCoDetail.ChangeRequestIndex = 0;
                    commitmentCoDetail.ChangeRequestDetlIndex = 0;

                    _pjCommitmentCoDetailRepository.Update(commitmentCoDetail);
                }
            }
        }

        /// <summary>
        /// Increments the key-factory counter named "PJ Document" and returns the new last index.
        /// New add-ons and new details both draw from this one counter.
        /// </summary>
        private double GenerateIndex()
        {
            var pjKeyFactoryKey = new PJKeyFactoryKey
            {
                Name = "PJ Document"
            };

            return _pjKeyFactoryRepository.IncrementIndex(pjKeyFactoryKey).LastIndex;
        }

        /// <summary>
        /// Reads the category usage setting. With standard categories it loads all standard
        /// categories; otherwise it loads the job's cost codes. It passes only the list that was
        /// loaded, the other staying null, to the calculator, which writes into _total.
        /// </summary>
        private void CalculateTotalsOnLineItems()
        {
            IEnumerable<JCStandardCategoryThin> standardCategories = null;
            IEnumerable<JCMCostCodeForExistenceCheck> jobCostCodes = null;

            var usage = _jcCostControlSettingsRepository.Get(JCCostControlSettingKey.JcSettingKey).Category_Usage;
            bool hasStandardCategories = usage == JCCostControlSettingsConstants.UsageType.StandardCategory;

            if (hasStandardCategories)
            {
               standardCategories = _jcStandardCategoryThinRepository.GetAllStandardCategories();
            }
            else
            {
                jobCostCodes = _jcmCostCodeForExistenceRepository.GetListByJob(_changeRequest.Job);
            }

            _pjdCRCalculator.CalculateTotalsOnLineItems(_details.Current, _addOns.Current,
                _changeRequest.Pricing_Method, hasStandardCategories, standardCategories, jobCostCodes, _total);
        }

        /// <summary>
        /// Makes a new instance through the parameterless constructor and copies every public
        /// property value by reflection. Reference-typed values are shared with the original, not
        /// copied.
        /// </summary>
        private static T Clone<T>(T original)
        {
            T copy = Activator.CreateInstance<T>();
            CopyValue(original, copy);
            return copy;
        }

        private static void CopyValue<T>(T from, T to)
        {
            typeof(T).GetProperties().ForEach(prop => { prop.SetValue(to, prop.GetValue(from)); });
        }

        /// <summary>
        /// Clones element by element into an array, which is returned as the list.
        /// </summary>
        private static IList<T> Clone<T>(IList<T> original)
        {
            T[] ret = new T[original.Count()];
            for (int i = 0; i < ret.Length; i++)
            {
                ret[i] = Clone(original.ElementAt(i));
            }

            return ret;
        }


        private IEnumerable<T> EnumOf<T>(T obj)
        {
            return new[] { obj };
        }

        /// <summary>
        /// Updates only the entities that differ from the original at the same position.
        /// </summary>
        private void UpdateChanged<T, K>(IEnumerable<T> changed,
            IEnumerable<T> original,
            IRepository<T, K> repo) where T : EntityBase<K>
        {

            GetChangedEntityList<T, K>(changed, original)
                .ForEach(entity =>
                {
                    repo.Update(entity);
                });
        }

        /// <summary>
        /// Walks both sequences in step and stops at the end of the shorter one. Example: Current
        /// [A', B, C] against Original [A, B] returns A' if it differs from A. C is not compared
        /// and is reported by GetAddedEntityList instead.
        /// </summary>
        private static IList<T> GetChangedEntityList<T, K>(IEnumerable<T> changed, IEnumerable<T> original)
            where T : EntityBase<K>
        {

            var changedEntities = new List<T>();

            using (var cen = changed.GetEnumerator())
            {
                using (var oen = original.GetEnumerator())
                {
                    while (cen.MoveNext() && oen.MoveNext())
                    {

                        if (!GridLineHelper.EntitiesEqual<T, K>(cen.Current, oen.Current))
                        {
                            changedEntities.Add(cen.Current);
                        }
                    }
                }
            }

            return changedEntities;
        }

        /// <summary>
        /// Returns the elements of changed that have no partner in original at the same position.
        /// For [A', B, C] against [A, B] this is [C].
        /// </summary>
        private static IList<T> GetAddedEntityList<T, K>(IEnumerable<T> changed, IEnumerable<T> original)
            where T : EntityBase<K>
        {
            var addedEntities = new List<T>();

            using (var cen = changed.GetEnumerator())
            {
                using (var oen = original.GetEnumerator())
                {
                    while (cen.MoveNext())
                    {

                        if (!oen.MoveNext())
                        {
                            addedEntities.Add(cen.Current);

                        }
                    }
                }
            }

            return addedEntities;
        }

        /// <summary>
        /// Save changes to entities.
        /// </summary>
        private void SaveEntity(PJCRSavePriceCostSectionDTO request)
        {
            SaveAddOns(request);

            SaveDetails(request);

            SaveTotals();

            SaveChangeRequest();

            SaveContacts();

            SaveCommitmentCO();
        }

        /// <summary>
        /// Merge changes from the request into the entities that were retrieved from the database.
        /// </summary>
        private void MergeEntity(PJCRSavePriceCostSectionDTO request)
        {
            MergeChangeRequest(request);
            MergeAddOns(request.AddOnsChangedAdded);
            MergeDetails(request.DetailsChangedAdded);
        }

        /// <summary>
        /// Builds the detail and add-on lists from the entities that were retrieved from the database
        /// and keeps a copy of the original totals.
        /// </summary>
        private void LoadEntity(PJCRSavePriceCostSectionDTO request, IEnumerable<PJChangeRequestDetail> details,
            IEnumerable<PJDAddOn> addOns)
        {
            BuildDetailEntityList(request, details);

            BuildAddOnEntityList(request, addOns);

            _origTotal = Clone(_total);
        }

        /// <summary>
        /// Format error message and append it to errors
        /// </summary>
        private void ReportConcurrencyError(IList<ErrorDTO> errors, string format, params object[] args)
        {
            var message = string.Format(CultureInfo.InvariantCulture, format, args).ApplyCustomDescriptions(_customDescriptionService);

            var error = new ErrorDTO()
            {
                Category = ErrorDTO.ErrorCategory.Business,
                Code = "ConcurrencyError",
                Message = message
            };

            errors.Add(error);
        }

        /// <summary>
        /// Maps the grid's type description to its numeric value, using a regular item when the
        /// lookup returns null.
        /// </summary>
        private static short GetChangeRequestItemType(string type)
        {
            return NumberDescriptionHelper.GetValue(NumberDescriptionHelper.ChangeRequestItemType, type) ??
                  (short)ChangeRequestItemType.RegularItem;
        }

        /// <summary>
        /// Maps the grid's add-on type description to its numeric value, using Cost when the lookup
        /// returns null.
        /// </summary>
        private static short GetAddOnType(string type)
        {
            return NumberDescriptionHelper.GetValue(NumberDescriptionHelper.ChangeRequestAddOnType, type) ??
                   (short)ChangeRequestAddOnType.Cost;
        }

    }
}
