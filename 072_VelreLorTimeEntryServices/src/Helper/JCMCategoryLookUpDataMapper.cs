/*
 * Maps job-cost category entities to time-entry category response DTOs. Two injected helpers turn
 * the short accumulate-as and status codes into text, and the estimate and unit figures are cast
 * to decimal. The base class's MapToList applies this mapping to each entity in a sequence.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Properties;
using System;

namespace VelreLor.TimeEntryServices.Helper
{
    /// <summary>
    /// Convert Model to TimeEntryCategoryResponseDTO
    /// </summary>
    public class JCMCategoryLookUpDataMapper : LookUpDataMapperBase<JCMCategory, TimeEntryCategoryResponseDTO>, IJCMCategoryLookUpDataMapper
    {
        /// <summary>
        /// The helpers are kept for the mapper's lifetime and used on every Map call. The
        /// constructor does not null-check them, so a missing helper only surfaces when Map runs.
        /// </summary>
        private readonly IJCMAccumulateAsHelper _jcmAccumulateAsHelper;
        private readonly IJCMStatusHelper _jcmStatusHelper;

        public JCMCategoryLookUpDataMapper(IJCMAccumulateAsHelper jcmAccumulateAsHelper, IJCMStatusHelper jcmStatusHelper)
        {
            _jcmAccumulateAsHelper = jcmAccumulateAsHelper;
            _jcmStatusHelper = jcmStatusHelper;
        }
        protected override TimeEntryCategoryResponseDTO Map(JCMCategory category)
        {
            if (category == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            // The status helper accepts only 1 (Unstarted), 2 (In Progress) and 3 (Complete) and
            // throws for anything else. A category with any other status therefore fails the whole
            // MapToList call.
            return new TimeEntryCategoryResponseDTO
            {
                Accumulate_As = _jcmAccumulateAsHelper.Convert(category.Accumulate_As),
                Approved_Estimate_Changes = (decimal)category.Approved_Estimate_Changes,
                Approved_Est_Unit_Changes = (decimal)category.Approved_Est_Unit_Changes,
                Category = category.Category,
                Cost_Code = category.Cost_Code,
                Description = category.Description,
                Extra = category.Extra,
                Job = category.Job,
                JTD_Units = (decimal)category.JTD_Units,
                Original_Estimate = (decimal)category.Original_Estimate,
                Pending_Estimate_Changes = (decimal)category.Pending_Estimate_Changes,
                Pending_Est_Unit_Changes = (decimal)category.Pending_Est_Unit_Changes,
                Status = _jcmStatusHelper.Convert(category.Status),
                Total_Estimate = (decimal)category.Total_Estimate,
                Total_Estimate_Units = (decimal)category.Total_Estimate_Units
            };
        }
    }
}
