/*
 * Validates job lookups, settings checks and searches. All of these return message strings except
 * ValidateJobExists, which returns void. Settings can be checked by a double job value or by a
 * string key.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using Sage.PersistentStorage.Interfaces;
using Sage.ALLAREL;


namespace VelreLor.AccountingServices.Interfaces.Validator
{
    public interface IPJJobSQLServiceValidator
    {
        IEnumerable<string> ValidateGet(string key);
        void ValidateJobExists(string Job);
        IEnumerable<string> ValidateJobSettingsExist(double job);
        IEnumerable<string> ValidateJobSettingsExist(string key);
        IEnumerable<string> ValidateSearch(JobSearchDTO criteria);
        IEnumerable<string> ValidateAdvancedSearch(JobAdvancedSearchDTO criteria);
    }
}
