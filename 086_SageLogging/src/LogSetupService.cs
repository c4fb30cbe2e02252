using Sage.AOF;
using Sage.AOF.WorkFlow;
using Sage.Diagnostics;
using Sage.Business.AOF;
using Sage.Logging.Internal;
using System.Data;

namespace Sage.Logging
{
    /// <summary>
    /// Determination service for readonly columns on the log setup grid
    /// </summary>
    internal class LogSetupService: IReadOnlyColumnCheck
    {
        #region IReadOnlyColumnCheck implementation
        /// <summary>
        /// Execute custom logic to determine if specified grid column and value are read-only
        /// </summary>
        /// <param name="workingSet">Current task session</param>
        /// <param name="column">Current column being checked</param>
        /// <remarks>Must not write changes to row being tested</remarks>
        /// <returns>True if specified column and value should be treated as readonly</returns>
        public bool IsColumnReadOnly(TaskSession workingSet, DataColumn column)
        {
            // must have a valid column to test
            ArgumentValidator.ValidateNonNullReference(column, "column", GetType().FullName);

            // make the embedded help be readonly and the description because we need them
            // in the UI, but not in the edit mode to also keep the translations
            return ((column.ColumnName == "LTDESC") ||
                    (column.ColumnName == "LTHELP"));
        }

        /// <summary>
        /// Execute custom logic to determine if specified grid column and value are read-only
        /// </summary>
        /// <param name="workingSet">Current task session</param>
        /// <param name="row">Current row being checked</param>
        /// <param name="column">Current column being checked</param>
        /// <remarks>Must not write changes to row being tested</remarks>
        /// <returns>True if specified column and value should be treated as readonly</returns>
        public bool IsReadOnly(TaskSession workingSet, DataRow row, DataColumn column)
        {
            // must have a valid row and column to test
            ArgumentValidator.ValidateNonNullReference(row, "row", GetType().FullName);
            // A column and row are both required because the answer depends on the row's
            // LogCanBeDisabled value.
            ArgumentValidator.ValidateNonNullReference(column, "column", GetType().FullName);

            // determine the read-only state of the specific column
            return ((column.ColumnName == "LTACTIV") &&
                    (((bool)row[Constants.LogTypeTable.LogCanBeDisabled]) == false));
        }
        #endregion
    }
}
