/*
 * Validates extra list requests, given either a full DTO or a bare job string; both overloads
 * return message strings.
 */
using System.Collections;
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
    public interface IJCMExtraSqlServiceValidator
    {
        IEnumerable<string> ValidateGet(JCMExtraListDTO key);
        IEnumerable<string> ValidateGet(string job);
    }
}
