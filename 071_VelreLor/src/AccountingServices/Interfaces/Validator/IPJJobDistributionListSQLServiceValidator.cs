/*
 * Validates a distribution list request, returns message strings and hands back the job index
 * through an out parameter.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
    public interface IPJJobDistributionListSQLServiceValidator
    {
        IEnumerable<string> ValidateRequest(PJJobDistributionListDTO request, out double jobIndex);
    }
}
