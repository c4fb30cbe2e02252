/*
 * Serves change request reads from SQL: the list, the unapproved count for a job, the duplicate
 * number check, existence by index, document contacts, add-ons and the price/cost estimate views.
 * Most methods validate first, either by passing the validator's result to
 * SQLServiceErrors.ThrowIfAny or by calling a validator method directly, and then hand the request
 * to the change request repository. Add-ons come from a separate add-on repository. Exists and the
 * view reader run without validation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingSQLRepositories;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
    /// <summary>
    /// Change requests read from SQL once each request is validated: lists, unapproved counts,
    /// number checks, document contacts, add-ons and the price/cost estimate views.
    /// </summary>
    public class PJChangeRequestSQLService : IPJChangeRequestSQLService
    {
        private readonly IPJChangeRequestSQLRepository _repository;
        private readonly IPJDAddOnSQLRepository _addOnRepository;
        private readonly IPJChangeRequestSQLServiceValidator _validator;

        public PJChangeRequestSQLService(IPJChangeRequestSQLRepository repository, IPJDAddOnSQLRepository addOnRepository,
            IPJChangeRequestSQLServiceValidator validator)
        {
            _repository = repository;
            _addOnRepository = addOnRepository;
            _validator = validator;
        }

        public PJD_DOCUMENT__CHANGE_REQUEST_Thin.EnhancedList GetChangeRequests(PJChangeRequestListDTO selectProperties)
        {
            SQLServiceErrors.ThrowIfAny(_validator.ValidateRequest(selectProperties));
            return _repository.GetChangeRequests(selectProperties);
        }

        public long GetUnapprovedCount(string job)
        {
            _validator.ValidateJob(job);
            return _repository.GetUnapprovedCount(job);
        }

        public PJChangeRequestExistingNumberOutputDTO CheckIfNumberExist(PJChangeRequestExistingNumberDTO request)
        {
            _validator.ValidateExistingNumberInput(request);
            // A match is reported as Exist true with the already-exists message, and no match
            // gives an empty message, not null.
            bool exist = _repository.CheckIfNumberExist(request);
            return new PJChangeRequestExistingNumberOutputDTO
            {
                Exist = exist,
                Message = exist ? ValidationMessages.ChangeRequestNumberAlreadyExistsForJob : string.Empty
            };
        }

        /// <summary>
        /// The index is a double here, as is the document index taken by GetContactRecordsByID.
        /// </summary>
        public bool Exists(double crIndex)
        {
            return _repository.Exists(crIndex);
        }

        public IEnumerable<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> GetContactRecordsByID(double documentIndex)
        {
            _validator.ValidateDocumentIndex(documentIndex);
            return _repository.GetContactRecordsByID(documentIndex);
        }

        public PJD_DOCUMENT__ADDON_ChangeRequestListView.EnhancedList GetChangeRequestAddOns(PJCRPriceCostEstimateListDTO selectProperties)
        {
            SQLServiceErrors.ThrowIfAny(_validator.ValidateAddOnRequest(selectProperties));
            return _addOnRepository.GetChangeRequestAddOns(selectProperties);
        }

        /// <summary>
        /// The view rows hold one column each; they are grouped into one view per view index, with
        /// its columns in column sequence.
        /// </summary>
        public IEnumerable<PriceCostEstimateViewDTO> GetAllPriceCostEstimateViews()
        {
            // Rows with a null View_Index fall into view 0, together with any rows whose index is
            // 0. For example, rows with View_Index 2 and Column_Sequence 3, 1 and one empty
            // Column_Name become one view with index 2 and two columns in the order 1, 3.
            return _repository.GetAllPriceCostEstimateViews()
                .GroupBy(r => r.View_Index ?? 0)
                .Select(g =>
                {
                    // View-level fields come only from the first row of the group in repository
                    // order, so if rows of one view disagree on Name or View_Type, the values on
                    // the other rows are ignored.
                    var first = g.First();
                    // A View_Type that does not parse, even case-insensitively, leaves viewType at
                    // the enum's default value instead of throwing, because the bool result is
                    // ignored.
                    Enum.TryParse(first.View_Type, true, out PriceCostEstimateViewType viewType);
                    return new PriceCostEstimateViewDTO
                    {
                        ViewIndex = g.Key,
                        Name = first.Name,
                        ViewMethod = first.View_Method,
                        ViewType = viewType,
                        FreezeColumn = first.Freeze_Column ?? 0,
                        ColumnData = g.Where(c => !string.IsNullOrEmpty(c.Column_Name))
                            .OrderBy(c => c.Column_Sequence ?? 0)
                            .Select(c => new PriceCostEstimateColumnData
                            {
                                ColumnSequence = c.Column_Sequence ?? 0,
                                ColumnName = c.Column_Name,
                                Visible = c.Visible ?? false,
                                Sort = c.Sort ?? 0
                            }).ToList()
                    };
                }).ToList();
        }
    }
}
