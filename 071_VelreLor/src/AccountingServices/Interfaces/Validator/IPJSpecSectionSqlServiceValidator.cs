/*
 * Validates a spec section list request and returns message strings.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
    public interface IPJSpecSectionSQLServiceValidator
    {
        IEnumerable<string> ValidateGet(JobSpecSectionListDTO key);
    }
}
