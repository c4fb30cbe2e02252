using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Validator;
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
            SQLServiceErrors.ThrowIfAny(_validator.ValidateRequest(selectProperties, PJDChangeRequestPricingMethod.LumpSum));
            return _repository.GetChangeRequestDetailLumpSumView(selectProperties);
        }

        public PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.EnhancedList GetChangeRequestDetailTimeAndMaterialsView(PJCRPriceCostEstimateListDTO selectProperties)
        {
            SQLServiceErrors.ThrowIfAny(_validator.ValidateRequest(selectProperties, PJDChangeRequestPricingMethod.TimeAndMaterial));
            return _repository.GetChangeRequestDetailTimeAndMaterialsView(selectProperties);
        }

        public PJChangeRequestDetailReturnDTO GetChangeRequestDetailList(PJChangeRequestDetailSearchDTO dto)
        {
            var rows = _repository.GetChangeRequestDetailList(dto);
            return new PJChangeRequestDetailReturnDTO
            {
                TotalRecordCount = rows.TotalRowCount,
                Items = rows.list.Select(r => new PJChangeRequestDetailItemDTO
                {
                    ChangeRequestIndex = r.Change_Request_Index,
                    ChangeRequestDetailIndex = r.Change_Request_Detail_Index,
                    ChangeRequestNumber = r.Change_Request_Number,
                    ChangeRequestDescription = r.ChangeRequestDescription,
                    ChangeRequestDate = r.Change_Request_Date,
                    ChangeOrderIndex = r.Change_Order_Index,
                    ChangeRequestStatus = r.ChangeRequestStatus,
                    Sequence = r.Sequence,
                    Contract = r.Contract,
                    ContractItem = r.Contract_Item,
                    Job = r.Job,
                    Vendor = r.Vendor,
                    Extra = r.Extra,
                    CostCode = r.Cost_Code,
                    Category = r.Category,
                    VendorPrice = r.Vendor_Price,
                    VendorName = r.VendorName,
                    Description = r.Description,
                    ChangeOrderNumber = r.ChangeOrderNumber,
                    JobIndex = r.Job_Index,
                    Commitment = r.Commitment
                }).ToList()
            };
        }
    }
}
