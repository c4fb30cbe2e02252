/*
 * Chooses one of four percent complete repositories according to which parts of the request are
 * filled in, testing them from the deepest level up. It copies what the found record holds into a
 * new result. Only the cost code level also fills the production unit description and the units in
 * place.
 */
using System;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.JC;

namespace VelreLor.AccountingServices.Services.JC
{
    /// <summary>
    /// Reads the percent complete at the deepest level the request names: the category when it names one, else the
    /// cost code (with its production units in place), else the extra, else the job. Nothing found gives zeros.
    /// </summary>
    public class JCPercentCompleteAndProductionUnitsInPlaceService : IJCPercentCompleteAndProductionUnitsInPlaceService
    {
        private readonly IJCPercentCompleteByJobRepository _byJobRepository;
        private readonly IJCPercentCompleteByExtraRepository _byExtraRepository;
        private readonly IJCPercentCompleteAndProductionUnitsInPlaceByCostCodeRepository _byCostCodeRepository;
        private readonly IJCPercentCompleteByCategoryRepository _byCategoryRepository;

        public JCPercentCompleteAndProductionUnitsInPlaceService(IJCPercentCompleteByJobRepository byJobRepository,
            IJCPercentCompleteByExtraRepository byExtraRepository,
            IJCPercentCompleteAndProductionUnitsInPlaceByCostCodeRepository byCostCodeRepository,
            IJCPercentCompleteByCategoryRepository byCategoryRepository)
        {
            _byJobRepository = byJobRepository ?? throw new ArgumentNullException("byJobRepository");
            _byExtraRepository = byExtraRepository ?? throw new ArgumentNullException("byExtraRepository");
            _byCostCodeRepository = byCostCodeRepository ?? throw new ArgumentNullException("byCostCodeRepository");
            _byCategoryRepository = byCategoryRepository ?? throw new ArgumentNullException("byCategoryRepository");
        }

        public JCPercentAndProductionDTO GetJCValuesForJCJobDTO(JCJobDTO jobValues)
        {
            // A null request throws. A null extra is treated as empty, both for choosing the
            // branch and in every key.
            if (jobValues == null) throw new ArgumentNullException("jobValues");

            var result = new JCPercentAndProductionDTO();
            var extra = jobValues.Extra ?? string.Empty;
            // A category alone decides this branch, even with no cost code set; the key then
            // carries whatever cost code the request has.
            if (!string.IsNullOrEmpty(jobValues.Category))
            {
                var category = _byCategoryRepository.Get(new JCPercentCompleteByCategoryKey
                {
                    Job = jobValues.Job, Extra = extra, Cost_Code = jobValues.CostCode, Category = jobValues.Category
                });
                // A missing record leaves the result's percent complete at its default.
                if (category != null) result.PercentComplete = category.Percent_Complete;
            }
            else if (!string.IsNullOrEmpty(jobValues.CostCode))
            {
                // For example, job 100 with a null extra, cost code 0100 and no category reads the
                // key 100/""/0100. It then copies the percent complete, the unit description and
                // the job-to-date production units.
                var costCode = _byCostCodeRepository.Get(new JCPercentCompleteAndProductionUnitsInPlaceByCostCodeKey
                {
                    Job = jobValues.Job, Extra = extra, Cost_Code = jobValues.CostCode
                });
                if (costCode != null)
                {
                    result.PercentComplete = costCode.Percent_Complete;
                    result.ProductionUnitDescription = costCode.Production_Unit_Desc;
                    result.ProductionUnitsInPlace = costCode.JTD_Production_Units;
                }
            }
            else if (extra.Length > 0)
            {
                // Reached only when there is no category and no cost code but the extra is not
                // empty.
                var byExtra = _byExtraRepository.Get(new JCPercentCompleteByExtraKey { Job = jobValues.Job, Extra = extra });
                if (byExtra != null) result.PercentComplete = byExtra.Percent_Complete;
            }
            else
            {
                // With no category, cost code or extra, the job alone is read; a null job is still
                // passed into the key.
                var job = _byJobRepository.Get(new JCPercentCompleteByJobKey { Job = jobValues.Job });
                if (job != null) result.PercentComplete = job.Percent_Complete;
            }
            return result;
        }
    }
}
