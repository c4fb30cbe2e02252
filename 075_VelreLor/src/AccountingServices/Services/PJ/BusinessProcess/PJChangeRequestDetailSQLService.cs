/*
 * Reads change request detail lines from SQL. The two pricing view methods share one request DTO
 * type and one validator entry point and differ in the pricing method they pass to it. Each throws
 * through SQLServiceErrors on validation errors before querying the repository. The detail list
 * search skips validation and converts the repository result with ToDTO.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingSQLRepositories.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.PJ;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
    /// <summary>
    /// Change request detail lines read from SQL: the lump sum and time and materials pricing views
    /// of one change request, and the detail list search.
    /// </summary>
    public class PJChangeRequestDetailSQLService : IPJChangeRequestDetailSQLService
    {
        private readonly IPJChangeRequestDetailSQLRepository _repository;
        private readonly IPJChangeRequestDetailSQLServiceValidator _validator;

        public PJChangeRequestDetailSQLService(IPJChangeRequestDetailSQLRepository repository, IPJChangeRequestDetailSQLServiceValidator validator)
        {
            _repository = repository;
            _validator = validator;
        }

        public PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.EnhancedList GetChangeRequestDetailLumpSumView(PJCRPriceCostEstimateListDTO selectProperties)
        {
            // Validation has to come before the query, because the repository is reached only
            // after ThrowIfAny has returned on the validator's result.
            SQLServiceErrors.ThrowIfAny(_validator.ValidateRequest(selectProperties, PJDChangeRequestPricingMethod.LumpSum));
            return _repository.GetChangeRequestDetailLumpSumView(selectProperties);
        }

        public PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.EnhancedList GetChangeRequestDetailTimeAndMaterialsView(PJCRPriceCostEstimateListDTO selectProperties)
        {
            // This takes the same DTO type as the lump sum view and is told apart only by the
            // pricing method passed to the validator and by the repository method it calls.
            SQLServiceErrors.ThrowIfAny(_validator.ValidateRequest(selectProperties, PJDChangeRequestPricingMethod.TimeAndMaterial));
            return _repository.GetChangeRequestDetailTimeAndMaterialsView(selectProperties);
        }

        public PJChangeRequestDetailReturnDTO GetChangeRequestDetailList(PJChangeRequestDetailSearchDTO dto)
        {
            return _repository.GetChangeRequestDetailList(dto).ToDTO();
        }
    }
}
