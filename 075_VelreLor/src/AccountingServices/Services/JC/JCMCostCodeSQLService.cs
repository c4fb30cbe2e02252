/*
 * Lists cost codes in two shapes: all standard cost codes, and the cost codes of one job and extra
 * once the request is validated. Each method maps repository rows into list items field by field
 * and materializes the result with ToList.
 */
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingSQLRepositories;

namespace VelreLor.AccountingServices.Services
{
    /// <summary>
    /// Lists the standard cost codes, and the cost codes of a job and extra once the request is validated.
    /// </summary>
    public class JCMCostCodeSQLService : IJCMCostCodeSQLService
    {
        private readonly IJCMStandardCostCodeSQLRepository _standardRepository;
        private readonly IJCMCostCodeSQLRepository _repository;
        private readonly IJCMCostCodeSQLServiceValidator _validator;

        public JCMCostCodeSQLService(IJCMStandardCostCodeSQLRepository standardRepository, IJCMCostCodeSQLRepository repository,
            IJCMCostCodeSQLServiceValidator validator)
        {
            _standardRepository = standardRepository;
            _repository = repository;
            _validator = validator;
        }

        public IEnumerable<JCMStandardCostCodeForList> GetList()
        {
            // ToList enumerates the rows here, so callers receive a finished list and the mapping
            // runs only once.
            return _standardRepository.GetList().Select(c => new JCMStandardCostCodeForList
            {
                CostCode = c.Cost_Code,
                Description = c.Description,
                Production_Unit_Description = c.Production_Unit_Desc,
                Accumulate_As = c.Accumulate_As,
                Cost_Unit_Description = c.Cost_Unit_Description
            }).ToList();
        }

        public IEnumerable<JCMCostCodeForList> GetListByJobAndExtra(JCMCostCodeListForPJFDTO request)
        {
            // After validation the whole request DTO is passed to the repository, not just the job
            // and extra.
            _validator.ValidateJobExtraForCostCode(request);
            // This list item uses other property names than the standard one (ProductionUnitDesc,
            // AccumulateAs, CostUnitDescription against Production_Unit_Description,
            // Accumulate_As, Cost_Unit_Description), so the two outputs are not interchangeable.
            return _repository.GetListByJobIdAndExtra(request).Select(c => new JCMCostCodeForList
            {
                CostCode = c.Cost_Code,
                Description = c.Description,
                ProductionUnitDesc = c.Production_Unit_Desc,
                AccumulateAs = c.Accumulate_As,
                CostUnitDescription = c.Cost_Unit_Description
            }).ToList();
        }
    }
}
