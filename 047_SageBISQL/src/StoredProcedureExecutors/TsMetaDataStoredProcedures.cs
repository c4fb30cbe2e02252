/*
 * Reads field metadata from Ixvafen stored procedures and shapes it into TsFieldMetaData objects.
 * Each result row is one wide record, read left to right by four private readers in a fixed order:
 * field definition, section, custom list, then additional flags. Each reader takes a starting
 * column and returns the column after its last one, so the next reader begins where the previous
 * one stopped. Consecutive rows for the same field carry one section each, and the public methods
 * fold them into one entry's Sections list. Both public methods open a connection, run under a
 * deadlock-retry transaction with 3 and 1000, and commit after reading.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Sage.BISQL.Entities;
using Sage.BISQL.StoredProcedureDTOs;
using Sage.SQL;
using Sage.Threading.Tasks;

namespace Sage.BISQL.StoredProcedureExecutors
{
    /// <summary>
    /// Procedures to fetch TS.Metadata (including TS.FieldDefinitions, Ixvafen.FieldDefinitions, Ixvafen.TableDefinitions)
    /// </summary>
    public static class TsMetaDataStoredProcedures
    {
        /// <summary>
        /// Fetches metadata of a specific column of a table.
        /// </summary>
        ///<param name="tableName">The Table name the column is a part of</param>
        ///<param name="columnName">The column short name</param>
        public static TsFieldMetaData GetFieldDefinitionsAllMetaDataByTableAndColumn(this Database database, string tableName, string columnName, ProgressControl progressControl = null)
        {
            // This stays null when the procedure returns no rows, and that null is what the caller
            // gets.
            TsFieldMetaData result = null;

            using (var connection = database.CreateConnection())
            {
                connection.WithDeadLockRetryTransaction(transaction =>
                {
                    using (var command = transaction.CreateCommand())
                    {
                        command.SetParameter("TableName", tableName);
                        command.SetParameter("ColumnName", columnName);
                        using (var reader = command.ExecuteStoredProcedure("[Ixvafen].[tsFieldDefinitionsAllMetaDataByTableAndColumn]"))
                        {
                            // Created on the first row that has a section, so a field whose rows
                            // carry no section ends with Sections null rather than an empty list.
                            List<TsSection> sectionsCumulator = null;

                            while (reader.Read())
                            {
                                // Every row starts at column 0. The field definition uses columns
                                // 0–69, the section 70–77, the custom list 78, and the flags
                                // 79–81.
                                var index = 0;

                                var fieldDefinition = ReadFieldDefinition(reader, index);
                                index = fieldDefinition.Item2;

                                var tsSection = ReadTsSection(reader, index);
                                index = tsSection.Item2;

                                var tsCustomList = ReadTsCustomList(reader, index);
                                index = tsCustomList.Item3;

                                var tsFieldAdditionalMetaData = ReadTsFieldAdditionalMetaData(reader, index).Item1;

                                if (tsSection.Item1 != null)
                                {
                                    if (sectionsCumulator == null)
                                    {
                                        sectionsCumulator = new List<TsSection>();
                                    }
                                }

                                if (result == null)
                                {
                                    result = new TsFieldMetaData();
                                }

                                sectionsCumulator?.Add(tsSection.Item1);

                                // These are overwritten on every row, so the returned field
                                // definition, custom list and flags come from the last row.
                                result.FieldDefinition = fieldDefinition.Item1;
                                result.CustomListDefault = tsCustomList.Item2;
                                result.CustomList = tsCustomList.Item1;

                                // Sections refers to the accumulator list itself, so sections
                                // appended on later rows are already visible through result.
                                result.Sections = sectionsCumulator;

                                result.IsReadonly = tsFieldAdditionalMetaData.IsReadonly;
                                result.IsRequired = tsFieldAdditionalMetaData.IsRequired;
                                result.IsVisible = tsFieldAdditionalMetaData.IsVisible;
                            }
                        }
                    }

                    transaction.Commit();
                }, 3, 1000);
            }

            return result;
        }

        /// <summary>
        /// Fetches metadata of columns of one or more tables.
        /// </summary>
        ///<param name="tableNames">The Table names the columns are a part of</param>
        public static IEnumerable<TsTableMetaDataPair> GetFieldDefinitionsAllMetaDataByTableNames(this Database database, IEnumerable<string> tableNames, ProgressControl progressControl = null)
        {
            // Returns one pair per table in the order the procedure returns them, each pair
            // holding that table's fields. The list is cleared at the start of each attempt.
            List<TsTableMetaDataPair> result = new List<TsTableMetaDataPair>();

            using (var connection = database.CreateConnection())
            {
                connection.WithDeadLockRetryTransaction(transaction =>
                {
                    result.Clear();

                    using (var command = transaction.CreateCommand())
                    {
                        // Names are sent as a table-valued parameter with one Name column and one
                        // row per name, in the order given. tableNames is enumerated again on each
                        // retry attempt.
                        using (var tableNamesTable = new System.Data.DataTable())
                        {
                            //"PervasiveTableList" is a TABLE type
                            tableNamesTable.TableName = $"[dbo].[PervasiveTableList]";

                            tableNamesTable.Columns.Add("Name", typeof(string));

                            foreach (var tableName in tableNames)
                            {
                                tableNamesTable.Rows.Add(tableName);
                            }


                            command.SetParameter("TableNames", tableNamesTable);


                            using (var reader = command.ExecuteStoredProcedure("[Ixvafen].[tsFieldDefinitionsAllMetaDataByTableNames]"))
                            {
                                // Holds the fields of the table currently being read. The pair
                                // added to result refers to this same list, so later Adds land in
                                // that pair until a new table replaces it.
                                var sectionsCumulator = new List<TsFieldMetaData>();

                                // This is the entry of the last sectioned field; later sectioned
                                // rows for the same field append to it.
                                var currentMetaData = new TsFieldMetaData();

                                string standardTableName = null;

                                while (reader.Read())
                                {
                                    var index = 0;

                                    var fieldDefinition = ReadFieldDefinition(reader, index);
                                    index = fieldDefinition.Item2;

                                    var tsSection = ReadTsSection(reader, index);
                                    index = tsSection.Item2;

                                    var tsCustomList = ReadTsCustomList(reader, index);
                                    index = tsCustomList.Item3;

                                    var tsFieldAdditionalMetaData = ReadTsFieldAdditionalMetaData(reader, index).Item1;

                                    bool hasSection = tsSection.Item1 != null;
                                    bool areAssignedSections = currentMetaData.Sections != null;

                                    //Is this the same field as the previous entry?
                                    bool isWithinField = currentMetaData.FieldDefinition?.FieldNumber == fieldDefinition.Item1.FieldNumber;

                                    // A change of StandardTableName starts a new pair, so grouping
                                    // depends on the procedure returning each table's rows
                                    // together. For example, rows for tables A, A, B give two
                                    // pairs. isWithinField is reset so that a field number
                                    // repeated across tables is not merged into the previous
                                    // table's entry.
                                    if (fieldDefinition.Item1.StandardTableName != standardTableName)
                                    {
                                        //Start collecting fields for the next table.
                                        sectionsCumulator = new List<TsFieldMetaData>();

                                        standardTableName = fieldDefinition.Item1.StandardTableName;

                                        isWithinField = false;

                                        var tableMetaData = new TsTableMetaDataPair(standardTableName, sectionsCumulator);

                                        result.Add(tableMetaData);
                                    }

                                    // There are three cases. A row without a section becomes its
                                    // own entry with Sections null. A sectioned row that starts a
                                    // field, or follows no tracked sections, becomes a new entry
                                    // with a one-item list. Any other sectioned row appends to the
                                    // tracked entry. For example, three rows for field 5 with
                                    // sections 1, 2 and 3 yield one entry with three sections.
                                    if (!hasSection)
                                    {
                                        sectionsCumulator.Add(new TsFieldMetaData()
                                        {
                                            FieldDefinition = fieldDefinition.Item1,
                                            CustomListDefault = tsCustomList.Item2,
                                            CustomList = tsCustomList.Item1,
                                            IsReadonly = tsFieldAdditionalMetaData.IsReadonly,
                                            IsRequired = tsFieldAdditionalMetaData.IsRequired,
                                            IsVisible = tsFieldAdditionalMetaData.IsVisible,
                                            Sections = null
                                        });
                                    }
                                    else if (!areAssignedSections || !isWithinField)
                                    {
                                        currentMetaData = new TsFieldMetaData()
                                        {
                                            FieldDefinition = fieldDefinition.Item1,
                                            CustomListDefault = tsCustomList.Item2,
                                            CustomList = tsCustomList.Item1,
                                            IsReadonly = tsFieldAdditionalMetaData.IsReadonly,
                                            IsRequired = tsFieldAdditionalMetaData.IsRequired,
                                            IsVisible = tsFieldAdditionalMetaData.IsVisible,
                                            Sections = new List<TsSection>() { tsSection.Item1 }
                                        };

                                        sectionsCumulator.Add(currentMetaData);
                                    }
                                    else
                                    {
                                        //The reader should return sections in index order.
                                        var tmp = currentMetaData.Sections.ToList();

                                        tmp.Add(tsSection.Item1);

                                        currentMetaData.Sections = tmp;
                                    }
                                }
                            }
                        }
                    }

                    // Commit runs only after the reader and DataTable are disposed and every row
                    // is folded into result.
                    transaction.Commit();
                }, 3, 1000);
            }

            return result;
        }

        #region private methods

        /// <summary>
        /// Reads the 70 field-definition columns starting at column, in the exact order the result
        /// set places them, and returns the definition with the index just past them. Called with
        /// 0, it returns 70. Inserting or moving a read here shifts the start of every later
        /// reader.
        /// </summary>
        private static Tuple<FieldDefinition, int> ReadFieldDefinition(Reader reader, int column)
        {
            var item = new FieldDefinition()
            {
                ApplicationName = reader.GetString(column++),
                FileNameExtension = reader.GetString(column++),
                FileCode = reader.GetInt32(column++),
                TableID = reader.GetInt32(column++),
                IsHeader = reader.GetBoolean(column++),
                FieldNumber = reader.GetInt32(column++),
                FieldType = reader.GetInt32(column++),
                FieldLength = reader.GetInt32(column++),
                FieldCode = reader.GetInt32(column++),
                NumberDecimalDigits = reader.GetInt32(column++),
                DictionaryTableName = reader.GetString(column++),
                DictionaryColumnName = reader.GetString(column++),
                StandardTableName = reader.GetString(column++),
                StandardShortTableName = reader.GetString(column++),
                DefaultStandardColumnName = reader.GetString(column++),
                StandardColumnName = reader.GetString(column++),
                StandardShortColumnName = reader.GetString(column++),
                CustomTableName = reader.GetString(column++),
                CustomShortTableName = reader.GetString(column++),
                CustomColumnName = reader.GetString(column++),
                CustomShortColumnName = reader.GetString(column++),
                DataType = reader.GetString(column++),
                Length = reader.GetInt32(column++),
                Precision = reader.GetInt32_Nullable(column++),
                Scale = reader.GetInt32_Nullable(column++),
                Description = reader.GetString(column++),
                ClassType = reader.GetInt32(column++),
                ClassNumber = reader.GetInt32(column++),
                IsPrimaryKeyColumn = reader.GetBoolean(column++),
                RequiresFormatting = reader.GetBoolean(column++),
                SectionNumber = reader.GetInt32(column++),
                Miscellaneous = reader.GetInt32(column++),
                IncludeInWrittenChanges = reader.GetBoolean(column++),
                DescriptionWasFormatted = reader.GetBoolean(column++),
                DescriptionWasPluralized = reader.GetBoolean(column++),
                DescriptionBreakPosition = reader.GetInt32(column++),
                DefaultWidth = reader.GetInt32(column++),
                MinimumHeaderWidth = reader.GetInt32(column++),
                CountryCode = reader.GetInt32(column++),
                ExcludeFromReports = reader.GetBoolean(column++),
                ODBCOptions = reader.GetInt32(column++),
                AuditRequired = reader.GetBoolean(column++),
                PreventDeletingIfSet = reader.GetBoolean(column++),
                Verify = reader.GetBoolean(column++),
                RequiredInImport = reader.GetBoolean(column++),
                ExtendedEditionOnly = reader.GetBoolean(column++),
                UseTextField = reader.GetBoolean(column++),
                RightJustify = reader.GetBoolean(column++),
                Capitalize = reader.GetBoolean(column++),
                SwitchName = reader.GetBoolean(column++),
                UseComboBox = reader.GetBoolean(column++),
                StampWithCurrentUser = reader.GetBoolean(column++),
                NumberSuppressedZeroes = reader.GetInt32(column++),
                IsSignedValue = reader.GetBoolean(column++),
                IsPercentValue = reader.GetBoolean(column++),
                IsTotalValue = reader.GetBoolean(column++),
                DisplayWithCommas = reader.GetBoolean(column++),
                DisplayIfZero = reader.GetBoolean(column++),
                OnlyAllowNonzeroEntry = reader.GetBoolean(column++),
                IncludeInAddedChanges = reader.GetBoolean(column++),
                IsMonthAndYearValue = reader.GetBoolean(column++),
                StampWithCurrentDate = reader.GetBoolean(column++),
                IsElapsedTimeValue = reader.GetBoolean(column++),
                StampWithCurrentTime = reader.GetBoolean(column++),
                NumberSelections = reader.GetInt32(column++),
                DefaultValue = reader.GetInt32(column++),
                NumberDataBytes = reader.GetInt32(column++),
                IsUserDefinedColumn = reader.GetBoolean(column++),
                IsStoredEncrypted = reader.GetBoolean(column++),
                IsSorted = reader.GetBoolean(column++)
            };

            return new Tuple<FieldDefinition, int>(item, column);
        }

        /// <summary>
        /// Reads one column holding a comma-separated list. The first item becomes the default, and
        /// the remaining items become the list. For example, "A, B, C" gives default "A" and list
        /// "B", "C". Leading spaces of each item are trimmed, but trailing ones are kept. An empty
        /// string yields null for both the list and the default. The returned index is column plus
        /// one in both branches.
        /// </summary>
        private static Tuple<System.Collections.Generic.IEnumerable<string>, string, int> ReadTsCustomList(Reader reader, int column)
        {
            var concat = reader.GetString(column++);

            if (concat.Length > 0)
            {
                var parts = concat.Split(',').ToList().Select(x => x.TrimStart()).ToList();

                var defaultValue = parts[0];

                parts.RemoveAt(0);

                return new Tuple<System.Collections.Generic.IEnumerable<string>, string, int>(parts, defaultValue, column);
            }
            else
            {
                return new Tuple<System.Collections.Generic.IEnumerable<string>, string, int>(null,null, column);
            }
        }

        /// <summary>
        /// Reads IsReadonly, IsRequired and IsVisible from three consecutive columns and returns
        /// the index after them; called with 79, it returns 82.
        /// </summary>
        private static Tuple<TsFieldAdditionalData, int> ReadTsFieldAdditionalMetaData(Reader reader, int column)
        {
            var obj = new TsFieldAdditionalData()
            {
                IsReadonly = reader.GetBoolean_Nullable(column++),
                IsRequired = reader.GetBoolean_Nullable(column++),
                IsVisible = reader.GetBoolean_Nullable(column++)
            };

            return new Tuple<TsFieldAdditionalData, int>(obj, column);
        }

        /// <summary>
        /// The section block is always 8 columns wide: a nullable section number followed by 7
        /// detail columns. Starting at 70, both branches return 78, which keeps the custom-list
        /// reader aligned whether or not the row has a section.
        /// </summary>
        private static Tuple<TsSection, int> ReadTsSection(Reader reader, int column)
        {
            TsSection tsSection = null;

            var sectionReturned = reader.GetInt32_Nullable(column++);

            if (sectionReturned.HasValue)
            {
                tsSection = new TsSection();

                tsSection.Section = sectionReturned.Value;
                tsSection.Description = reader.GetString(column++);
                tsSection.Type = reader.GetInt32(column++);
                tsSection.Length = reader.GetInt32(column++);
                tsSection.Punctuation = reader.GetString(column++);
                tsSection.Decimal = reader.GetString(column++);

                tsSection.RightJustify = reader.GetBoolean(column++);
                tsSection.Capitals = reader.GetBoolean(column++);         
            }
            else
            {
                // 7 must equal the number of detail reads in the other branch. If the two differ,
                // every following column is read from the wrong position.
                column += 7;
            }

            return new Tuple<TsSection, int>(tsSection, column);
        }

        #endregion
    }
}
