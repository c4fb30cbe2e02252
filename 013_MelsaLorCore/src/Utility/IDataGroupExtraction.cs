using System.Collections.Generic;

namespace MelsaLor.Core.Utility
{
    /// <summary>
    /// Returns the first data group from a list.
    /// A data group represent a list records which have the same value for a specify field name.
    /// </summary>
    public interface IDataGroupExtraction
    {
        /// <summary>
        /// The index is passed by ref so repeated calls walk the list one group at a time.
        /// </summary>
        List<IDictionary<string, object>> GetNextDataGroupBaseOnFieldName(List<IDictionary<string, object>> records,
            string fieldName, ref int startProcessRecordIndex);

        /// <summary>
        /// Same as above, but a group shares the values of every listed field.
        /// </summary>
        List<IDictionary<string, object>> GetNextDataGroupBaseOnFieldNames(List<IDictionary<string, object>> records,
            List<string> fieldNames, ref int startProcessRecordIndex);
    }
}
