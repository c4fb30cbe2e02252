/*
 * Converts job-cost cost-code entities into time-entry cost-code response DTOs, moving values from
 * the entity's PascalCase property names to the DTO's underscored names. Injected helpers turn the
 * status and accumulate-as codes into text, and the estimate, cost and unit figures are cast to
 * decimal. The base class's MapToList applies Map to each element.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Properties;
using System;

namespace VelreLor.TimeEntryServices.Helper
{
    /// <summary>
    /// Convert Model to TimeEntryCostCodeResponseDTO
    /// </summary>
    public class JCMCostCodeLookUpDataMapper : LookUpDataMapperBase<JCMCostCode, TimeEntryCostCodeResponseDTO>, IJCMCostCodeLookUpDataMapper
    {
        private readonly IJCMStatusHelper _statusHelper;
        private readonly IJCMAccumulateAsHelper _accumulateAsHelper;

        public JCMCostCodeLookUpDataMapper(IJCMStatusHelper statusHelper, IJCMAccumulateAsHelper accumulateAsHelper)
        {
            _statusHelper = statusHelper;
            _accumulateAsHelper = accumulateAsHelper;
        }

        protected override TimeEntryCostCodeResponseDTO Map(JCMCostCode costCode)
        {
            if (costCode == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            // Names differ between the two types (for example, GroupCostCode becomes
            // Group_Cost_Code), so a field added to either side must be paired here by hand. A
            // status outside 1 to 3 makes the status helper throw, which fails the whole list.
            return new TimeEntryCostCodeResponseDTO
            {
                Accumulate_As = _accumulateAsHelper.Convert(costCode.AccumulateAs),
                Cost_Code = costCode.CostCode,
                Description = costCode.Description,
                Extra = costCode.Extra,
                Group_Cost_Code = costCode.GroupCostCode,
                Job = costCode.Job,
                JTD_Aprvd_Estimate_Chgs = (decimal)costCode.JTDAprvdEstimateChgs,
                JTD_Labor_Cost = (decimal)costCode.JTDLaborCost,
                JTD_Labor_Units = (decimal)costCode.JTDLaborUnits,
                JTD_Production_Units = (decimal)costCode.JTDProductionUnits,
                Original_Estimate = (decimal)costCode.OriginalEstimate,
                Orig_Production_Units_Est = (decimal)costCode.OrigProductionUnitsEst,
                Revised_Prodctn_Units_Est = (decimal)costCode.RevisedProdctnUnitsEst,
                Status = _statusHelper.Convert(costCode.Status),
                Total_Estimate = (decimal)costCode.TotalEstimate
            };
        }
    }
}
