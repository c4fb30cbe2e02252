/*
 * Manages a change request's add-ons. New requests copy the job's prefill add-ons as they are.
 * Each grid save or delete runs in one transaction that writes the add-on and then recomputes the
 * request's totals through the grid-line service from the lines and add-ons now stored. Every new
 * add-on takes its index from the shared document counter.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    /// <summary>
    /// The add-ons of a change request: copied from the job's prefills when the request is created, saved and
    /// deleted one grid line at a time, each time recalculating the request's totals.
    /// </summary>
    public class PJDAddOnService : IPJDAddOnService
    {
        private readonly IPJDAddOnRepository _pjdAddOnRepository;
        private readonly IPJChangeRequestRepository _pjChangeRequestRepository;
        private readonly IPJKeyFactoryRepository _pjKeyFactoryRepository;
        private readonly IPJChangeRequestTotalRepository _pjChangeRequestTotalRepository;
        private readonly IPJChangeRequestDetailRepository _pjChangeRequestDetailRepository;
        private readonly IPJDAddOnServiceValidator _validator;
        /// <summary>
        /// Held lazily and resolved through Value only when totals are recalculated, so building
        /// this service does not build the grid-line service.
        /// </summary>
        private readonly Lazy<IPJDCRGridLineService> _gridLineService;
        private readonly IPervasiveTransactionFactory _pervasiveTransactionFactory;

        public PJDAddOnService(IPJDAddOnRepository pjdAddOnRepository, IPJChangeRequestRepository pjChangeRequestRepository, IPJKeyFactoryRepository pjKeyFactoryRepository,
            IPJChangeRequestTotalRepository pjChangeRequestTotalRepository, IPJChangeRequestDetailRepository pjChangeRequestDetailRepository,
            IPJDAddOnServiceValidator validator, Lazy<IPJDCRGridLineService> gridLineService, IPervasiveTransactionFactory pervasiveTransactionFactory)
        {
            _pjdAddOnRepository = pjdAddOnRepository ?? throw new ArgumentNullException(nameof(pjdAddOnRepository));
            _pjChangeRequestRepository = pjChangeRequestRepository ?? throw new ArgumentNullException(nameof(pjChangeRequestRepository));
            _pjKeyFactoryRepository = pjKeyFactoryRepository ?? throw new ArgumentNullException(nameof(pjKeyFactoryRepository));
            _pjChangeRequestTotalRepository = pjChangeRequestTotalRepository ?? throw new ArgumentNullException(nameof(pjChangeRequestTotalRepository));
            _pjChangeRequestDetailRepository = pjChangeRequestDetailRepository ?? throw new ArgumentNullException(nameof(pjChangeRequestDetailRepository));
            _validator = validator ?? throw new ArgumentNullException(nameof(validator));
            _gridLineService = gridLineService ?? throw new ArgumentNullException(nameof(gridLineService));
            _pervasiveTransactionFactory = pervasiveTransactionFactory ?? throw new ArgumentNullException(nameof(pervasiveTransactionFactory));
        }

        /// <summary>
        /// The prefill objects passed in are changed in place and added as they are, so afterwards
        /// the caller's objects carry the new indexes and the change request's keys. A null list
        /// adds nothing.
        /// </summary>
        public void CreateAddOnDataFromAddOnPrefills(IList<PJDAddOn> addOnPrefillList, string job, double jobIndex, double changeRequestIndex, string contract, string contractItem, string extra)
        {
            // Each prefill gets its own new index, so two calls with the same prefills store two
            // separate sets of add-ons.
            foreach (var prefill in addOnPrefillList ?? new List<PJDAddOn>())
            {
                // The prefill's amounts (worked out by the calculator) are kept; the copy belongs to the change request.
                prefill.Addon_Index = NextIndex();
                prefill.Change_Request_Index = changeRequestIndex;
                prefill.Job = job;
                prefill.Job_Index = jobIndex;
                prefill.Contract = contract;
                prefill.Contract_Item = contractItem;
                prefill.Extra = extra;
                _pjdAddOnRepository.Add(prefill);
            }
        }

        public IList<PJDAddOn> GetPrefillList(double jobIndex)
        {
            // A null result from the repository becomes an empty list. Prefills are returned in
            // ascending Sequence, the order in which the calculator applies them.
            return (_pjdAddOnRepository.GetPrefillList(jobIndex) ?? Enumerable.Empty<PJDAddOn>()).OrderBy(a => a.Sequence).ToList();
        }

        public IEnumerable<PJDAddOn> GetAddOnList(double crIndex)
        {
            return _pjdAddOnRepository.GetAddOnList(crIndex);
        }

        public void Update(PJDAddOn entity)
        {
            _pjdAddOnRepository.Update(entity);
        }

        public void DeleteAddOnGridLine(PJCRDeleteAddOnDTO entity)
        {
            // The validator hands back the change request, and the totals are recalculated for
            // that request. Validation runs before the transaction is opened.
            var changeRequest = _validator.ValidateDeleteAddOnGridLineRequest(entity);
            using (var transaction = _pervasiveTransactionFactory.CreateTransaction())
            {
                // The add-on is removed before the recalculation, because RecalculateTotals
                // reloads the add-ons from storage and would otherwise still count this one.
                _pjdAddOnRepository.Remove(new PJDAddOnKey { Addon_Index = entity.AddOnIndex });
                RecalculateTotals(changeRequest);
                // Commit is reached only after both the removal and the totals update have
                // succeeded.
                transaction.Commit();
            }
        }

        public void SaveAddOnGridLine(PJDCRAddOnGridLineDTO entity)
        {
            _validator.ValidateSaveAddOnGridLineRequest(entity);
            using (var transaction = _pervasiveTransactionFactory.CreateTransaction())
            {
                // The change request supplies the job, the job index and the fallback contract for
                // the add-on.
                var changeRequest = GetChangeRequest(entity.Change_Request_Index);
                // An index of zero means the grid line is new. Any other index loads the stored
                // add-on, and the grid values are then copied onto it.
                var isNew = entity.Addon_Index == 0;
                // A new add-on's sequence is the one given when it is positive. Otherwise it goes
                // one past the highest stored sequence: sequences 10 and 20 give 21, and no
                // add-ons give 1.
                var addOn = isNew
                    ? new PJDAddOn
                    {
                        Addon_Index = NextIndex(),
                        Job = changeRequest.Job,
                        Job_Index = changeRequest.Job_Index,
                        Sequence = entity.Sequence > 0 ? entity.Sequence : (GetAddOnList(entity.Change_Request_Index).Select(a => a.Sequence).DefaultIfEmpty(0).Max() + 1)
                    }
                    : _pjdAddOnRepository.Get(new PJDAddOnKey { Addon_Index = entity.Addon_Index });
                // Map overwrites Contract with the grid's value, so the fallback to the request's
                // contract has to come after it.
                Map(entity, addOn);
                // A blank contract from the grid falls back to the request's contract.
                if (string.IsNullOrEmpty(addOn.Contract))
                {
                    addOn.Contract = changeRequest.Contract;
                }
                if (isNew)
                {
                    _pjdAddOnRepository.Add(addOn);
                }
                else
                {
                    _pjdAddOnRepository.Update(addOn);
                }
                // The recalculation runs after the add or update, so it reads this add-on's new
                // values.
                RecalculateTotals(changeRequest);
                transaction.Commit();
            }
        }

        private PJChangeRequest GetChangeRequest(double changeRequestIndex)
        {
            return _pjChangeRequestRepository.Get(new PJChangeRequestKey { Change_Request_Index = changeRequestIndex });
        }

        /// <summary>
        /// Recomputes and saves the change request's totals from its lines and its add-ons as now stored.
        /// </summary>
        private void RecalculateTotals(PJChangeRequest changeRequest)
        {
            // The stored lines are passed as both the current and the original list, so both
            // arguments refer to the same line objects.
            var details = _pjChangeRequestDetailRepository.GetByChangeRequestIndex(changeRequest.Change_Request_Index).ToList();
            var total = _pjChangeRequestTotalRepository.Get(new PJChangeRequestTotalKey { Change_Request_Index = changeRequest.Change_Request_Index });
            // The grid-line service recalculates the totals from the add-ons as now stored, writes
            // the add-ons whose amounts change, and saves the totals record and the request.
            _gridLineService.Value.CalculateTotalsAndSave(changeRequest, details, details, GetAddOnList(changeRequest.Change_Request_Index).ToList(), total);
        }

        private double NextIndex()
        {
            // Add-ons take their index from the shared "PJ Document" counter, as details and change requests do.
            return _pjKeyFactoryRepository.IncrementIndex(new PJKeyFactoryKey { Name = "PJ Document" }).LastIndex;
        }

        /// <summary>
        /// Every editable field is copied from the grid, except Addon_Index, Job and Job_Index,
        /// which stay as set on creation or as loaded.
        /// </summary>
        private static void Map(PJDCRAddOnGridLineDTO src, PJDAddOn dest)
        {
            dest.Change_Request_Index = src.Change_Request_Index;
            dest.Contract = src.Contract;
            dest.Contract_Item = src.Contract_Item;
            dest.Extra = src.Extra;
            dest.Cost_Code = src.Cost_Code;
            dest.Category = src.Category;
            // A zero or negative sequence from the grid keeps the add-on's existing or computed
            // sequence.
            if (src.Sequence > 0)
            {
                dest.Sequence = src.Sequence;
            }
            dest.Description = src.Description;
            dest.Type = src.Type;
            dest.Price_Base = src.Price_Base;
            dest.Price_Percent = src.Price_Percent;
            dest.Price = src.Price;
            dest.Labor = src.Labor;
            dest.Material = src.Material;
            dest.Subcontract = src.Subcontract;
            dest.Equipment = src.Equipment;
            dest.Overhead = src.Overhead;
            dest.Other = src.Other;
            dest.Cumulate = src.Cumulate;
            dest.Cost_Base = src.Cost_Base;
            dest.Cost_Percent = src.Cost_Percent;
            dest.Cost = src.Cost;
            dest.Exclude_From_Contract = src.Exclude_From_Contract;
            dest.User_Base = src.User_Base;
            dest.User_Cost_Base = src.User_Cost_Base;
            dest.User_Amount = src.User_Amount;
            dest.User_Cost_Amount = src.User_Cost_Amount;
        }
    }
}
