/*
 * Validates RFI list and count requests; each returns message strings.
 */
using System.Collections;
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
    public interface IPJRFISQLServiceValidator
    {
        IEnumerable<string> ValidateGet(RFIListDTO request);
        IEnumerable<string> ValidateCount(PJRFICountDTO request);
    }
}
