/*
 * Lists a job's categories in two shapes and adds one category record. Save runs the validator on
 * the key, builds a record from repository defaults plus the key, and fills descriptive fields
 * from the standard category when one exists. It then passes the record to the repository's Add.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.JC.Validator;

namespace VelreLor.AccountingServices.Services.JC
{
    /// <summary>
    /// Reads the categories of a job, extra and cost code from MASTER.JCM and adds new ones after the category
    /// validator's save checks; a new category takes its description, unit and exempt status from the standard category of that name.
    /// </summary>
    public class JCCategoryService : IJCCategoryService
    {
        private readonly IJCMCategoryRepository _categoryRepository;
        private readonly IJCMCategoryListForPJFRepository _categoryListForPJFRepository;
        private readonly IJCStandardCategoryRepository _standardCategoryRepository;
        private readonly IJCCategoryServiceValidator _validator;

        public JCCategoryService(IJCMCategoryRepository categoryRepository, IJCMCategoryListForPJFRepository categoryListForPJFRepository,
            IJCStandardCategoryRepository standardCategoryRepository, IJCCategoryServiceValidator validator)
        {
            // Each dependency is required; a null one fails at construction.
            _categoryRepository = categoryRepository ?? throw new ArgumentNullException("categoryRepository");
            _categoryListForPJFRepository = categoryListForPJFRepository ?? throw new ArgumentNullException("categoryListForPJFRepository");
            _standardCategoryRepository = standardCategoryRepository ?? throw new ArgumentNullException("standardCategoryRepository");
            _validator = validator ?? throw new ArgumentNullException("validator");
        }

        /// <summary>
        /// Passes extra through as given, unlike the PJF list and Save, which turn a null extra
        /// into empty.
        /// </summary>
        public IEnumerable<JCMCategory> GetListByJobAndExtraAndCostCode(string job, string extra, string costCode)
        {
            return _categoryRepository.GetListByJobAndExtraAndCostCode(job, extra, costCode);
        }

        public IEnumerable<JCMCategoryListForPJF> GetListForPJFByJobAndExtraAndCostCode(string job, string extra, string costCode)
        {
            return _categoryListForPJFRepository.GetListByJobAndExtraAndCostCode(job, extra ?? string.Empty, costCode);
        }

        public void Save(JCMCategoryKey key)
        {
            // Validation comes first, so the record is only built and added once ValidateForSave
            // returns.
            _validator.ValidateForSave(key);

            var category = new JCMCategory();
            // Initialize runs before the key fields are set, so its defaults cannot overwrite
            // them.
            _categoryRepository.Initialize(category);
            category.Job = key.Job;
            // A null extra is stored as empty, the same form the PJF list query uses.
            category.Extra = key.Extra ?? string.Empty;
            category.Cost_Code = key.Cost_Code;
            category.Category = key.Category;
            // The standard category is looked up by category code alone. Without one, the
            // description, cost unit and exempt status keep their Initialize values.
            var standard = _standardCategoryRepository.Get(key.Category);
            if (standard != null)
            {
                category.Description = standard.Description;
                category.Cost_Unit_Description = standard.CostUnitDescription;
                category.Exempt_Status = standard.ExemptStatus;
            }
            _categoryRepository.Add(category);
        }
    }
}
