/*
 * Lists the standard job cost categories, mapping each repository row into a list item with its
 * category, description, accumulate-as value and cost unit description.
 */
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingSQLRepositories;

namespace VelreLor.AccountingServices.Services
{
    /// <summary>
    /// Lists the standard categories read from SQL.
    /// </summary>
    public class JCMStandardCategorySQLService : IJCMStandardCategorySQLService
    {
        private readonly IJCMStandardCategorySQLRepository _repository;

        public JCMStandardCategorySQLService(IJCMStandardCategorySQLRepository repository)
        {
            _repository = repository;
        }

        public IEnumerable<JCMStandardCategoryForList> GetList()
        {
            // Row fields other than these four are dropped, and the list is built at once rather
            // than left as a deferred query.
            return _repository.GetList().Select(c => new JCMStandardCategoryForList
            {
                Category = c.Category,
                Description = c.Description,
                Accumulate_As = c.Accumulate_As,
                Cost_Unit_Description = c.Cost_Unit_Description
            }).ToList();
        }
    }
}
