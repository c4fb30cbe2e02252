using System.Collections.Generic;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Service for JC cost ard view.
    /// </summary>
    public interface IJCMStandardCategorySQLService
    {
        /// <summary>
        /// Get list of standard cost cards
        /// </summary>        
        /// <returns>List of cost cards</returns>
        IEnumerable<JCMStandardCategoryForList> GetList();
    }
}
