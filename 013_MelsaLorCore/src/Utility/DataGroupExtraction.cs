/*
 * Cuts a record list into runs of adjacent records that agree on one field, or on all of several
 * fields, returning one run per call. The caller's index is passed by ref and moved past each
 * record taken, so repeated calls walk the list until the index reaches the count. Equal values
 * that are not adjacent end up in separate runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Core.Utility
{
    public class DataGroupExtraction : IDataGroupExtraction
    {
        public List<IDictionary<string, object>> GetNextDataGroupBaseOnFieldName(List<IDictionary<string, object>> records, string fieldName, ref int startProcessRecordIndex)
        {
            var result = new List<IDictionary<string, object>>();

            IDictionary<string, object> previousTupple = null;

            while (startProcessRecordIndex < records.Count)
            {
                // The first record always opens the run. A later record joins if its value equals
                // the previous one, or if both are null, except when it is the list's last record,
                // which then starts its own run. Example: values A, A, B from index 0 return two
                // records and leave the index at 2.
                var record = records[startProcessRecordIndex];

                #region Determine begin new group

                // Begin of new group.
                if (previousTupple == null
                    || (record[fieldName] == null
                        && previousTupple[fieldName] == null
                        && records.IndexOf(record) != records.Count - 1)
                    || (record[fieldName] != null
                        && record[fieldName].Equals(previousTupple[fieldName])))
                {
                    result.Add(record);
                    previousTupple = record;

                    startProcessRecordIndex++;
                    continue;
                }

                previousTupple = null;

                #endregion

                break;
            }

            return result;
        }

        public List<IDictionary<string, object>> GetNextDataGroupBaseOnFieldNames(List<IDictionary<string, object>> records, List<string> fieldNames, ref int startProcessRecordIndex)
        {
            var result = new List<IDictionary<string, object>>();

            IDictionary<string, object> previousTupple = null;

            // Every listed field must match, with null matching null, and there is no exception
            // for the last record. An empty field list makes All true, so every remaining record
            // joins one run.
            Func<IDictionary<string, object>, bool> checkBeginNewGroupFunc = (record) => previousTupple == null
                                                                 || fieldNames.All(fieldName => record[fieldName] == null && (previousTupple?[fieldName] == null)
                                                                 || (record[fieldName] != null
                                                                     && record[fieldName].Equals(previousTupple?[fieldName])));

            while (startProcessRecordIndex < records.Count)
            {
                var record = records[startProcessRecordIndex];

                #region Determine begin new group

                // Begin of new group.
                if (checkBeginNewGroupFunc(record))
                {
                    result.Add(record);
                    previousTupple = record;

                    startProcessRecordIndex++;
                    continue;
                }

                previousTupple = null;

                #endregion

                break;
            }

            return result;
        }
    }
}
