/*
 * Declares a check over a whole sequence of subcontractor hour entries, returning a sequence of
 * strings.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJFRSubcontractorHrsWorkedListValidator
    {
        IEnumerable<string> ValidateList(IEnumerable<PJFRSubcontractorHrsWorked> entities);
    }
}
