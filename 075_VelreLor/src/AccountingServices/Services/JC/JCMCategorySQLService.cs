/*
 * Checks job cost categories against job, extra and cost code in SQL. GetList throws through
 * SQLServiceErrors when the validator reports errors and then lists the categories for the
 * request's job, extra and cost code. CheckIsOnJobExtraCostCode checks from the outside in: the
 * extra on the job, then the cost code, then the category. It returns the first failure as a DTO
 * with Exist false and a message instead of throwing.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingSQLRepositories;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Services
{
    /// <summary>
    /// Lists the categories of a job, extra and cost code, and checks that a category is used on one.
    /// </summary>
    public class JCMCategorySQLService : IJCMCategorySQLService
    {
        private readonly IJCMCategorySQLRepository _repository;
        private readonly IJCMExtraSQLRepository _extraRepository;
        private readonly IJCMCostCodeSQLRepository _costCodeRepository;
        private readonly IJCMCategorySqlServiceValidator _validator;

        public JCMCategorySQLService(IJCMCategorySQLRepository repository, IJCMExtraSQLRepository extraRepository,
            IJCMCostCodeSQLRepository costCodeRepository, IJCMCategorySqlServiceValidator validator)
        {
            _repository = repository;
            _extraRepository = extraRepository;
            _costCodeRepository = costCodeRepository;
            _validator = validator;
        }

        public IEnumerable<JCM_MASTER__CATEGORY_Thin> GetList(JCMCategoryListForPJFDTO request)
        {
            SQLServiceErrors.ThrowIfAny(_validator.ValidateGet(request));
            return _repository.GetListByJobIdExtraAndCostCode(request.Job, request.Extra, request.CostCode);
        }

        public CheckCategoryOutputDTO CheckIsOnJobExtraCostCode(CheckCategoryDTO request)
        {
            _validator.ValidateCheckCategory(request);
            // A null extra becomes an empty string, so the repository checks below get an empty
            // extra rather than null.
            var job = new JCJobDTO { Job = request.Job, Extra = request.Extra ?? string.Empty, CostCode = request.CostCode, Category = request.Category };
            // An extra that is only whitespace also counts as none, so the extra check is skipped,
            // but the whitespace is still passed in job.Extra to the cost code and category
            // queries.
            var hasExtra = !string.IsNullOrWhiteSpace(job.Extra);
            if (hasExtra && !_extraRepository.CheckIfJobExtraExists(job))
                return new CheckCategoryOutputDTO { Exist = false, Message = ValidationMessages.ExtraNotValidForJob };
            if (!_costCodeRepository.CheckIfJobExtraCostCodeExists(job))
                return new CheckCategoryOutputDTO { Exist = false, Message = ValidationMessages.CostCodeExtraNotValid };
            // For example, a job with extra "01" that passes the first two checks but has no
            // matching category gets the job, extra and cost code message, and without an extra it
            // gets the job and cost code message.
            if (!_repository.CheckIfJobExtraCostCodeCategoryExists(job))
                return new CheckCategoryOutputDTO
                {
                    Exist = false,
                    Message = hasExtra ? ValidationMessages.CategoryDoesNotExistForJobExtraCostCode : ValidationMessages.CategoryDoesNotExistForJobCostCode
                };
            return new CheckCategoryOutputDTO { Exist = true, Message = string.Empty };
        }
    }
}
