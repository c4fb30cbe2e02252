using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;
namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Custom field data from the TSFIELD file, keyed by field code.
    /// </summary>
    public interface ITsFieldDataRepository
    {
        /// <summary>
        /// Dictionary keys are the same field codes that GetFieldData takes.
        /// </summary>
        IDictionary<int, TsField> GetDictionary();

        /// <summary>
        /// Get the field data for the given fieldCode from the TSFIELD file, if it exists
        /// </summary>
        /// <param name="fieldCode"></param>
        /// <returns></returns>
        TsField GetFieldData(int fieldCode);
    }
}
