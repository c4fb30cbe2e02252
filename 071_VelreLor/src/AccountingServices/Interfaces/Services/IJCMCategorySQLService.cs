/*
 * Declares JC category queries: a thin category list for a request DTO, and a check of whether a
 * category is on a given job, extra and cost code.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Service for JC Category SQL views.
    /// </summary>
    public interface IJCMCategorySQLService
    {
        IEnumerable<JCM_MASTER__CATEGORY_Thin> GetList(JCMCategoryListForPJFDTO request);

        CheckCategoryOutputDTO CheckIsOnJobExtraCostCode(CheckCategoryDTO request);
    }
}
