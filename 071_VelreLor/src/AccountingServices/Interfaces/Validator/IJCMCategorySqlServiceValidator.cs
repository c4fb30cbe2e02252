/*
 * Validates category requests. ValidateGet returns message strings, while ValidateCheckCategory
 * returns void and gives nothing back through its result.
 */
using System.Collections;
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
    public interface IJCMCategorySqlServiceValidator
    {
        IEnumerable<string> ValidateGet(JCMCategoryListForPJFDTO key);
        void ValidateCheckCategory(CheckCategoryDTO request);
    }
}
