using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.JC
{
    /// <summary>
    /// Job cost categories of a job, extra and cost code.
    /// </summary>
    public interface IJCCategoryService
    {
        IEnumerable<JCMCategory> GetListByJobAndExtraAndCostCode(string job, string extra, string costCode);

        IEnumerable<JCMCategoryListForPJF> GetListForPJFByJobAndExtraAndCostCode(string job, string extra, string costCode);

        void Save(JCMCategoryKey key);
    }
}
