/*
 * Fetches PJM_MASTER__JOB_SETTINGS records by one or two column values, by caller-built criteria,
 * or by free-text search. Each method creates a command from the given transaction, sets named
 * parameters, runs a stored procedure or a query batch, and passes the reader to the Read
 * overloads. Container results are keyed by _Id, while List results keep the order of the rows.
 * The criteria methods build SQL text from WhereTerms.ToString (a WHERE clause or nothing) and
 * OrderByTerms.ToString (ORDER BY plus optional OFFSET/FETCH). They bind the terms' parameters to
 * the same command and write the unpaged row count back into OrderByTerms.TotalRowCount.
 * GridSearch and SelectEnhancedList_WithCriteriaOrderBy layer on top of
 * SelectList_WithCriteriaOrderBy.
 */
#pragma warning disable CS0618

namespace Sage.ALLAREL.dbo
{
    using System;
    using System.Data;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.Linq;
    
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using Sage.ExtensionMethods;
    using Sage.SQL;
    using Sage.Threading.Tasks;
    
    public partial class PJM_MASTER__JOB_SETTINGS : GuidRecord
    {

        /// <summary>
        /// Returns the matching record, or null when nothing matches. The reader is advanced here,
        /// so the single-row Read overload is used; it neither loops nor sets Database.
        /// </summary>
        public static PJM_MASTER__JOB_SETTINGS SelectOne_By_Id(Transaction transaction, System.Guid id)
        {
            using (global::Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Id", id);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[PJM_MASTER__JOB_SETTINGS¦B¦_Id]"))
                {
                    // Only the first row is read, even if the procedure returns more than one.
                    if (reader.HasRows && reader.Read())
                    {
                        PJM_MASTER__JOB_SETTINGS result = new PJM_MASTER__JOB_SETTINGS();
                        Read(reader, result);
                        return result;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// _Skip and _Take go to the procedure as plain parameters; the defaults of 0 and
        /// int.MaxValue request every match. The result is never null: an empty container comes
        /// back when nothing matches, and a filled one is ordered by key rather than by row order.
        /// </summary>
        public static PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer Select_By_Job_Index(Transaction transaction, decimal? Job_Index, int skip = 0, int take = int.MaxValue)
        {
            PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer result = new PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer();
            using (global::Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("Job_Index", Job_Index);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[PJM_MASTER__JOB_SETTINGS¦B¦Job_Index]"))
                {
                    // Read is skipped when there are no rows; the new container's dirty flag has
                    // never been set, so it reads as clean either way.
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Same flow as Select_By_Job_Index, filtering on the Job string through its own procedure.
        /// </summary>
        public static PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer Select_By_Job(Transaction transaction, string Job, int skip = 0, int take = int.MaxValue)
        {
            PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer result = new PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer();
            using (global::Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("Job", Job);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[PJM_MASTER__JOB_SETTINGS¦B¦Job]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// A nullable bool is passed as is; how a null Dual_Job is matched is up to the procedure.
        /// </summary>
        public static PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer Select_By_Dual_Job(Transaction transaction, bool? Dual_Job, int skip = 0, int take = int.MaxValue)
        {
            PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer result = new PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer();
            using (global::Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("Dual_Job", Dual_Job);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[PJM_MASTER__JOB_SETTINGS¦B¦Dual_Job]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Same container pattern, filtering on Status.
        /// </summary>
        public static PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer Select_By_Status(Transaction transaction, string Status, int skip = 0, int take = int.MaxValue)
        {
            PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer result = new PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer();
            using (global::Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("Status", Status);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[PJM_MASTER__JOB_SETTINGS¦B¦Status]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Same container pattern, filtering on Job_Name.
        /// </summary>
        public static PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer Select_By_Job_Name(Transaction transaction, string Job_Name, int skip = 0, int take = int.MaxValue)
        {
            PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer result = new PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer();
            using (global::Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("Job_Name", Job_Name);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[PJM_MASTER__JOB_SETTINGS¦B¦Job_Name]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Same container pattern, filtering on Description.
        /// </summary>
        public static PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer Select_By_Description(Transaction transaction, string Description, int skip = 0, int take = int.MaxValue)
        {
            PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer result = new PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer();
            using (global::Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("Description", Description);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[PJM_MASTER__JOB_SETTINGS¦B¦Description]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Same container pattern, filtering on the Use_PJ_Change_Management flag.
        /// </summary>
        public static PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer Select_By_Use_PJ_Change_Management(Transaction transaction, bool? Use_PJ_Change_Management, int skip = 0, int take = int.MaxValue)
        {
            PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer result = new PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer();
            using (global::Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("Use_PJ_Change_Management", Use_PJ_Change_Management);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[PJM_MASTER__JOB_SETTINGS¦B¦Use_PJ_Change_Management]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Two-column lookup: both Job_Index and Master_Job_Contact_List are sent to one procedure
        /// together with the paging parameters.
        /// </summary>
        public static PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer Select_By_Job_Index_Master_Job_Contact_List(Transaction transaction, decimal? Job_Index, string Master_Job_Contact_List, int skip = 0, int take = int.MaxValue)
        {
            PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer result = new PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer();
            using (global::Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("Job_Index", Job_Index);
                command.SetParameter("Master_Job_Contact_List", Master_Job_Contact_List);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[PJM_MASTER__JOB_SETTINGS¦B¦Job_Index¦Master_Job_Contact_List]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Two-column lookup on Job_Index and Master_Distribution_List, with the same paging
        /// parameters as the single-column methods.
        /// </summary>
        public static PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer Select_By_Job_Index_Master_Distribution_List(Transaction transaction, decimal? Job_Index, string Master_Distribution_List, int skip = 0, int take = int.MaxValue)
        {
            PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer result = new PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer();
            using (global::Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("Job_Index", Job_Index);
                command.SetParameter("Master_Distribution_List", Master_Distribution_List);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[PJM_MASTER__JOB_SETTINGS¦B¦Job_Index¦Master_Distribution_List]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Paging is fixed at skip 0 and take 1, so at most one row is requested; the method
        /// returns null when no row has this Row_ID.
        /// </summary>
        public static PJM_MASTER__JOB_SETTINGS SelectOne_By_Row_ID(Transaction transaction, string Row_ID)
        {
            using (global::Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("Row_ID", Row_ID);
                command.SetParameter("_Skip", 0);
                command.SetParameter("_Take", 1);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[PJM_MASTER__JOB_SETTINGS¦B¦Row_ID]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        PJM_MASTER__JOB_SETTINGS result = new PJM_MASTER__JOB_SETTINGS();
                        Read(reader, result);
                        return result;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Calls the same procedure as Select_By_Job_Index but returns a List, so row order and any
        /// repeated _Id values are kept. An empty list comes back when nothing matches.
        /// </summary>
        public static List<PJM_MASTER__JOB_SETTINGS> SelectList_By_Job_Index(Transaction transaction, decimal? Job_Index, int skip = 0, int take = int.MaxValue)
        {
            List<PJM_MASTER__JOB_SETTINGS> result = new List<PJM_MASTER__JOB_SETTINGS>();
            using (global::Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("Job_Index", Job_Index);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[PJM_MASTER__JOB_SETTINGS¦B¦Job_Index]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// List counterpart of Select_By_Job.
        /// </summary>
        public static List<PJM_MASTER__JOB_SETTINGS> SelectList_By_Job(Transaction transaction, string Job, int skip = 0, int take = int.MaxValue)
        {
            List<PJM_MASTER__JOB_SETTINGS> result = new List<PJM_MASTER__JOB_SETTINGS>();
            using (global::Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("Job", Job);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[PJM_MASTER__JOB_SETTINGS¦B¦Job]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// List counterpart of Select_By_Dual_Job.
        /// </summary>
        public static List<PJM_MASTER__JOB_SETTINGS> SelectList_By_Dual_Job(Transaction transaction, bool? Dual_Job, int skip = 0, int take = int.MaxValue)
        {
            List<PJM_MASTER__JOB_SETTINGS> result = new List<PJM_MASTER__JOB_SETTINGS>();
            using (global::Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("Dual_Job", Dual_Job);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[PJM_MASTER__JOB_SETTINGS¦B¦Dual_Job]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// List counterpart of Select_By_Status.
        /// </summary>
        public static List<PJM_MASTER__JOB_SETTINGS> SelectList_By_Status(Transaction transaction, string Status, int skip = 0, int take = int.MaxValue)
        {
            List<PJM_MASTER__JOB_SETTINGS> result = new List<PJM_MASTER__JOB_SETTINGS>();
            using (global::Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("Status", Status);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[PJM_MASTER__JOB_SETTINGS¦B¦Status]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// List counterpart of Select_By_Job_Name.
        /// </summary>
        public static List<PJM_MASTER__JOB_SETTINGS> SelectList_By_Job_Name(Transaction transaction, string Job_Name, int skip = 0, int take = int.MaxValue)
        {
            List<PJM_MASTER__JOB_SETTINGS> result = new List<PJM_MASTER__JOB_SETTINGS>();
            using (global::Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("Job_Name", Job_Name);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[PJM_MASTER__JOB_SETTINGS¦B¦Job_Name]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// List counterpart of Select_By_Description.
        /// </summary>
        public static List<PJM_MASTER__JOB_SETTINGS> SelectList_By_Description(Transaction transaction, string Description, int skip = 0, int take = int.MaxValue)
        {
            List<PJM_MASTER__JOB_SETTINGS> result = new List<PJM_MASTER__JOB_SETTINGS>();
            using (global::Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("Description", Description);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[PJM_MASTER__JOB_SETTINGS¦B¦Description]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// List counterpart of Select_By_Use_PJ_Change_Management.
        /// </summary>
        public static List<PJM_MASTER__JOB_SETTINGS> SelectList_By_Use_PJ_Change_Management(Transaction transaction, bool? Use_PJ_Change_Management, int skip = 0, int take = int.MaxValue)
        {
            List<PJM_MASTER__JOB_SETTINGS> result = new List<PJM_MASTER__JOB_SETTINGS>();
            using (global::Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("Use_PJ_Change_Management", Use_PJ_Change_Management);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[PJM_MASTER__JOB_SETTINGS¦B¦Use_PJ_Change_Management]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// List counterpart of the Job_Index plus Master_Job_Contact_List lookup.
        /// </summary>
        public static List<PJM_MASTER__JOB_SETTINGS> SelectList_By_Job_Index_Master_Job_Contact_List(Transaction transaction, decimal? Job_Index, string Master_Job_Contact_List, int skip = 0, int take = int.MaxValue)
        {
            List<PJM_MASTER__JOB_SETTINGS> result = new List<PJM_MASTER__JOB_SETTINGS>();
            using (global::Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("Job_Index", Job_Index);
                command.SetParameter("Master_Job_Contact_List", Master_Job_Contact_List);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[PJM_MASTER__JOB_SETTINGS¦B¦Job_Index¦Master_Job_Contact_List]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// List counterpart of the Job_Index plus Master_Distribution_List lookup.
        /// </summary>
        public static List<PJM_MASTER__JOB_SETTINGS> SelectList_By_Job_Index_Master_Distribution_List(Transaction transaction, decimal? Job_Index, string Master_Distribution_List, int skip = 0, int take = int.MaxValue)
        {
            List<PJM_MASTER__JOB_SETTINGS> result = new List<PJM_MASTER__JOB_SETTINGS>();
            using (global::Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("Job_Index", Job_Index);
                command.SetParameter("Master_Distribution_List", Master_Distribution_List);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[PJM_MASTER__JOB_SETTINGS¦B¦Job_Index¦Master_Distribution_List]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// A null whereTerms selects every row, and a null orderBy orders by _Id ascending without
        /// paging. In that case the default OrderByTerms is local, so the caller has no object from
        /// which to read TotalRowCount.
        /// </summary>
        public static PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, PJM_MASTER__JOB_SETTINGS.WhereTerms whereTerms, PJM_MASTER__JOB_SETTINGS.OrderByTerms orderBy)
        {
            PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer result = new PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer();
            using (global::Sage.SQL.Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new PJM_MASTER__JOB_SETTINGS.WhereTerms();
                }
                if (orderBy == null)
                {
                    orderBy = new PJM_MASTER__JOB_SETTINGS.OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }

                // Paging is on whenever Skip or Take differs from its default. For example, Skip
                // 20 and Take 10 make OrderByTerms emit OFFSET 20 ROWS FETCH NEXT 10 ROWS ONLY, so
                // a separate COUNT_BIG over the same filter is needed to report the unpaged total.
                bool needsTotalRowCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

                // The terms bind their parameters on this same command. Both the count and the id
                // select are formatted from these terms, and the command that runs them must carry
                // those parameters.
                whereTerms.BindParameters(command);
                string dateNowDeclaration = string.Empty;

                // The check covers nested groups as well. The declarations go at the very top of
                // the batch so that @Now and @NowDate exist before both the count and the id
                // select use them.
                if (whereTerms.NeedsDateNow())
                {
                    dateNowDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }

                string selectTotalRowCount = string.Empty;
                if (needsTotalRowCount)
                {
                    // The count uses the same WHERE text as the id select but no ORDER BY or
                    // OFFSET, so it gives the full number of matching rows.
                    selectTotalRowCount = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJM_MASTER__JOB_SETTINGS] {0};", whereTerms);
                }
                // The batch runs in this order: date declarations, the optional count, the ids of
                // the filtered and paged rows inserted into a table variable in ORDER BY order,
                // and finally a procedure that returns full rows for those ids. The reader
                // therefore sees the count result first, when present, then the rows.
                string query = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[PJM_MASTER__JOB_SETTINGS.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJM_MASTER__JOB_SETTINGS] {0} {1};
EXEC [dbo].[PJM_MASTER__JOB_SETTINGS¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateNowDeclaration, selectTotalRowCount);
                // The finished text is passed through the database's AdjustCollation before it is
                // executed.
                query = transaction.Connection.Database.AdjustCollation(query);

                using (var reader = command.ExecuteQuery(query))
                {
                    // With paging the first result set is the count. If it has no row,
                    // TotalRowCount keeps the value it already had, and NextResult then moves on
                    // to the rows.
                    if (needsTotalRowCount)
                    {
                        if (reader.HasRows && reader.Read())
                        {
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        }
                        if (reader.NextResult() && reader.HasRows)
                        {
                            Read(reader, result);
                        }
                    }
                    else
                    {
                        if (reader.HasRows)
                        {
                            Read(reader, result);
                        }
                        // Without paging every matching row was returned, so the total is the
                        // number of records loaded; seven rows give a TotalRowCount of 7.
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Same batch and count handling as Select_WithCriteriaOrderBy, but records are appended to
        /// a List in the order the reader yields them instead of being keyed by _Id.
        /// </summary>
        public static List<PJM_MASTER__JOB_SETTINGS> SelectList_WithCriteriaOrderBy(Transaction transaction, PJM_MASTER__JOB_SETTINGS.WhereTerms whereTerms, PJM_MASTER__JOB_SETTINGS.OrderByTerms orderBy)
        {
            List<PJM_MASTER__JOB_SETTINGS> result = new List<PJM_MASTER__JOB_SETTINGS>();
            using (global::Sage.SQL.Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new PJM_MASTER__JOB_SETTINGS.WhereTerms();
                }
                if (orderBy == null)
                {
                    orderBy = new PJM_MASTER__JOB_SETTINGS.OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }

                bool needsTotalRowCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

                whereTerms.BindParameters(command);
                string dateNowDeclaration = string.Empty;

                if (whereTerms.NeedsDateNow())
                {
                    dateNowDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }

                string selectTotalRowCount = string.Empty;
                if (needsTotalRowCount)
                {
                    selectTotalRowCount = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJM_MASTER__JOB_SETTINGS] {0};", whereTerms);
                }
                string query = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[PJM_MASTER__JOB_SETTINGS.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJM_MASTER__JOB_SETTINGS] {0} {1};
EXEC [dbo].[PJM_MASTER__JOB_SETTINGS¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateNowDeclaration, selectTotalRowCount);
                query = transaction.Connection.Database.AdjustCollation(query);

                using (var reader = command.ExecuteQuery(query))
                {
                    if (needsTotalRowCount)
                    {
                        if (reader.HasRows && reader.Read())
                        {
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        }
                        if (reader.NextResult() && reader.HasRows)
                        {
                            Read(reader, result);
                        }
                    }
                    else
                    {
                        if (reader.HasRows)
                        {
                            Read(reader, result);
                        }
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The default ordering is created here, rather than left for the inner call, so that the
        /// same OrderByTerms instance receives the TotalRowCount the inner call writes and it can
        /// be copied out below. Its default constructor gives Skip 0 and Take int.MaxValue, so no
        /// paging is applied.
        /// </summary>
        public static PJM_MASTER__JOB_SETTINGS.EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, PJM_MASTER__JOB_SETTINGS.WhereTerms whereTerms, PJM_MASTER__JOB_SETTINGS.OrderByTerms orderBy)
        {
            if (orderBy == null)
            {
                orderBy = new PJM_MASTER__JOB_SETTINGS.OrderByTerms();
                orderBy.Add(PJM_MASTER__JOB_SETTINGS.SQLColumns._Id, OrderByDirection.Ascending);
            }

            // The EnhancedList wraps the returned List instance itself, since that constructor
            // assigns it without copying, and takes over the total the inner call stored.
            return new PJM_MASTER__JOB_SETTINGS.EnhancedList(
                SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)
            )
            {
                TotalRowCount = orderBy.TotalRowCount
            };
        }

        /// <summary>
        /// The regex splits criteria into words and keeps double-quoted phrases whole. For example,
        /// main "north yard" 12 yields main, north yard and 12, and an empty pair of quotes yields
        /// an empty match that the filters below drop. Regex.Matches throws ArgumentNullException
        /// when criteria is null.
        /// </summary>
        public static PJM_MASTER__JOB_SETTINGS.EnhancedList GridSearch(Transaction transaction, PJM_MASTER__JOB_SETTINGS.WhereTerms whereTerms, PJM_MASTER__JOB_SETTINGS.OrderByTerms orderBy, List<PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns> searchColumns, string criteria)
        {
            var rgx = new System.Text.RegularExpressions.Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"");
            List<string> matches
                    = rgx.Matches(criteria).Cast<System.Text.RegularExpressions.Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();
            PJM_MASTER__JOB_SETTINGS.WhereTerms orTerms
                    = new PJM_MASTER__JOB_SETTINGS.WhereTerms(DyadicOperator.Or);
            foreach (PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns column in searchColumns)
            {
                PJM_MASTER__JOB_SETTINGS.WhereTerms searchTerms
                        = new PJM_MASTER__JOB_SETTINGS.WhereTerms(DyadicOperator.And);
                // If criteria holds no usable words, each per-column group stays empty and the
                // search is left out below.
                foreach (string match in matches.Where(x => !string.IsNullOrEmpty(x)))
                {
                    // Every word must appear in this one column (an AND group). The column groups
                    // are joined with OR, so a row matches when any single search column contains
                    // all of the words. With the columns Job and Job_Name, the condition is (Job
                    // contains every word) OR (Job_Name contains every word).
                    searchTerms.Add(column, ComparisonOperator.Contains, match);
                }
                orTerms.Add(searchTerms);
            }

            PJM_MASTER__JOB_SETTINGS.WhereTerms newWhereTerms
                    = new PJM_MASTER__JOB_SETTINGS.WhereTerms(DyadicOperator.And);

            // Caller filters are combined with AND in front of the search group, and only when at
            // least one term exists, direct or in a nested group.
            if (whereTerms != null && whereTerms.ToString().Length > 0)
            {
                newWhereTerms.Add(whereTerms);
            }

            // The OR group is added only if there is at least one column and one non-empty word.
            // Otherwise the search narrows nothing, and the result depends only on the caller's
            // filter, or on no filter at all.
            if (searchColumns.Count > 0 && matches.Any(x => !string.IsNullOrEmpty(x)))
            {
                newWhereTerms.Add(orTerms);
            }

            // The caller's orderBy is passed through, possibly null. When it is not null it
            // carries the caller's paging and receives TotalRowCount.
            return PJM_MASTER__JOB_SETTINGS.SelectEnhancedList_WithCriteriaOrderBy(transaction, newWhereTerms, orderBy);
        }

        /// <summary>
        /// Looks up the _Id for a Row_ID with a direct query rather than a procedure. The scalar is
        /// unboxed straight to Guid, so anything other than a boxed Guid makes the cast throw.
        /// </summary>
        public static System.Guid Get_Id(Transaction transaction, string rowId)
        {
            using (global::Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("Row_ID", rowId);
                var query = "SELECT [_Id] FROM [dbo].[PJM_MASTER__JOB_SETTINGS] WHERE [Row_ID] = @Row_ID;";
                return (System.Guid)command.ExecuteScalar(query);
            }
        }

        /// <summary>
        /// A null whereTerms counts the whole table. COUNT_BIG returns bigint, which matches the
        /// cast to long.
        /// </summary>
        public static long SelectCount_WithCriteria(Transaction transaction, PJM_MASTER__JOB_SETTINGS.WhereTerms whereTerms)
        {
            using (global::Sage.SQL.Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new PJM_MASTER__JOB_SETTINGS.WhereTerms();
                }

                whereTerms.BindParameters(command);
                string query = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJM_MASTER__JOB_SETTINGS] {0};", whereTerms);
                if (whereTerms.NeedsDateNow())
                {
                    // Here the declarations are prepended to the finished text instead of being
                    // formatted into a placeholder, so they still come first in the batch.
                    query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
                }
                query = transaction.Connection.Database.AdjustCollation(query);
                return (long)command.ExecuteScalar(query);
            }
        }

        /// <summary>
        /// EXISTS stops at the first matching row, and the batch returns the bit 1 or 0, which is
        /// unboxed to bool. A null whereTerms asks whether the table has any row at all.
        /// </summary>
        public static bool RowExists_WithCriteria(Transaction transaction, PJM_MASTER__JOB_SETTINGS.WhereTerms whereTerms)
        {
            using (global::Sage.SQL.Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new PJM_MASTER__JOB_SETTINGS.WhereTerms();
                }

                whereTerms.BindParameters(command);
                string query = string.Format(@"IF (EXISTS(SELECT * FROM [dbo].[PJM_MASTER__JOB_SETTINGS] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
                if (whereTerms.NeedsDateNow())
                {
                    query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
                }
                query = transaction.Connection.Database.AdjustCollation(query);
                return (bool)command.ExecuteScalar(query);
            }
        }
    }
}

#pragma warning restore CS0618
