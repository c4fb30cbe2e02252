using System.Collections.Generic;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.JC
{
    /// <summary>
    /// A job's cost codes: existence, lists, and the valid cost code for an entry.
    /// </summary>
    public interface IJCCostCodeService
    {
        bool Exists(string job, string costCode);

        bool Exists(string job, string extra, string costCode);

        IEnumerable<JCMCostCode> GetListByJob(string job);

        IEnumerable<JCMCostCodeListForPJF> GetListForPJFByJobAndExtraWhereGroupCostCodeFalse(string job, string extra);

        JCMCostCodeForList GetValidCostCode(ref string job, ref string extra, string costCode, ref IList<string> errors, bool createIfNotFound);
    }
}
