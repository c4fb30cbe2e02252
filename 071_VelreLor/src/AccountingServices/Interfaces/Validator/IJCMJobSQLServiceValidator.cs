/*
 * Checks that a job key has settings and returns message strings.
 */
using System.Collections;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
    public interface IJCMJobSQLServiceValidator
    {
        IEnumerable<string> ValidateJobSettingsExist(string key);
    }
}
