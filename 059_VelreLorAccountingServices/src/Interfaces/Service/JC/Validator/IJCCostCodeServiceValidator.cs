/*
 * Adds a cost code existence check, by job, extra and cost code, to IJCValidator's concurrency
 * check.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.JC.Validator
{
    public interface IJCCostCodeServiceValidator : IJCValidator<JCMCostCode, JCMCostCodeKey>
    {
        IEnumerable<string> Exists(string job, string extra, string costCode);
    }
}
