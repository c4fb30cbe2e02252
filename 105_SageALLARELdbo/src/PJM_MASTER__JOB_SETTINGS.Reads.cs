/*
 * Turns rows from a data reader into PJM_MASTER__JOB_SETTINGS records and converts loose filter
 * values to the CLR type of a column. The ref-index Read consumes 26 columns in a fixed order:
 * _Id, _RowVersion, then the 24 nullable fields. It advances a column cursor the caller shares, so
 * the caller can keep reading past the record, and it enrolls each filled record in the reader's
 * transaction. The other Read overloads wrap it: one reads the current row starting at column 0,
 * and two loop over every remaining row into a key-sorted PrimaryKeyContainer or into an ordered
 * List. The WhereTerm constructors use CastColumn to coerce their comparison values before the
 * terms are built.
 */
#pragma warning disable CS0618

namespace Sage.ALLAREL.dbo
{
    using System;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using Sage.ExtensionMethods;
    using Sage.SQL;
    using Sage.Threading.Tasks;
    
    public partial class PJM_MASTER__JOB_SETTINGS : GuidRecord
    {

        /// <summary>
        /// Reads all the <see cref="global::Sage.SUDA.dbo.PJM_MASTER__JOB_SETTINGS"/> data from a stored procedure into the given record.
        /// Uses the column order of the selected columns from the stored procedure.
        /// Note that the table definition's column order will not necessarily match.
        /// </summary>
        public static void Read(Reader reader, PJM_MASTER__JOB_SETTINGS item, ref int columnIndex)
        {
            // The read order here must match the select list of the procedure or query that
            // produced the reader; SQLColumnNames and the table layout are not consulted. Starting
            // from columnIndex 0 the cursor ends at 26. If a caller's result has 3 leading columns
            // of its own, it passes 3 and the cursor ends at 29.
            item._Id = reader.GetGuid(columnIndex++);
            // _Id and _RowVersion are read without a DBNull check, so those two columns must
            // always hold a value; the row version is fetched as a byte array with a length
            // argument of 8.
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);
            // Typed getters cannot return a database null, so each nullable column is tested
            // first. The else branch assigns null explicitly, so a reused item never keeps a stale
            // value from an earlier row.
            if (!reader.IsDBNull(columnIndex))
            {
                // Assigning through the property runs its length check and stamps _Modified. A
                // stored Job longer than 15 characters therefore throws
                // ArgumentOutOfRangeException here, part-way through the row.
                item.Job = reader.GetString(columnIndex);
            }
            else
            {
                item.Job = null;
            }
            // The cursor moves after both branches. A null column therefore still uses up its slot
            // and keeps the following reads aligned.
            columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex))
            {
                // Job_Index is a decimal column, so it is read with GetDecimal into the nullable
                // decimal property.
                item.Job_Index = reader.GetDecimal(columnIndex);
            }
            else
            {
                item.Job_Index = null;
            }
            columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Job_Name = reader.GetString(columnIndex);
            }
            else
            {
                item.Job_Name = null;
            }
            columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Status = reader.GetString(columnIndex);
            }
            else
            {
                item.Status = null;
            }
            columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Description = reader.GetString(columnIndex);
            }
            else
            {
                item.Description = null;
            }
            columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex))
            {
                // Bit columns come back through GetBoolean, so Dual_Job holds true, false or null.
                item.Dual_Job = reader.GetBoolean(columnIndex);
            }
            else
            {
                item.Dual_Job = null;
            }
            columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Use_PJ_Change_Management = reader.GetBoolean(columnIndex);
            }
            else
            {
                item.Use_PJ_Change_Management = null;
            }
            columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Change_Request_Default_To = reader.GetString(columnIndex);
            }
            else
            {
                item.Change_Request_Default_To = null;
            }
            columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Change_Order_Default_To = reader.GetString(columnIndex);
            }
            else
            {
                item.Change_Order_Default_To = null;
            }
            columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Change_Order_Default_From = reader.GetString(columnIndex);
            }
            else
            {
                item.Change_Order_Default_From = null;
            }
            columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex))
            {
                // The tinyint columns are read with GetByte, so their values range from 0 to 255.
                item.Submittal_Copies_to_Send = reader.GetByte(columnIndex);
            }
            else
            {
                item.Submittal_Copies_to_Send = null;
            }
            columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Submittal_Copies_to_Forward = reader.GetByte(columnIndex);
            }
            else
            {
                item.Submittal_Copies_to_Forward = null;
            }
            columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Submittal_Default_Send_To = reader.GetString(columnIndex);
            }
            else
            {
                item.Submittal_Default_Send_To = null;
            }
            columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex))
            {
                // RFI_Days_to_Respond is an int column and is read with GetInt32.
                item.RFI_Days_to_Respond = reader.GetInt32(columnIndex);
            }
            else
            {
                item.RFI_Days_to_Respond = null;
            }
            columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex))
            {
                item.RFI_Default_To = reader.GetString(columnIndex);
            }
            else
            {
                item.RFI_Default_To = null;
            }
            columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Master_Job_Contact_List = reader.GetString(columnIndex);
            }
            else
            {
                item.Master_Job_Contact_List = null;
            }
            columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Master_Distribution_List = reader.GetString(columnIndex);
            }
            else
            {
                item.Master_Distribution_List = null;
            }
            columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Address_1 = reader.GetString(columnIndex);
            }
            else
            {
                item.Address_1 = null;
            }
            columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Address_2 = reader.GetString(columnIndex);
            }
            else
            {
                item.Address_2 = null;
            }
            columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex))
            {
                item.City = reader.GetString(columnIndex);
            }
            else
            {
                item.City = null;
            }
            columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex))
            {
                item.State = reader.GetString(columnIndex);
            }
            else
            {
                item.State = null;
            }
            columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Postal_Code = reader.GetString(columnIndex);
            }
            else
            {
                item.Postal_Code = null;
            }
            columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Row_ID = reader.GetString(columnIndex);
            }
            else
            {
                item.Row_ID = null;
            }
            columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Row_Version = reader.GetString(columnIndex);
            }
            else
            {
                item.Row_Version = null;
            }
            columnIndex = columnIndex + 1;
            // Enrollment happens only after every field is set, so the item registered with the
            // transaction that owns the reader's command is fully populated. If a getter or setter
            // throws earlier, the item is not enrolled.
            reader.Command.Transaction.EnrollRecord(item);
        }

        /// <summary>
        /// Reads the row the reader is already positioned on, starting at column 0. The caller must
        /// already have called reader.Read(); this overload never advances the reader.
        /// </summary>
        public static void Read(Reader reader, PJM_MASTER__JOB_SETTINGS item)
        {
            int columnIndex = 0;
            PJM_MASTER__JOB_SETTINGS.Read(reader, item, ref columnIndex);
        }

        /// <summary>
        /// Reads all the <see cref="global::Sage.SUDA.dbo.PJM_MASTER__JOB_SETTINGS"/> data from a stored procedure into a dictionary.
        /// Uses the column order of the selected columns from the stored procedure.
        /// Note that the table definition's column order will not necessarily match.
        /// </summary>
        public static void Read(Reader reader, PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer result)
        {
            // Consumes every remaining row. Callers must not advance the reader first, or the
            // first row would be skipped; the select methods only test HasRows before calling.
            while (reader.Read())
            {
                int columnIndex = 0;
                PJM_MASTER__JOB_SETTINGS item = new PJM_MASTER__JOB_SETTINGS();
                // The database name is copied from the reader's connection before the fields are
                // read, so the record carries it from the start.
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                // The Guid _Id converts implicitly to PrimaryKey. The container's Add marks the
                // container dirty, and SortedDictionary.Add throws ArgumentException if two rows
                // share an _Id.
                result.Add(item._Id, item);
            }
            // Clears the container-level flag that the Adds above just set, so a freshly loaded
            // container is not reported as changed. Its _Dirty getter still ORs in each item's own
            // _Dirty state.
            result._Dirty = false;
        }
        /// <summary>
        /// Unlike the container overload, the List keeps rows in reader order, accepts repeated _Id
        /// values and has no dirty flag to reset.
        /// </summary>
        public static void Read(Reader reader, List<PJM_MASTER__JOB_SETTINGS> orderedResult)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
                PJM_MASTER__JOB_SETTINGS item = new PJM_MASTER__JOB_SETTINGS();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                orderedResult.Add(item);
            }
        }
        /// <summary>
        /// Coerces each value to the type of the chosen indexed column, one value at a time. The
        /// output array has the same length and order as the input array.
        /// </summary>
        private static object[] CastColumn(PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns column, object[] values)
        {
            List<object> results = new List<object>(values.Length);

            foreach (object value in values)
            {
                switch (column)
                {
                    case PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns.Job:
                        results.Add(Convert.ToString(value));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns.Job_Index:
                        // Convert.ToDecimal("12.5") yields 12.5m under a culture that uses "." as
                        // the decimal separator; a non-numeric string throws FormatException.
                        results.Add(Convert.ToDecimal(value));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns.Job_Name:
                        results.Add(Convert.ToString(value));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns.Status:
                        results.Add(Convert.ToString(value));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns.Description:
                        results.Add(Convert.ToString(value));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns.Dual_Job:
                        // Convert.ToBoolean accepts bool values, the strings "True" and "False" in
                        // any case, and numbers, where any nonzero number gives true.
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns.Use_PJ_Change_Management:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns.Master_Job_Contact_List:
                        results.Add(Convert.ToString(value));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns.Master_Distribution_List:
                        results.Add(Convert.ToString(value));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns.Row_ID:
                        results.Add(Convert.ToString(value));
                        break;
                    // Columns that have no case here, which in this enum means only _Id, pass
                    // their values through unchanged.
                    default:
                        results.Add(value);
                        break;
                }
            }

            return results.ToArray();
        }
        /// <summary>
        /// Same conversion keyed by the full SQLColumns enum. This variant also parses _Id and
        /// covers the non-indexed columns.
        /// </summary>
        private static object[] CastColumn(PJM_MASTER__JOB_SETTINGS.SQLColumns column, object[] values)
        {
            List<object> results = new List<object>(values.Length);

            foreach (object value in values)
            {
                switch (column)
                {
                    case PJM_MASTER__JOB_SETTINGS.SQLColumns._Id:
                        // Accepts a Guid or its string form, since both go through ToString before
                        // parsing. A null value throws at the ToString call, and a malformed
                        // string throws FormatException.
                        results.Add(Guid.Parse(value.ToString()));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.SQLColumns.Job:
                        results.Add(Convert.ToString(value));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.SQLColumns.Job_Index:
                        results.Add(Convert.ToDecimal(value));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.SQLColumns.Job_Name:
                        results.Add(Convert.ToString(value));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.SQLColumns.Status:
                        results.Add(Convert.ToString(value));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.SQLColumns.Description:
                        results.Add(Convert.ToString(value));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.SQLColumns.Dual_Job:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.SQLColumns.Use_PJ_Change_Management:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.SQLColumns.Change_Request_Default_To:
                        results.Add(Convert.ToString(value));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.SQLColumns.Change_Order_Default_To:
                        results.Add(Convert.ToString(value));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.SQLColumns.Change_Order_Default_From:
                        results.Add(Convert.ToString(value));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.SQLColumns.Submittal_Copies_to_Send:
                        // Convert.ToByte keeps values within 0 to 255; for example
                        // Convert.ToByte(300) throws OverflowException.
                        results.Add(Convert.ToByte(value));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.SQLColumns.Submittal_Copies_to_Forward:
                        results.Add(Convert.ToByte(value));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.SQLColumns.Submittal_Default_Send_To:
                        results.Add(Convert.ToString(value));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.SQLColumns.RFI_Days_to_Respond:
                        // Convert.ToInt32 rounds fractional values to the nearest even integer:
                        // 2.5 gives 2 and 3.5 gives 4.
                        results.Add(Convert.ToInt32(value));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.SQLColumns.RFI_Default_To:
                        results.Add(Convert.ToString(value));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.SQLColumns.Master_Job_Contact_List:
                        results.Add(Convert.ToString(value));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.SQLColumns.Master_Distribution_List:
                        results.Add(Convert.ToString(value));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.SQLColumns.Address_1:
                        results.Add(Convert.ToString(value));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.SQLColumns.Address_2:
                        results.Add(Convert.ToString(value));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.SQLColumns.City:
                        results.Add(Convert.ToString(value));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.SQLColumns.State:
                        results.Add(Convert.ToString(value));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.SQLColumns.Postal_Code:
                        results.Add(Convert.ToString(value));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.SQLColumns.Row_ID:
                        results.Add(Convert.ToString(value));
                        break;
                    case PJM_MASTER__JOB_SETTINGS.SQLColumns.Row_Version:
                        results.Add(Convert.ToString(value));
                        break;
                    // _RowVersion has no case, so its values fall through here unchanged.
                    default:
                        results.Add(value);
                        break;
                }
            }

            return results.ToArray();
        }

        #region Constructors
        /// <summary>
        /// The Read loops use this parameterless constructor and then fill every column through the
        /// property setters.
        /// </summary>
        public PJM_MASTER__JOB_SETTINGS()
            : base()
        {
        }
        #endregion
    }
}

#pragma warning restore CS0618
