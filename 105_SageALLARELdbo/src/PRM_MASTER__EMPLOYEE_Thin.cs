/*
 * Maps rows of the dbo.PRM_MASTER__EMPLOYEE_Thin table to objects through the Sage.SQL command
 * layer. Its string properties are length-checked, its date properties are nullable, and alias
 * properties give the JSON-facing names. The static select methods create a command on the
 * caller's Transaction, bind parameters, and run either a named stored procedure or SQL text built
 * from WhereTerms and OrderByTerms. They pass the reader to the Read overloads, which fill a List,
 * a PrimaryKeyContainer or one object and enroll each record in the reader's transaction. Criteria
 * queries write the total matching row count back into the caller's OrderByTerms. The column names
 * used by the nested enums, ColumnInformation, SQLColumnNames and Read must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Sage.SQL;
using Sage.PersistentStorage.Interfaces;
using Newtonsoft.Json;
namespace Sage.ALLAREL.dbo
{
    /// <summary>
    /// One instance holds one row. Every setter stamps base._Modified with the current UTC time,
    /// even when the new value equals the old one. A setter that throws leaves both the field and
    /// the stamp unchanged, because the check runs before either assignment.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
    public class PRM_MASTER__EMPLOYEE_Thin: GuidRecord, IPOCOCommon
    {
        #region Refactored Properties and Variables - Legacy Property names
        private string _Employee;
        /// <summary>
        /// Accepts null or a string of at most 15 characters. Exactly 15 is stored, and 16 throws
        /// ArgumentOutOfRangeException. There is no alias for this column, so JSON serializes it
        /// under its own name, Employee.
        /// </summary>
        public string Employee
        {    
            get { return _Employee; }
            set {
                  if(value!=null && value.Length>15){throw new ArgumentOutOfRangeException("Employee", "Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin.Employee.Length cannot be greater than 15.");}
                    _Employee = value; base._Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// Backs Employee_Name, which allows null or up to 40 characters. The property is marked
        /// JsonIgnore, so JSON reads and writes this value only through the EmployeeName alias
        /// below.
        /// </summary>
        private string _Employee_Name;
        /// <summary>
        /// Name
        /// </summary>
        [JsonIgnore]
        public string Employee_Name
        {    
            get { return _Employee_Name; }
            set {
                  if(value!=null && value.Length>40){throw new ArgumentOutOfRangeException("Employee_Name", "Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin.Employee_Name.Length cannot be greater than 40.");}
                    _Employee_Name = value; base._Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// Name
        /// </summary>
        public string EmployeeName
        {
            // Both accessors go through Employee_Name rather than the field, so the 40-character
            // check and the _Modified stamp apply to JSON and mobile callers as well.
            // GetSQLColumnNameFromMobilePropertyName maps the name EmployeeName back to the
            // Employee_Name column.
            get { return Employee_Name; }
            set { Employee_Name = value; }
        }

        private string _Pay_ID;
        /// <summary>
        /// Hidden from JSON. PayID below is the serialized form, and
        /// GetSQLColumnNameFromMobilePropertyName maps PayID back to this column name.
        /// </summary>
        [JsonIgnore]
        public string Pay_ID
        {    
            get { return _Pay_ID; }
            set {
                  // Rejects values longer than 15 characters, the same length ColumnInformation
                  // gives the Pay_ID column. Null passes the check.
                  if(value!=null && value.Length>15){throw new ArgumentOutOfRangeException("Pay_ID", "Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin.Pay_ID.Length cannot be greater than 15.");}
                    _Pay_ID = value; base._Modified = DateTime.UtcNow; }
        }

        public string PayID
        {
            // A pass-through alias: assigning PayID runs the Pay_ID setter, including its length
            // check and modification stamp.
            get { return Pay_ID; }
            set { Pay_ID = value; }
        }

        private string _Job;
        /// <summary>
        /// Not hidden from JSON and has no alias, so it serializes as Job. The limit is 15
        /// characters, and null is allowed.
        /// </summary>
        public string Job
        {    
            get { return _Job; }
            set {
                  if(value!=null && value.Length>15){throw new ArgumentOutOfRangeException("Job", "Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin.Job.Length cannot be greater than 15.");}
                    _Job = value; base._Modified = DateTime.UtcNow; }
        }

        private string _JC_Cost_Code;
        /// <summary>
        /// Hidden from JSON in favour of JCCostCode. This column's limit is 17 characters rather
        /// than the 15 used by the other code columns.
        /// </summary>
        [JsonIgnore]
        public string JC_Cost_Code
        {    
            get { return _JC_Cost_Code; }
            set {
                  // A value of 18 or more characters throws here, before the field or _Modified
                  // changes.
                  if(value!=null && value.Length>17){throw new ArgumentOutOfRangeException("JC_Cost_Code", "Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin.JC_Cost_Code.Length cannot be greater than 17.");}
                    _JC_Cost_Code = value; base._Modified = DateTime.UtcNow; }
        }

        public string JCCostCode
        {
            // Delegates to JC_Cost_Code so the 17-character limit holds for JSON input under the
            // JCCostCode name as well.
            get { return JC_Cost_Code; }
            set { JC_Cost_Code = value; }
        }

        /// <summary>
        /// Date columns have no validation. Any DateTime or null is accepted, and the setter only
        /// stores the value and stamps _Modified.
        /// </summary>
        private DateTime?  _Hire_Date;
        /// <summary>
        /// Date/Time
        /// </summary>
        [JsonIgnore]
        public DateTime?  Hire_Date
        {    
            get { return _Hire_Date; }
            // Null clears the date. Read assigns null here whenever the database value is DBNull,
            // so a null date always round-trips as null and never as a default DateTime.
            set { _Hire_Date = value; base._Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// Date/Time
        /// </summary>
        public DateTime?  HireDate
        {
            // Alias that JSON serializes, because Hire_Date is JsonIgnore.
            // GetSQLColumnNameFromMobilePropertyName maps HireDate back to Hire_Date.
            get { return Hire_Date; }
            set { Hire_Date = value; }
        }

        private DateTime?  _Rehire_Date;
        /// <summary>
        /// Date/Time
        /// </summary>
        [JsonIgnore]
        public DateTime?  Rehire_Date
        {    
            get { return _Rehire_Date; }
            // Works the same as Hire_Date: no range check, null allowed, and the modification time
            // is stamped on every assignment.
            set { _Rehire_Date = value; base._Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// Date/Time
        /// </summary>
        public DateTime?  RehireDate
        {
            // JSON-facing alias for Rehire_Date, routed through that property so the stamp is
            // applied.
            get { return Rehire_Date; }
            set { Rehire_Date = value; }
        }

        private DateTime?  _Termination_Date;
        /// <summary>
        /// Date/Time
        /// </summary>
        [JsonIgnore]
        public DateTime?  Termination_Date
        {    
            get { return _Termination_Date; }
            // Stores the nullable date unchanged and stamps _Modified. Nothing compares it with
            // Hire_Date or Rehire_Date.
            set { _Termination_Date = value; base._Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// Date/Time
        /// </summary>
        public DateTime?  TerminationDate
        {
            // JSON-facing alias for Termination_Date, mapped back by
            // GetSQLColumnNameFromMobilePropertyName.
            get { return Termination_Date; }
            set { Termination_Date = value; }
        }

        /// <summary>
        /// Backs Row_ID, limited to 41 characters. Row_ID is the key used by SelectOne_By_Row_ID
        /// and Get_Id, and it serializes under its own name.
        /// </summary>
        private string _Row_ID;
        /// <summary>
        /// Row ID (Internal)
        /// </summary>
        public string Row_ID
        {    
            get { return _Row_ID; }
            set {
                  if(value!=null && value.Length>41){throw new ArgumentOutOfRangeException("Row_ID", "Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin.Row_ID.Length cannot be greater than 41.");}
                    _Row_ID = value; base._Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// Backs Row_Version, limited to 25 characters. Row_Version is a string column read from
        /// the table, separate from the binary _RowVersion that Read stores on the base record.
        /// </summary>
        private string _Row_Version;
        /// <summary>
        /// Row Version
        /// </summary>
        public string Row_Version
        {    
            get { return _Row_Version; }
            set {
                  if(value!=null && value.Length>25){throw new ArgumentOutOfRangeException("Row_Version", "Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin.Row_Version.Length cannot be greater than 25.");}
                    _Row_Version = value; base._Modified = DateTime.UtcNow; }
        }

        #endregion

        #region Selects

        /// <summary>
        /// Select All Rows As A PrimaryKeyContainer
        /// </summary>
        /// <param name="transaction">Current Transaction</param>
        /// <param name="skip">Number of results to skip</param>
        /// <param name="take">Number of results to take</param>
        /// <returns>Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin.PrimaryKeyContainer</returns>
        public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take=int.MaxValue)
        {
            // Loads every row, or one page of rows, keyed by primary key. The container orders
            // entries by its key comparer, not by the order the procedure returns them.
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                // _Skip and _Take go to the stored procedure as given. The defaults 0 and
                // int.MaxValue ask for all rows; skip 50 with take 25 asks for rows 51 to 75.
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PRM_MASTER__EMPLOYEE_Thin¦S]", null))
                {
                    // When HasRows is false, Read is never called, and the caller gets an empty
                    // container instead of an error.
                    if (reader.HasRows)
                    {
                        PRM_MASTER__EMPLOYEE_Thin.Read(reader, result);
                    }
                }
            }
            // Read already clears the container flag after filling it. This line resets it again
            // on the returned container, so a fresh load starts out clean for that flag.
            result._Dirty = false;
            return result;
        }

        /// <summary>
        /// Select All Rows As A List
        /// </summary>
        /// <param name="transaction">Current Transaction</param>
        /// <param name="skip">Number of results to skip</param>
        /// <param name="take">Number of results to take</param>
        /// <returns>List of Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin</returns>
        public static List<PRM_MASTER__EMPLOYEE_Thin> SelectList(Transaction transaction, int skip = 0, int take=int.MaxValue)
        {
            // Same procedure and paging as Select, but the rows keep the order the reader returns
            // them in. Rows with duplicate _Id values are both kept, where the container would
            // reject the second.
            List<PRM_MASTER__EMPLOYEE_Thin> result = new List<PRM_MASTER__EMPLOYEE_Thin>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PRM_MASTER__EMPLOYEE_Thin¦S]", null))
                {
                    if (reader.HasRows)
                    {
                        // The List overload of Read calls reader.Read itself for each row, so no
                        // row may be consumed before this call.
                        PRM_MASTER__EMPLOYEE_Thin.Read(reader, result);
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Select One Row By Unique Identifier
        /// </summary>
        /// <param name="transaction">Current Transaction</param>
        /// <param name="id">Unique Identifier</param>
        /// <returns>Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin</returns>
        public static PRM_MASTER__EMPLOYEE_Thin SelectOne_By_Id(Transaction transaction, System.Guid id)
        {
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Id", id);
                // Calls the procedure that looks up a row by its _Id GUID, with no skip or take
                // parameters.
                using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PRM_MASTER__EMPLOYEE_Thin¦B¦_Id]", null))
                {
                    // Only the first row is read. The reader is advanced here, before Read,
                    // because the single-item Read expects the reader to be positioned on a row
                    // already.
                    if (reader.HasRows && reader.Read())
                    {
                        // A fresh instance is populated through the property setters. A database
                        // string longer than a setter's limit would therefore throw
                        // ArgumentOutOfRangeException here.
                        PRM_MASTER__EMPLOYEE_Thin result = new PRM_MASTER__EMPLOYEE_Thin();
                        PRM_MASTER__EMPLOYEE_Thin.Read(reader, result);
                        return result;
                    }
                }
            }
            // Null means no row matched the id. Callers must check for null before using the
            // result.
            return null;
        }

        /// <summary>
        /// Select Multiple Rows By Employee, Ordered By _Id
        /// </summary>
        /// <param name="transaction">Current Transaction</param>
        /// <param name="Employee"></param>
        /// <param name="skip">Number of results to skip</param>
        /// <param name="take">Number of results to take</param>
        /// <returns>Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin.PrimaryKeyContainer</returns>
        public static PrimaryKeyContainer Select_By_Employee(Transaction transaction, string Employee, int skip = 0, int take=int.MaxValue)
        {
            // Filters by Employee through its own procedure, keyed by primary key in the returned
            // container. The caller's value, including null, is passed to the procedure as given.
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                // The parameter names Employee, _Skip and _Take must match the names the stored
                // procedure declares.
                command.SetParameter("Employee", Employee);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PRM_MASTER__EMPLOYEE_Thin¦B¦Employee]", null))
                {
                    if (reader.HasRows)
                    {
                        // A duplicate _Id in the results would make the container's Add throw,
                        // because SortedDictionary rejects duplicate keys.
                        PRM_MASTER__EMPLOYEE_Thin.Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Select Multiple Rows By Employee_Name, Ordered By _Id
        /// </summary>
        /// <param name="transaction">Current Transaction</param>
        /// <param name="Employee_Name"></param>
        /// <param name="skip">Number of results to skip</param>
        /// <param name="take">Number of results to take</param>
        /// <returns>Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin.PrimaryKeyContainer</returns>
        public static PrimaryKeyContainer Select_By_Employee_Name(Transaction transaction, string Employee_Name, int skip = 0, int take=int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                // Same pattern as Select_By_Employee. Only the parameter name and the procedure
                // suffix change to Employee_Name.
                command.SetParameter("Employee_Name", Employee_Name);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PRM_MASTER__EMPLOYEE_Thin¦B¦Employee_Name]", null))
                {
                    if (reader.HasRows)
                    {
                        PRM_MASTER__EMPLOYEE_Thin.Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Select Multiple Rows By Pay_ID, Ordered By _Id
        /// </summary>
        /// <param name="transaction">Current Transaction</param>
        /// <param name="Pay_ID"></param>
        /// <param name="skip">Number of results to skip</param>
        /// <param name="take">Number of results to take</param>
        /// <returns>Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin.PrimaryKeyContainer</returns>
        public static PrimaryKeyContainer Select_By_Pay_ID(Transaction transaction, string Pay_ID, int skip = 0, int take=int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                // Binds the Pay_ID filter value for the Pay_ID lookup procedure. Skip and take
                // page the matches the same way as in Select.
                command.SetParameter("Pay_ID", Pay_ID);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PRM_MASTER__EMPLOYEE_Thin¦B¦Pay_ID]", null))
                {
                    if (reader.HasRows)
                    {
                        PRM_MASTER__EMPLOYEE_Thin.Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Select Multiple Rows By Job, Ordered By _Id
        /// </summary>
        /// <param name="transaction">Current Transaction</param>
        /// <param name="Job"></param>
        /// <param name="skip">Number of results to skip</param>
        /// <param name="take">Number of results to take</param>
        /// <returns>Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin.PrimaryKeyContainer</returns>
        public static PrimaryKeyContainer Select_By_Job(Transaction transaction, string Job, int skip = 0, int take=int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                // Binds the Job filter value. Each Select_By_ method differs only in this
                // parameter and the matching procedure name.
                command.SetParameter("Job", Job);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PRM_MASTER__EMPLOYEE_Thin¦B¦Job]", null))
                {
                    if (reader.HasRows)
                    {
                        PRM_MASTER__EMPLOYEE_Thin.Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Select Multiple Rows By JC_Cost_Code, Ordered By _Id
        /// </summary>
        /// <param name="transaction">Current Transaction</param>
        /// <param name="JC_Cost_Code"></param>
        /// <param name="skip">Number of results to skip</param>
        /// <param name="take">Number of results to take</param>
        /// <returns>Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin.PrimaryKeyContainer</returns>
        public static PrimaryKeyContainer Select_By_JC_Cost_Code(Transaction transaction, string JC_Cost_Code, int skip = 0, int take=int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                // Binds the JC_Cost_Code filter value for its procedure. Page size and offset come
                // from skip and take.
                command.SetParameter("JC_Cost_Code", JC_Cost_Code);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PRM_MASTER__EMPLOYEE_Thin¦B¦JC_Cost_Code]", null))
                {
                    if (reader.HasRows)
                    {
                        PRM_MASTER__EMPLOYEE_Thin.Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Select Multiple Rows By Hire_Date, Ordered By _Id
        /// </summary>
        /// <param name="transaction">Current Transaction</param>
        /// <param name="Hire_Date"></param>
        /// <param name="skip">Number of results to skip</param>
        /// <param name="take">Number of results to take</param>
        /// <returns>Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin.PrimaryKeyContainer</returns>
        public static PrimaryKeyContainer Select_By_Hire_Date(Transaction transaction, DateTime?  Hire_Date, int skip = 0, int take=int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                // Date filters are passed as DateTime? values. A null Hire_Date is sent to the
                // procedure as a null parameter.
                command.SetParameter("Hire_Date", Hire_Date);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PRM_MASTER__EMPLOYEE_Thin¦B¦Hire_Date]", null))
                {
                    if (reader.HasRows)
                    {
                        PRM_MASTER__EMPLOYEE_Thin.Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Select Multiple Rows By Rehire_Date, Ordered By _Id
        /// </summary>
        /// <param name="transaction">Current Transaction</param>
        /// <param name="Rehire_Date"></param>
        /// <param name="skip">Number of results to skip</param>
        /// <param name="take">Number of results to take</param>
        /// <returns>Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin.PrimaryKeyContainer</returns>
        public static PrimaryKeyContainer Select_By_Rehire_Date(Transaction transaction, DateTime?  Rehire_Date, int skip = 0, int take=int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                // Binds the nullable Rehire_Date filter. Paging and reading are the same as in the
                // other Select_By_ methods.
                command.SetParameter("Rehire_Date", Rehire_Date);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PRM_MASTER__EMPLOYEE_Thin¦B¦Rehire_Date]", null))
                {
                    if (reader.HasRows)
                    {
                        PRM_MASTER__EMPLOYEE_Thin.Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Select Multiple Rows By Termination_Date, Ordered By _Id
        /// </summary>
        /// <param name="transaction">Current Transaction</param>
        /// <param name="Termination_Date"></param>
        /// <param name="skip">Number of results to skip</param>
        /// <param name="take">Number of results to take</param>
        /// <returns>Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin.PrimaryKeyContainer</returns>
        public static PrimaryKeyContainer Select_By_Termination_Date(Transaction transaction, DateTime?  Termination_Date, int skip = 0, int take=int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                // Binds the nullable Termination_Date filter for its lookup procedure.
                command.SetParameter("Termination_Date", Termination_Date);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PRM_MASTER__EMPLOYEE_Thin¦B¦Termination_Date]", null))
                {
                    if (reader.HasRows)
                    {
                        PRM_MASTER__EMPLOYEE_Thin.Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Select One Row By Row_ID
        /// </summary>
        /// <param name="transaction">Current Transaction</param>
        /// <param name="Row_ID"></param>
        /// <returns>Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin</returns>
        public static PRM_MASTER__EMPLOYEE_Thin SelectOne_By_Row_ID(Transaction transaction, string Row_ID)
        {
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Row_ID", Row_ID);
                // Skip 0 and take 1 are fixed here, so the procedure is asked for at most one row
                // even if several share the same Row_ID.
                command.SetParameter("_Skip", 0);
                command.SetParameter("_Take", 1);
                using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PRM_MASTER__EMPLOYEE_Thin¦B¦Row_ID]", null))
                {
                    // Advances to the first row before Read, as in SelectOne_By_Id. With no match
                    // the method falls through to return null.
                    if (reader.HasRows && reader.Read())
                    {
                        PRM_MASTER__EMPLOYEE_Thin result = new PRM_MASTER__EMPLOYEE_Thin();
                        PRM_MASTER__EMPLOYEE_Thin.Read(reader, result);
                        return result;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Select Multiple Rows By Employee, Ordered By _Id
        /// </summary>
        /// <param name="transaction">Current Transaction</param>
        /// <param name="Employee"></param>
        /// <param name="skip">Number of results to skip</param>
        /// <param name="take">Number of results to take</param>
        /// <returns>List of Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin</returns>
        public static List<PRM_MASTER__EMPLOYEE_Thin> SelectList_By_Employee(Transaction transaction, string Employee, int skip = 0, int take=int.MaxValue)
        {
            // List form of Select_By_Employee. It runs the same procedure but keeps the reader's
            // row order and does not key by _Id.
            List<PRM_MASTER__EMPLOYEE_Thin> result = new List<PRM_MASTER__EMPLOYEE_Thin>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Employee", Employee);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PRM_MASTER__EMPLOYEE_Thin¦B¦Employee]", null))
                {
                    if (reader.HasRows)
                    {
                        // Each row is appended in the order the procedure returns it, so the
                        // result can be handed straight to an ordered display.
                        PRM_MASTER__EMPLOYEE_Thin.Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Select Multiple Rows By Employee_Name, Ordered By _Id
        /// </summary>
        /// <param name="transaction">Current Transaction</param>
        /// <param name="Employee_Name"></param>
        /// <param name="skip">Number of results to skip</param>
        /// <param name="take">Number of results to take</param>
        /// <returns>List of Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin</returns>
        public static List<PRM_MASTER__EMPLOYEE_Thin> SelectList_By_Employee_Name(Transaction transaction, string Employee_Name, int skip = 0, int take=int.MaxValue)
        {
            List<PRM_MASTER__EMPLOYEE_Thin> result = new List<PRM_MASTER__EMPLOYEE_Thin>();
            using (Command command = transaction.CreateCommand())
            {
                // List form of Select_By_Employee_Name. It uses the same procedure and parameters.
                command.SetParameter("Employee_Name", Employee_Name);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PRM_MASTER__EMPLOYEE_Thin¦B¦Employee_Name]", null))
                {
                    if (reader.HasRows)
                    {
                        PRM_MASTER__EMPLOYEE_Thin.Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Select Multiple Rows By Pay_ID, Ordered By _Id
        /// </summary>
        /// <param name="transaction">Current Transaction</param>
        /// <param name="Pay_ID"></param>
        /// <param name="skip">Number of results to skip</param>
        /// <param name="take">Number of results to take</param>
        /// <returns>List of Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin</returns>
        public static List<PRM_MASTER__EMPLOYEE_Thin> SelectList_By_Pay_ID(Transaction transaction, string Pay_ID, int skip = 0, int take=int.MaxValue)
        {
            List<PRM_MASTER__EMPLOYEE_Thin> result = new List<PRM_MASTER__EMPLOYEE_Thin>();
            using (Command command = transaction.CreateCommand())
            {
                // List form of Select_By_Pay_ID. It returns rows in reader order.
                command.SetParameter("Pay_ID", Pay_ID);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PRM_MASTER__EMPLOYEE_Thin¦B¦Pay_ID]", null))
                {
                    if (reader.HasRows)
                    {
                        PRM_MASTER__EMPLOYEE_Thin.Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Select Multiple Rows By Job, Ordered By _Id
        /// </summary>
        /// <param name="transaction">Current Transaction</param>
        /// <param name="Job"></param>
        /// <param name="skip">Number of results to skip</param>
        /// <param name="take">Number of results to take</param>
        /// <returns>List of Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin</returns>
        public static List<PRM_MASTER__EMPLOYEE_Thin> SelectList_By_Job(Transaction transaction, string Job, int skip = 0, int take=int.MaxValue)
        {
            List<PRM_MASTER__EMPLOYEE_Thin> result = new List<PRM_MASTER__EMPLOYEE_Thin>();
            using (Command command = transaction.CreateCommand())
            {
                // List form of Select_By_Job.
                command.SetParameter("Job", Job);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PRM_MASTER__EMPLOYEE_Thin¦B¦Job]", null))
                {
                    if (reader.HasRows)
                    {
                        PRM_MASTER__EMPLOYEE_Thin.Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Select Multiple Rows By JC_Cost_Code, Ordered By _Id
        /// </summary>
        /// <param name="transaction">Current Transaction</param>
        /// <param name="JC_Cost_Code"></param>
        /// <param name="skip">Number of results to skip</param>
        /// <param name="take">Number of results to take</param>
        /// <returns>List of Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin</returns>
        public static List<PRM_MASTER__EMPLOYEE_Thin> SelectList_By_JC_Cost_Code(Transaction transaction, string JC_Cost_Code, int skip = 0, int take=int.MaxValue)
        {
            List<PRM_MASTER__EMPLOYEE_Thin> result = new List<PRM_MASTER__EMPLOYEE_Thin>();
            using (Command command = transaction.CreateCommand())
            {
                // List form of Select_By_JC_Cost_Code.
                command.SetParameter("JC_Cost_Code", JC_Cost_Code);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PRM_MASTER__EMPLOYEE_Thin¦B¦JC_Cost_Code]", null))
                {
                    if (reader.HasRows)
                    {
                        PRM_MASTER__EMPLOYEE_Thin.Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Select Multiple Rows By Hire_Date, Ordered By _Id
        /// </summary>
        /// <param name="transaction">Current Transaction</param>
        /// <param name="Hire_Date"></param>
        /// <param name="skip">Number of results to skip</param>
        /// <param name="take">Number of results to take</param>
        /// <returns>List of Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin</returns>
        public static List<PRM_MASTER__EMPLOYEE_Thin> SelectList_By_Hire_Date(Transaction transaction, DateTime?  Hire_Date, int skip = 0, int take=int.MaxValue)
        {
            List<PRM_MASTER__EMPLOYEE_Thin> result = new List<PRM_MASTER__EMPLOYEE_Thin>();
            using (Command command = transaction.CreateCommand())
            {
                // List form of Select_By_Hire_Date. A null filter value is passed through
                // unchanged.
                command.SetParameter("Hire_Date", Hire_Date);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PRM_MASTER__EMPLOYEE_Thin¦B¦Hire_Date]", null))
                {
                    if (reader.HasRows)
                    {
                        PRM_MASTER__EMPLOYEE_Thin.Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Select Multiple Rows By Rehire_Date, Ordered By _Id
        /// </summary>
        /// <param name="transaction">Current Transaction</param>
        /// <param name="Rehire_Date"></param>
        /// <param name="skip">Number of results to skip</param>
        /// <param name="take">Number of results to take</param>
        /// <returns>List of Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin</returns>
        public static List<PRM_MASTER__EMPLOYEE_Thin> SelectList_By_Rehire_Date(Transaction transaction, DateTime?  Rehire_Date, int skip = 0, int take=int.MaxValue)
        {
            List<PRM_MASTER__EMPLOYEE_Thin> result = new List<PRM_MASTER__EMPLOYEE_Thin>();
            using (Command command = transaction.CreateCommand())
            {
                // List form of Select_By_Rehire_Date.
                command.SetParameter("Rehire_Date", Rehire_Date);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PRM_MASTER__EMPLOYEE_Thin¦B¦Rehire_Date]", null))
                {
                    if (reader.HasRows)
                    {
                        PRM_MASTER__EMPLOYEE_Thin.Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Select Multiple Rows By Termination_Date, Ordered By _Id
        /// </summary>
        /// <param name="transaction">Current Transaction</param>
        /// <param name="Termination_Date"></param>
        /// <param name="skip">Number of results to skip</param>
        /// <param name="take">Number of results to take</param>
        /// <returns>List of Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin</returns>
        public static List<PRM_MASTER__EMPLOYEE_Thin> SelectList_By_Termination_Date(Transaction transaction, DateTime?  Termination_Date, int skip = 0, int take=int.MaxValue)
        {
            List<PRM_MASTER__EMPLOYEE_Thin> result = new List<PRM_MASTER__EMPLOYEE_Thin>();
            using (Command command = transaction.CreateCommand())
            {
                // List form of Select_By_Termination_Date.
                command.SetParameter("Termination_Date", Termination_Date);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[PRM_MASTER__EMPLOYEE_Thin¦B¦Termination_Date]", null))
                {
                    if (reader.HasRows)
                    {
                        PRM_MASTER__EMPLOYEE_Thin.Read(reader, result);
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Select Multiple Rows by SQL based where criteria and orderBy as a PrimaryKeyContainer; 
        /// </summary>
        /// <param name="transaction">Current transaction</param>
        /// <param name="whereTerms">SQL based where terms</param>
        /// <param name="orderBy">SQL based ORDERBY command with optional paging extensions (see PRM_MASTER__EMPLOYEE_Thin.OrderByTerms for more details)</param>
        /// <remarks>Note: If supplied, orderBy should be used instead of whereTerms.OrderBy.</remarks>
        /// <returns>Matching row records as a PrimaryKeyContainer or an empty PrimaryKeyContainer if none are found.</returns>
        public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            // Builds one SQL batch from the terms: optional date declarations, an optional count,
            // ids inserted into a table variable in filter and order-by order, then the id-batch
            // procedure. Afterwards the total matching row count is written into
            // orderBy.TotalRowCount.
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                // A null whereTerms becomes an empty one, whose ToString is an empty string, so
                // the query has no WHERE clause and matches every row.
                if (whereTerms == null)
                    whereTerms = new WhereTerms();

                // Without an order-by there is no OFFSET clause to page with, so a null orderBy is
                // replaced by ascending _Id. That replacement is local, so a caller that passed
                // null cannot read the total count afterwards.
                if (orderBy == null)
                {
                    orderBy = new OrderByTerms();
                    orderBy.Add("_Id");
                }

                // Paging is on when either value differs from its default. For example, Skip 20
                // with Take 10 gives true, while Skip 0 with Take int.MaxValue gives false.
                bool paging = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

                // Values are bound on this command before the text is built. The clause text from
                // whereTerms.ToString only refers to parameters, so both must come from the same
                // WhereTerms instance.
                whereTerms.BindParameters(command);

                string setDateNow = string.Empty;
                // Terms that need the current time expect @Now and @NowDate to exist. This
                // declaration is placed first in the batch so every later statement can use them.
                if (whereTerms.NeedsDateNow())
                {
                    setDateNow = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }

                // The count uses the same WHERE text but no OFFSET, so it reports all matching
                // rows rather than just the page. For example, 137 matches with Take 10 still
                // gives 137.
                string count = string.Empty;
                if (paging)
                    count = string.Format(@"SELECT COUNT_BIG(*) FROM [dbo].[PRM_MASTER__EMPLOYEE_Thin] {0};",
                         whereTerms);

                //Unfortunately, there is no great data only/select only solution here, hence the use of setup tracking temptable.
                string commandText = string.Format(
                        @"{2}
                        {3}
                        DECLARE @_Ids [dbo].[PRM_MASTER__EMPLOYEE_Thin.Ids¦T];
                        INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PRM_MASTER__EMPLOYEE_Thin] {0} {1};
                        EXEC [dbo].[PRM_MASTER__EMPLOYEE_Thin¦B¦_Ids] @_Ids;",
                         whereTerms, orderBy, setDateNow, count);

                // The final text goes through the database's AdjustCollation before it runs. Any
                // later change to commandText must happen before this line.
                commandText = transaction.Connection.Database.AdjustCollation(commandText);

                using (Reader reader = command.ExecuteQuery(commandText, null))
                {
                    if (paging)
                    {
                        // When paging, the first result set is the single COUNT_BIG value, read as
                        // Int64, and the rows follow in the next result set.
                        if (reader.HasRows && reader.Read())
                            orderBy.TotalRowCount = reader.GetInt64(0);

                        // NextResult moves from the count to the procedure's rows. If it returns
                        // false, the result stays empty while TotalRowCount still holds the count.
                        if (reader.NextResult() && reader.HasRows)
                            PRM_MASTER__EMPLOYEE_Thin.Read(reader, result);
                    }
                    else
                    {
                        if (reader.HasRows)
                            PRM_MASTER__EMPLOYEE_Thin.Read(reader, result);

                        // Without paging there is no separate count query, so the total is simply
                        // the number of rows loaded, which equals the match count.
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Select Multiple Rows by SQL based where criteria, orderBy as a List; 
        /// </summary>
        /// <param name="transaction">Current transaction</param>
        /// <param name="whereTerms">SQL based where terms</param>
        /// <param name="orderBy">SQL based ORDERBY command with optional paging extensions (see PRM_MASTER__EMPLOYEE_Thin.OrderByTerms for more details)</param>
        /// <remarks>Note: If supplied, orderBy should be used instead of whereTerms.OrderBy.</remarks>
        /// <returns>Matching row records as a List or an empty List if none are found.</returns>
        public static List<PRM_MASTER__EMPLOYEE_Thin> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            // Identical to Select_WithCriteriaOrderBy except that rows go into a List in reader
            // order instead of a container keyed by _Id.
            List<PRM_MASTER__EMPLOYEE_Thin> result = new List<PRM_MASTER__EMPLOYEE_Thin>();
            using (Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                    whereTerms = new WhereTerms();

                if (orderBy == null)
                {
                    orderBy = new OrderByTerms();
                    orderBy.Add("_Id");
                }

                // Same rule as the container version: any Skip other than 0 or any Take other than
                // int.MaxValue turns on the count query and the two-result-set read.
                bool paging = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

                whereTerms.BindParameters(command);

                string setDateNow = string.Empty;
                if (whereTerms.NeedsDateNow())
                {
                    setDateNow = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }

                string count = string.Empty;
                // Builds the count query only when paging, so the batch has one result set when
                // not paging and two when paging.
                if (paging)
                    count = string.Format(@"SELECT COUNT_BIG(*) FROM [dbo].[PRM_MASTER__EMPLOYEE_Thin] {0};",
                         whereTerms);

                //Unfortunately, there is no great data only/select only solution here, hence the use of setup tracking temptable.
                string commandText = string.Format(
                        @"{2}
                        {3}
                        DECLARE @_Ids [dbo].[PRM_MASTER__EMPLOYEE_Thin.Ids¦T];
                        INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PRM_MASTER__EMPLOYEE_Thin] {0} {1};
                        EXEC [dbo].[PRM_MASTER__EMPLOYEE_Thin¦B¦_Ids] @_Ids;",
                         whereTerms, orderBy, setDateNow, count);

                commandText = transaction.Connection.Database.AdjustCollation(commandText);

                using (Reader reader = command.ExecuteQuery(commandText, null))
                {
                    if (paging)
                    {
                        if (reader.HasRows && reader.Read())
                            orderBy.TotalRowCount = reader.GetInt64(0);

                        // Skips from the count result set to the rows. Reading rows before this
                        // call would read the count row instead.
                        if (reader.NextResult() && reader.HasRows)
                            PRM_MASTER__EMPLOYEE_Thin.Read(reader, result);
                    }
                    else
                    {
                        if (reader.HasRows)
                            PRM_MASTER__EMPLOYEE_Thin.Read(reader, result);

                        // Without paging, TotalRowCount equals the list length, so the
                        // EnhancedList wrapper reports the full match count either way.
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Enhanced entry point for the SelectList_WithCriteriaOrderBy static method. Returns "TotalRowCount" (when paging is turned on) via the EnhancedList class
        /// </summary>
        /// <param name="transaction">Current transaction</param>
        /// <param name="whereTerms">SQL based where terms</param>
        /// <param name="orderBy">SQL based ORDERBY command with optional paging extensions (see PRM_MASTER__EMPLOYEE_Thin.OrderByTerms for more details)</param>
        public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            // Creates the order-by here, not inside SelectList_WithCriteriaOrderBy, so this method
            // holds the same instance that receives TotalRowCount and can copy it into the
            // EnhancedList.
            if (orderBy == null)
            {
                orderBy = new OrderByTerms();
                orderBy.Add(SQLColumns._Id, global::Sage.SQL.OrderByDirection.Ascending);
            }
            // The EnhancedList wraps the returned list instance without copying it. TotalRowCount
            // is read after the query has set it.
            return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
        }

        /// <summary>
        /// Does a GRID style criteria search, building onto the where criteria.
        /// </summary>
        /// <param name="transaction">Current transaction</param>
        /// <param name="whereTerms">WhereTerms with at least one added criteria to build onto</param>
        /// <param name="orderBy">Order By Clause</param>
        /// <param name="searchColumns">The columns to search</param>
        /// <param name="criteria">Search Criteria String</param>
        public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
        {
            // The pattern takes each run of characters that are neither whitespace nor double
            // quotes, or the text inside a pair of quotes. The input smith "job 12" yields the
            // words smith and job 12.
            Regex r = new Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"");
            // Keeps only successful match groups. An empty quoted pair yields an empty word, which
            // the filters below discard. A null criteria makes Regex.Matches throw
            // ArgumentNullException.
            List<string> words = r.Matches(criteria).Cast<Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();

            // OR across columns: a row qualifies if any one column satisfies that column's group.
            WhereTerms searchWheres = new WhereTerms(DyadicOperator.Or);

            foreach (IndexedSQLColumns searchColumn in searchColumns)
            {
                // AND within one column, so a column must contain every word. With words smith and
                // 12, a Job column holding only 12 does not match.
                WhereTerms searchWhere = new WhereTerms(DyadicOperator.And);
                foreach (string word in words.Where(x => !string.IsNullOrEmpty(x)))
                    searchWhere.Add(searchColumn, ComparisonOperator.Contains, word);
                searchWheres.Add(searchWhere);
            }

            WhereTerms finalWhere = new WhereTerms(DyadicOperator.And);
            // The caller's terms are kept only if they render non-empty text, so an empty or null
            // whereTerms adds no group.
            if (whereTerms != null && whereTerms.ToString().Length > 0)
                finalWhere.Add(whereTerms);
            // Search groups are added only when there is a column and a non-empty word. Otherwise
            // the groups would render as empty parentheses in the SQL.
            if (searchColumns.Count > 0 && words.Any(x => !string.IsNullOrEmpty(x)))
                finalWhere.Add(searchWheres);

            // Runs through the enhanced entry point, so a null orderBy becomes ascending _Id and
            // the total count comes back on the result.
            return SelectEnhancedList_WithCriteriaOrderBy(transaction, finalWhere, orderBy);
        }

        /// <summary>
        /// Gets an ID for a given rowId via an internal SQL query
        /// </summary>
        /// <param name="transaction">Current transaction</param>
        /// <param name="rowId">The rowId (SQL - Row_ID) to search for</param>
        /// <returns>The ID</returns>
        public static Guid Get_Id(Transaction transaction, string rowId)
        {
            using (Command command = transaction.CreateCommand())
            {
                // Binds the Row_ID value used by the inline query below.
                command.SetParameter("Row_ID", rowId);

                // Uses inline SQL rather than a stored procedure and returns the first _Id found.
                // The result is cast straight to Guid without a null check.
                return (Guid)command.ExecuteScalar(@"SELECT [_Id] FROM [dbo].[PRM_MASTER__EMPLOYEE_Thin] WHERE [Row_ID] = @Row_ID;", null);
            }
        }

        /// <summary>
        /// Select Count(*) Of Multiple Rows by SQL based where criteria 
        /// </summary>
        /// <param name="transaction">Current transaction</param>
        /// <param name="whereTerms">SQL based where terms</param>
        /// <returns>Scalar count</returns>
        public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (Command command = transaction.CreateCommand())
            {
                // A null whereTerms counts every row in the table.
                if (whereTerms == null)
                    whereTerms = new WhereTerms();

                whereTerms.BindParameters(command);

                string commandText = string.Format(
                        @"SELECT COUNT_BIG(*) FROM [dbo].[PRM_MASTER__EMPLOYEE_Thin] {0};",
                         whereTerms);
                // The date declarations are put in front of the SELECT because the terms refer to
                // @Now or @NowDate.
                if (whereTerms.NeedsDateNow())
                    commandText = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + commandText;

                commandText = transaction.Connection.Database.AdjustCollation(commandText);
                // COUNT_BIG returns a bigint, so the scalar is cast to long, matching
                // TotalRowCount in the criteria selects.
                return (long)command.ExecuteScalar(commandText, null);
            }
        }

        /// <summary>
        /// Returns if a row exists for a given where criteria
        /// </summary>
        /// <param name="transaction">Current transaction</param>
        /// <param name="whereTerms">Where terms to limit the search</param>
        /// <returns>true if a row exists, otherwise false</returns>
        public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                    whereTerms = new WhereTerms();

                whereTerms.BindParameters(command);
                
                // EXISTS stops at the first match, and the bit result is cast to bool. An empty
                // whereTerms asks whether the table has any row at all.
                string commandText = string.Format(
                        @"IF (EXISTS(SELECT * FROM [dbo].[PRM_MASTER__EMPLOYEE_Thin] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);",
                         whereTerms);
                if (whereTerms.NeedsDateNow())
                    commandText = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + commandText;

                commandText = transaction.Connection.Database.AdjustCollation(commandText);
                // Runs the text after AdjustCollation, like every other criteria query here.
                return (bool)command.ExecuteScalar(commandText, null);
            }
        }

        #endregion

        #region Private Properites
        private static readonly string[] metaDataTaskPermissions = new string[] { "Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin¦UnitTest", "MP > Mobile Projects", "AI > Enter Time" };
        #endregion
        #region Interface Properties

        /// <summary>
        /// Instance access to the static SQLColumnNames. It returns the same array object, so
        /// writing to an element changes it for every caller.
        /// </summary>
        public string[] SQLColumnNamesList
        {
            get
            {
                return PRM_MASTER__EMPLOYEE_Thin.SQLColumnNames;
            }
        }

        /// <summary>
        /// Converts the JSON alias names to column names, so "HireDate" returns "Hire_Date". Any
        /// other input, including column names, returns unchanged, and the match is case-sensitive.
        /// </summary>
        public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
        {
            switch (mobilePropertyName)
            {
                case "EmployeeName": return "Employee_Name";
                case "PayID": return "Pay_ID";
                case "JCCostCode": return "JC_Cost_Code";
                case "HireDate": return "Hire_Date";
                case "RehireDate": return "Rehire_Date";
                case "TerminationDate": return "Termination_Date";
            };
            return mobilePropertyName;
        }

        /// <summary>
        /// Does this property translate to a SQL View column with an index?
        /// </summary>
        /// <param name="mobilePropertyName">The Mobile Property Name, or the directly related SQL Column Name</param>
        /// <returns>True if the underlying SQL Column is indexed by SQL, otherwise false.</returns>
        public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
        {
            // Normalizes the name first, so both "PayID" and "Pay_ID" resolve to Pay_ID and return
            // true.
            string sqlColumnName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);

            switch (sqlColumnName)
            {
                case "Row_ID":                     return true;
                case "Employee":                   return true;
                case "Employee_Name":              return true;
                case "Pay_ID":                     return true;
                case "Job":                        return true;
                case "JC_Cost_Code":               return true;
                case "Hire_Date":                  return true;
                case "Rehire_Date":                return true;
                case "Termination_Date":           return true;
            };

            // Names not listed return false, including _Id, _RowVersion and Row_Version, and any
            // unknown or null name.
            return false;
        }
        #endregion
        #region Statics and Overrides
        /// <summary>
        /// The order of these twelve names matches the column order that Read consumes and the
        /// members of SQLColumns.
        /// </summary>
        public static string[] SQLColumnNames { get; } = new string[] { "_Id", "_RowVersion", "Employee", "Employee_Name", "Pay_ID", "Job", "JC_Cost_Code", "Hire_Date", "Rehire_Date", "Termination_Date", "Row_ID", "Row_Version" };
        /// <summary>
        /// Reads twelve columns starting at columnIndex and leaves the index just past them.
        /// Starting at 0 it ends at 12, so a caller can read further columns from the same row. The
        /// reader must already be on a row.
        /// </summary>
        public static void Read(Reader reader, PRM_MASTER__EMPLOYEE_Thin item, ref int columnIndex)
        {
            // The key and row version come first and are not checked for DBNull, so both must
            // always be present in the result set.
            item._Id = reader.GetGuid(columnIndex++);
            // The row version is read as an 8-byte array into the base record.
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);
            // Each nullable column is checked for DBNull, and null is assigned when it is missing.
            // Assigning through the setter applies the length limit to database values as well.
            if (!reader.IsDBNull(columnIndex)) 
                item.Employee = reader.GetString(columnIndex);
            else
                item.Employee = null;
            // The index moves on whether or not the value was null, keeping every later column
            // aligned.
            columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex)) 
                item.Employee_Name = reader.GetString(columnIndex);
            else
                item.Employee_Name = null;
            columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex)) 
                item.Pay_ID = reader.GetString(columnIndex);
            else
                item.Pay_ID = null;
            columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex)) 
                item.Job = reader.GetString(columnIndex);
            else
                item.Job = null;
            columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex)) 
                item.JC_Cost_Code = reader.GetString(columnIndex);
            else
                item.JC_Cost_Code = null;
            columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex)) 
                item.Hire_Date = reader.GetDateTime(columnIndex);
            else
                item.Hire_Date = null;
            columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex)) 
                item.Rehire_Date = reader.GetDateTime(columnIndex);
            else
                item.Rehire_Date = null;
            columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex)) 
                item.Termination_Date = reader.GetDateTime(columnIndex);
            else
                item.Termination_Date = null;
            columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex)) 
                item.Row_ID = reader.GetString(columnIndex);
            else
                item.Row_ID = null;
            columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex)) 
                item.Row_Version = reader.GetString(columnIndex);
            else
                item.Row_Version = null;
            columnIndex = columnIndex + 1;
            // The populated record is enrolled in the transaction that owns the reader's command,
            // after every column has been set.
            reader.Command.Transaction.EnrollRecord(item);
        }

        /// <summary>
        /// Reads a row from a given reader into a given object.
        /// </summary>
        /// <param name="reader">SQL reader from a call to Execute...</param>
        /// <param name="item">Populated Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin</param>
        public static void Read(Reader reader, PRM_MASTER__EMPLOYEE_Thin item)
        {
            // Starts at column 0 for callers that read this table's columns at the start of the
            // row. It does not set Database on the item.
            int columnIndex = 0;
            Read(reader, item, ref columnIndex);
        }

        /// <summary>
        /// Reads a set of rows from a given reader into a given PrimaryKeyContainer.
        /// </summary>
        /// <param name="reader">SQL reader from a call to Execute...</param>
        /// <param name="result">Populated Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin.PrimaryKeyContainer</param>
        public static void Read(Reader reader, PrimaryKeyContainer result)
        {
            // Consumes the reader itself, so the caller must not call reader.Read first. A new
            // instance is built for each row.
            while (reader.Read())
            {
                int columnIndex = 0;
                PRM_MASTER__EMPLOYEE_Thin item = new PRM_MASTER__EMPLOYEE_Thin();
                // Each item gets the Database of the connection that produced it.
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                // item._Id converts implicitly to PrimaryKey. A second row with the same _Id makes
                // the dictionary Add throw ArgumentException.
                result.Add(item._Id, item);
            }
            // Add marks the container dirty for every row, so the flag is cleared once loading
            // finishes.
            result._Dirty = false;
        }

        /// <summary>
        /// Reads a set of rows from a given reader into a given List.
        /// </summary>
        /// <param name="reader">SQL reader from a call to Execute...</param>
        /// <param name="orderedResult">Populated Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin.List</param>
        public static void Read(Reader reader, List<PRM_MASTER__EMPLOYEE_Thin> orderedResult)
        {
            // Appends rows in reader order without any key check. The caller's list is filled in
            // place and not cleared first.
            while (reader.Read())
            {
                int columnIndex = 0;
                PRM_MASTER__EMPLOYEE_Thin item = new PRM_MASTER__EMPLOYEE_Thin();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                orderedResult.Add(item);
            }
        }

        /// <summary>
        /// Converts filter values to the CLR type of an indexed column. Strings go through
        /// Convert.ToString, which turns null into an empty string. Dates go through
        /// Convert.ToDateTime, which turns null into DateTime.MinValue.
        /// </summary>
        private static object[] CastColumn(IndexedSQLColumns column, object[] values)
        {
            List<object> castValues = new List<object>(values.Length);
            foreach (object value in values)
                switch (column)
                {
                                                            case IndexedSQLColumns.Employee:
                            castValues.Add(Convert.ToString(value));
                            break;
                                                            case IndexedSQLColumns.Employee_Name:
                            castValues.Add(Convert.ToString(value));
                            break;
                                                            case IndexedSQLColumns.Pay_ID:
                            castValues.Add(Convert.ToString(value));
                            break;
                                                            case IndexedSQLColumns.Job:
                            castValues.Add(Convert.ToString(value));
                            break;
                                                            case IndexedSQLColumns.JC_Cost_Code:
                            castValues.Add(Convert.ToString(value));
                            break;
                                                            case IndexedSQLColumns.Hire_Date:
                            // A string value is parsed as a date using the current culture. Text
                            // that cannot be parsed throws FormatException.
                            castValues.Add(Convert.ToDateTime(value));
                            break;
                                                            case IndexedSQLColumns.Rehire_Date:
                            castValues.Add(Convert.ToDateTime(value));
                            break;
                                                            case IndexedSQLColumns.Termination_Date:
                            castValues.Add(Convert.ToDateTime(value));
                            break;
                                                            case IndexedSQLColumns.Row_ID:
                            castValues.Add(Convert.ToString(value));
                            break;
                 // Members with no case here, which is only _Id for this enum, keep their values
                 // as given.
                 default: castValues.Add(value); break; 
                }
            return castValues.ToArray();
        }

        /// <summary>
        /// The same conversion keyed by the full SQLColumns enum, which also covers _Id,
        /// _RowVersion and Row_Version.
        /// </summary>
        private static object[] CastColumn(SQLColumns column, object[] values)
        {
            List<object> castValues = new List<object>(values.Length);
            foreach (object value in values)
                switch (column)
                {
                                                            case SQLColumns._Id:
                            // The value's text is parsed as a Guid. A null value throws
                            // NullReferenceException, and text that is not a GUID throws
                            // FormatException.
                            castValues.Add(Guid.Parse(value.ToString()));
                            break;
                                                            case SQLColumns.Employee:
                            castValues.Add(Convert.ToString(value));
                            break;
                                                            case SQLColumns.Employee_Name:
                            castValues.Add(Convert.ToString(value));
                            break;
                                                            case SQLColumns.Pay_ID:
                            castValues.Add(Convert.ToString(value));
                            break;
                                                            case SQLColumns.Job:
                            castValues.Add(Convert.ToString(value));
                            break;
                                                            case SQLColumns.JC_Cost_Code:
                            castValues.Add(Convert.ToString(value));
                            break;
                                                            case SQLColumns.Hire_Date:
                            castValues.Add(Convert.ToDateTime(value));
                            break;
                                                            case SQLColumns.Rehire_Date:
                            castValues.Add(Convert.ToDateTime(value));
                            break;
                                                            case SQLColumns.Termination_Date:
                            castValues.Add(Convert.ToDateTime(value));
                            break;
                                                            case SQLColumns.Row_ID:
                            castValues.Add(Convert.ToString(value));
                            break;
                                                            case SQLColumns.Row_Version:
                            castValues.Add(Convert.ToString(value));
                            break;
                 // _RowVersion has no case and passes its values through unchanged.
                 default: castValues.Add(value); break; 
                }
            return castValues.ToArray();
        }

        #endregion

        /// <summary>
        /// Leaves every property null. The select methods use this and then fill the record through
        /// Read.
        /// </summary>
        public PRM_MASTER__EMPLOYEE_Thin() { }

        #region Primary Key Object
        /// <summary>
        /// Used internally as a strongly typed PrimaryKey object.
        /// </summary>
        public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
        {
            /// <summary>
            /// A typed key over the base GuidRecord key that can be built from another key, a
            /// record or a raw Guid.
            /// </summary>
            public PrimaryKey(PRM_MASTER__EMPLOYEE_Thin.PrimaryKey other) : base(other) { }
            public PrimaryKey(PRM_MASTER__EMPLOYEE_Thin item) : base(item) { }
            public PrimaryKey(Guid id) : base(id) { }

            /// <summary>
            /// Lets a Guid be used directly as a key, which the container readers rely on when they
            /// call Add with item._Id.
            /// </summary>
            public static implicit operator PRM_MASTER__EMPLOYEE_Thin.PrimaryKey(Guid id)
            {
                return new PRM_MASTER__EMPLOYEE_Thin.PrimaryKey(id);
            }

            /// <summary>
            /// Unwraps the key back to its Guid.
            /// </summary>
            public static implicit operator Guid(PRM_MASTER__EMPLOYEE_Thin.PrimaryKey key)
            {
                return key.Id;
            }

            /// <summary>
            /// Builds a key from a record's current _Id. Changing the record's _Id later does not
            /// update a key already made.
            /// </summary>
            public static implicit operator PRM_MASTER__EMPLOYEE_Thin.PrimaryKey(PRM_MASTER__EMPLOYEE_Thin item)
            {
                return new PRM_MASTER__EMPLOYEE_Thin.PrimaryKey(item._Id);
            }
        }
        #endregion
        #region PrimaryKeyContainer
        /// <summary>
        /// Holds records keyed by primary key, in the order given by the key's comparison, and
        /// tracks removed records and a dirty flag.
        /// </summary>
        public class PrimaryKeyContainer : SortedDictionary<PRM_MASTER__EMPLOYEE_Thin.PrimaryKey, PRM_MASTER__EMPLOYEE_Thin>
        {
            /// <summary>
            /// Set by Add, Clear and Remove, and cleared by the readers and Select after loading.
            /// </summary>
            private bool _dirty = false;
            /// <summary>
            /// Collects every record taken out through Clear or Remove, so deletions are kept after
            /// the records leave the dictionary.
            /// </summary>
            private List<PRM_MASTER__EMPLOYEE_Thin> _deleted = new List<PRM_MASTER__EMPLOYEE_Thin>();

            public PrimaryKeyContainer() { }
            public List<PRM_MASTER__EMPLOYEE_Thin> ToList()
            {
                return this.Values.ToList();
            }

            /// <summary>
            /// A nullable count that no shown method sets. The criteria methods report totals
            /// through OrderByTerms.TotalRowCount instead.
            /// </summary>
            public int? TotalCount { get; set; }

            /// <summary>
            /// Status indicator for database driven comparision (locates changes, giving them special treatment)
            /// </summary>
            public bool _Dirty
            {
                // True if any contained record reports itself dirty, even when the container's own
                // flag is false.
                get
                {
                    foreach (PRM_MASTER__EMPLOYEE_Thin item in this.Values)
                        if (item._Dirty)
                            return true;

                    return _dirty;
                }
                set
                {
                    _dirty = value;
                }
            }

            /// <summary>
            /// Enrolls each contained record in the given transaction.
            /// </summary>
            public void EnrollInTransaction(Transaction transaction)
            {
                foreach (PRM_MASTER__EMPLOYEE_Thin item in this.Values)
                    transaction.EnrollRecord(item);
            }

            /// <summary>
            /// Same signature as the dictionary's own Add. Calls made through this type also mark
            /// the container dirty.
            /// </summary>
            public void Add(PRM_MASTER__EMPLOYEE_Thin.PrimaryKey key, PRM_MASTER__EMPLOYEE_Thin item)
            {
                base.Add(key, item);
                _dirty = true;
            }

            /// <summary>
            /// Derives the key from the record's _Id, so the record must have its id set before it
            /// is added.
            /// </summary>
            public void Add(PRM_MASTER__EMPLOYEE_Thin item)
            {
                base.Add(new PRM_MASTER__EMPLOYEE_Thin.PrimaryKey(item), item);
                _dirty = true;
            }

            /// <summary>
            /// Clears this dictionary marking items as deleted
            /// <example>
            /// <code>
            /// PrimaryKeyContainer container = PRM_MASTER__EMPLOYEE_Thin.Select(transactionScope.Transaction);
            /// container.Clear();
            /// container.AcceptChanges(transactionScope.Transaction);
            /// </code>
            /// </example>
            /// </summary>
            new public void Clear()
            {
                // Records are copied to the deleted list before the dictionary is emptied.
                // Reversing the order would lose them.
                _deleted.AddRange(this.Values);
                _dirty = true;
                base.Clear();
            }

            /// <summary>
            /// Hides the base Remove, so a call through a SortedDictionary reference skips the
            /// deleted tracking.
            /// </summary>
            new public bool Remove(PRM_MASTER__EMPLOYEE_Thin.PrimaryKey key)
            {
                // A missing key returns false without touching the deleted list or the dirty flag.
                if (!ContainsKey(key)) return false;
                _deleted.Add(base[key]);
                _dirty = true;
                return base.Remove(key);
            }
        }
        #endregion
        #region EnhancedList
        /// <summary>
        /// EnhancedList extends the normal List&lt;PRM_MASTER__EMPLOYEE_Thin&gt; with a TotalRowCount used in paging
        /// </summary>
        [System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList
        {
            /// <summary>
            /// The wrapped list. Every member below forwards to it.
            /// </summary>
            public readonly List<PRM_MASTER__EMPLOYEE_Thin> list = new List<PRM_MASTER__EMPLOYEE_Thin>();//For Internal use only
            public EnhancedList() { }
            public EnhancedList(int capacity) { list.Capacity = capacity; }
            /// <summary>
            /// Uses the given list instance itself, so changes made through either reference show
            /// in both.
            /// </summary>
            public EnhancedList(List<PRM_MASTER__EMPLOYEE_Thin> other) { list = other; }
            public void Add(PRM_MASTER__EMPLOYEE_Thin item) { list.Add(item); }
            public void AddRange(IEnumerable<PRM_MASTER__EMPLOYEE_Thin> items) { list.AddRange(items); }
            public int BinarySearch(PRM_MASTER__EMPLOYEE_Thin item) { return list.BinarySearch(item); }
            public int BinarySearch(PRM_MASTER__EMPLOYEE_Thin item, IComparer<PRM_MASTER__EMPLOYEE_Thin> comparer) { return list.BinarySearch(item, comparer); }
            public int BinarySearch(Int32 index, Int32 count, PRM_MASTER__EMPLOYEE_Thin item, IComparer<PRM_MASTER__EMPLOYEE_Thin> comparer) { return list.BinarySearch(index, count, item, comparer); }
            public int Capacity { get { return list.Capacity; } set { list.Capacity = value; } }
            public void Clear() { list.Clear(); }
            public bool Contains(PRM_MASTER__EMPLOYEE_Thin item) { return list.Contains(item); }
            public void CopyTo(PRM_MASTER__EMPLOYEE_Thin[] array) { list.CopyTo(array); }
            public void CopyTo(PRM_MASTER__EMPLOYEE_Thin[] array, int arrayIndex) { list.CopyTo(array, arrayIndex); }
            public void CopyTo(Int32 index, PRM_MASTER__EMPLOYEE_Thin[] array, int arrayIndex, int count) { list.CopyTo(index, array, arrayIndex, count); }
            public int Count { get { return list.Count; } }
            public bool Exists(Predicate<PRM_MASTER__EMPLOYEE_Thin> match) { return list.Exists(match); }
            public PRM_MASTER__EMPLOYEE_Thin Find(Predicate<PRM_MASTER__EMPLOYEE_Thin> match) { return list.Find(match); }
            public List<PRM_MASTER__EMPLOYEE_Thin> FindAll(Predicate<PRM_MASTER__EMPLOYEE_Thin> match) { return list.FindAll(match); }
            public int FindIndex(Predicate<PRM_MASTER__EMPLOYEE_Thin> match) { return list.FindIndex(match); }
            public int FindIndex(int startIndex, Predicate<PRM_MASTER__EMPLOYEE_Thin> match) { return list.FindIndex(startIndex, match); }
            public int FindIndex(int startIndex, int count, Predicate<PRM_MASTER__EMPLOYEE_Thin> match) { return list.FindIndex(startIndex, count, match); }
            public PRM_MASTER__EMPLOYEE_Thin FindLast(Predicate<PRM_MASTER__EMPLOYEE_Thin> match) { return list.FindLast(match); }
            public int FindLastIndex(Predicate<PRM_MASTER__EMPLOYEE_Thin> match) { return list.FindLastIndex(match); }
            public int FindLastIndex(int startIndex, Predicate<PRM_MASTER__EMPLOYEE_Thin> match) { return list.FindLastIndex(startIndex, match); }
            public int FindLastIndex(int startIndex, int count, Predicate<PRM_MASTER__EMPLOYEE_Thin> match) { return list.FindLastIndex(startIndex, count, match); }
            public void ForEach(Action<PRM_MASTER__EMPLOYEE_Thin> action) { list.ForEach(action); }
            public List<PRM_MASTER__EMPLOYEE_Thin>.Enumerator GetEnumerator() { return list.GetEnumerator(); }
            public List<PRM_MASTER__EMPLOYEE_Thin> GetRange(Int32 index, Int32 count) { return list.GetRange(index, count); }
            public int IndexOf(PRM_MASTER__EMPLOYEE_Thin item) { return list.IndexOf(item); }
            public int IndexOf(PRM_MASTER__EMPLOYEE_Thin item, int index) { return list.IndexOf(item, index); }
            public int IndexOf(PRM_MASTER__EMPLOYEE_Thin item, int index, int count) { return list.IndexOf(item, index, count); }
            public void Insert(int index, PRM_MASTER__EMPLOYEE_Thin item) { list.Insert(index, item); }
            public void InsertRange(int index, IEnumerable<PRM_MASTER__EMPLOYEE_Thin> collection) { list.InsertRange(index, collection); }
            public int LastIndexOf(PRM_MASTER__EMPLOYEE_Thin item) { return list.LastIndexOf(item); }
            public int LastIndexOf(PRM_MASTER__EMPLOYEE_Thin item, int index) { return list.LastIndexOf(item, index); }
            public int LastIndexOf(PRM_MASTER__EMPLOYEE_Thin item, int index, int count) { return list.LastIndexOf(item, index, count); }
            public bool Remove(PRM_MASTER__EMPLOYEE_Thin item) { return list.Remove(item); }
            public int RemoveAll(Predicate<PRM_MASTER__EMPLOYEE_Thin> match) { return list.RemoveAll(match); }
            public void RemoveAt(int index) { list.RemoveAt(index); }
            public void RemoveRange(Int32 index, Int32 count) { list.RemoveRange(index, count); }
            public void Reverse() { list.Reverse(); }
            public void Reverse(Int32 index, Int32 count) { list.Reverse(index, count); }
            public void Sort() { list.Sort(); }
            public void Sort(Comparison<PRM_MASTER__EMPLOYEE_Thin> comparison) { list.Sort(comparison); }
            public void Sort(IComparer<PRM_MASTER__EMPLOYEE_Thin> comparer) { list.Sort(comparer); }
            public void Sort(Int32 index, Int32 count, IComparer<PRM_MASTER__EMPLOYEE_Thin> comparer) { list.Sort(index, count, comparer); }
            public PRM_MASTER__EMPLOYEE_Thin[] ToArray() { return list.ToArray(); }
            public void TrimExcess() { list.TrimExcess(); }
            public bool TrueForAll(Predicate<PRM_MASTER__EMPLOYEE_Thin> match) { return list.TrueForAll(match); }
            /// <summary>
            /// Returns the inner list itself rather than a copy. TotalRowCount is not carried over.
            /// </summary>
            public static implicit operator List<PRM_MASTER__EMPLOYEE_Thin>(PRM_MASTER__EMPLOYEE_Thin.EnhancedList eList) { return eList.list; }
            /// <summary>
            /// The total number of matching rows across all pages. It is set by
            /// SelectEnhancedList_WithCriteriaOrderBy and can be larger than Count.
            /// </summary>
            public long TotalRowCount { get; set; }
        }
        #endregion
        #region Column Information

        /// <summary>
        /// Columns (This table and all joined tables)
        /// </summary>
        public enum IndexedSQLColumns
        {
#pragma warning disable 1591
            /// <summary>
            /// The filterable columns, without _RowVersion and Row_Version. The numbers differ from
            /// SQLColumns: Employee is 1 here but 2 there, so never convert between the two enums
            /// by number.
            /// </summary>
            _Id,            Employee,            Employee_Name,            Pay_ID,            Job,            JC_Cost_Code,            Hire_Date,            Rehire_Date,            Termination_Date,            Row_ID
#pragma warning restore 1591
        }

        public enum SQLColumns
        {
#pragma warning disable 1591
            /// <summary>
            /// All twelve columns in SQLColumnNames order. OrderByTerm and GetFromName parse names
            /// against this enum.
            /// </summary>
            _Id,            _RowVersion,            Employee,            Employee_Name,            Pay_ID,            Job,            JC_Cost_Code,            Hire_Date,            Rehire_Date,            Termination_Date,            Row_ID,            Row_Version
#pragma warning restore 1591
        }

        /// <summary>
        /// Holds one Sage.SQL.Column per column. The lengths given for string columns (15, 40, 15,
        /// 15, 17, 41, 25) equal the limits the property setters enforce.
        /// </summary>
        public class ColumnInformation
        {
            /// <summary>
            /// The key and row version are the only columns declared with false in the third
            /// argument. Every other column passes true.
            /// </summary>
            public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column("_Id", Sage.SQL.Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column("_RowVersion", Sage.SQL.Datatype.VarBinary, false, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Employee = new Sage.SQL.Column("Employee", Sage.SQL.Datatype.NVarchar, true, 0, 15, null, null, null, null);
            public static readonly Sage.SQL.Column Employee_Name = new Sage.SQL.Column("Employee_Name", Sage.SQL.Datatype.NVarchar, true, 0, 40, null, null, null, null);
            public static readonly Sage.SQL.Column Pay_ID = new Sage.SQL.Column("Pay_ID", Sage.SQL.Datatype.NVarchar, true, 0, 15, null, null, null, null);
            public static readonly Sage.SQL.Column Job = new Sage.SQL.Column("Job", Sage.SQL.Datatype.NVarchar, true, 0, 15, null, null, null, null);
            public static readonly Sage.SQL.Column JC_Cost_Code = new Sage.SQL.Column("JC_Cost_Code", Sage.SQL.Datatype.NVarchar, true, 0, 17, null, null, null, null);
            public static readonly Sage.SQL.Column Hire_Date = new Sage.SQL.Column("Hire_Date", Sage.SQL.Datatype.DateTime2, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Rehire_Date = new Sage.SQL.Column("Rehire_Date", Sage.SQL.Datatype.DateTime2, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Termination_Date = new Sage.SQL.Column("Termination_Date", Sage.SQL.Datatype.DateTime2, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Row_ID = new Sage.SQL.Column("Row_ID", Sage.SQL.Datatype.NVarchar, true, 0, 41, null, null, null, null);
            public static readonly Sage.SQL.Column Row_Version = new Sage.SQL.Column("Row_Version", Sage.SQL.Datatype.NVarchar, true, 0, 25, null, null, null, null);
            /// <summary>
            /// Enum.Parse throws ArgumentException for an unknown name such as "Salary". ignoreCase
            /// lets "employee" match Employee.
            /// </summary>
            public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
            {
                return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
            }

            public static Sage.SQL.Column GetFromEnum(SQLColumns column)
            {
                switch (column)
                {
                    case SQLColumns._Id:                     return ColumnInformation._Id;
                    case SQLColumns._RowVersion:             return ColumnInformation._RowVersion;
                    case SQLColumns.Employee:                return ColumnInformation.Employee;
                    case SQLColumns.Employee_Name:           return ColumnInformation.Employee_Name;
                    case SQLColumns.Pay_ID:                  return ColumnInformation.Pay_ID;
                    case SQLColumns.Job:                     return ColumnInformation.Job;
                    case SQLColumns.JC_Cost_Code:            return ColumnInformation.JC_Cost_Code;
                    case SQLColumns.Hire_Date:               return ColumnInformation.Hire_Date;
                    case SQLColumns.Rehire_Date:             return ColumnInformation.Rehire_Date;
                    case SQLColumns.Termination_Date:        return ColumnInformation.Termination_Date;
                    case SQLColumns.Row_ID:                  return ColumnInformation.Row_ID;
                    case SQLColumns.Row_Version:             return ColumnInformation.Row_Version;
                }
                // Reached only for a value outside the defined members, such as (SQLColumns)99.
                throw new InvalidOperationException("Unknown SQL column Name");
            }

            public static Sage.SQL.Column GetFromIndexedEnum(IndexedSQLColumns column)
            {
                switch (column)
                {
                    case IndexedSQLColumns._Id:              return ColumnInformation._Id;
                    case IndexedSQLColumns.Employee:         return ColumnInformation.Employee;
                    case IndexedSQLColumns.Employee_Name:    return ColumnInformation.Employee_Name;
                    case IndexedSQLColumns.Pay_ID:           return ColumnInformation.Pay_ID;
                    case IndexedSQLColumns.Job:              return ColumnInformation.Job;
                    case IndexedSQLColumns.JC_Cost_Code:     return ColumnInformation.JC_Cost_Code;
                    case IndexedSQLColumns.Hire_Date:        return ColumnInformation.Hire_Date;
                    case IndexedSQLColumns.Rehire_Date:      return ColumnInformation.Rehire_Date;
                    case IndexedSQLColumns.Termination_Date: return ColumnInformation.Termination_Date;
                    case IndexedSQLColumns.Row_ID:           return ColumnInformation.Row_ID;
                }
                // Reached for an undefined IndexedSQLColumns value. _RowVersion and Row_Version
                // cannot get here because this enum does not contain them.
                throw new InvalidOperationException("Unknown indexed SQL column Name");
            }
        }

        /// <summary>
        /// A WhereTerm is a binary or unary (single or double argument) comparison. 
        /// </summary>
        /// <example><code>
        ///         PRM_MASTER__EMPLOYEE_Thin.WhereTerms whereTerms = new PRM_MASTER__EMPLOYEE_Thin.WhereTerms();
        /// 
        ///         //All WhereTerm Constructors Are Similar:
        ///         new PRM_MASTER__EMPLOYEE_Thin.WhereTerm(Table.Column.Name, Op, Value);
        ///         new PRM_MASTER__EMPLOYEE_Thin.WhereTerm(Table.Column, Op, Value);
        /// 
        ///         //You can use object parameter values:
        ///         whereTerms.Add(new PRM_MASTER__EMPLOYEE_Thin.WhereTerm("Column.Name", "=", "Value"));
        ///         whereTerms.Add(new PRM_MASTER__EMPLOYEE_Thin.WhereTerm("Column.Name", "IN", "ValueA", "ValueB", "ValueC"));
        ///         whereTerms.Add(new PRM_MASTER__EMPLOYEE_Thin.WhereTerm("Column.Name", ComparisonOperator.In, "ValueA", "ValueB", "ValueC"));
        ///         whereTerms.Add(new PRM_MASTER__EMPLOYEE_Thin.WhereTerm("Column.Name", "IN", new object[] { "ValueA", "ValueB", "ValueC" }));
        ///         whereTerms.Add(new PRM_MASTER__EMPLOYEE_Thin.WhereTerm("Column.Name", ComparisonOperator.In, new object[] { "ValueA", "ValueB", "ValueC" }));
        /// 
        /// 
        ///         //Or strongly typed parameter values:
        ///         whereTerms.Add(new PRM_MASTER__EMPLOYEE_Thin.WhereTerm(Table.Columns._Id, ComparisonOperator.In, id1, id2, id3));
        ///         whereTerms.Add(new PRM_MASTER__EMPLOYEE_Thin.WhereTerm(Table.Columns._Id, Op, Guid.Empty));
        ///         whereTerms.Add(new PRM_MASTER__EMPLOYEE_Thin.WhereTerm(Table.Columns.DateAdded, Op, DateTime.Now));
        ///         whereTerms.Add(new PRM_MASTER__EMPLOYEE_Thin.WhereTerm(Table.Columns.Name, Op, "myValue"));
        ///         whereTerms.Add(new PRM_MASTER__EMPLOYEE_Thin.WhereTerm(Table.Columns.Active, Op, true));
        /// 
        ///         //You can also specify to treat the value as raw SQL
        ///         WhereTerm term1 = new  PRM_MASTER__EMPLOYEE_Thin.WhereTerm("Column.Name", "=", "Column.Name");
        ///         term1.ValueIsRawSQL = true;
        ///         myWhereTerms.Add(term1);
        /// 
        ///         //Another way to do it
        ///         WhereTerm term2 = new  PRM_MASTER__EMPLOYEE_Thin.WhereTerm("Column.Name", "Do_Op", "to_Self");
        ///         term2.ValueIsColumn = true;
        ///         myWhereTerms.Add(term2);
        /// 
        ///         //The pro way to do the term2
        ///         WhereTerm proTerm = new  PRM_MASTER__EMPLOYEE_Thin.WhereTerm(PRM_MASTER__EMPLOYEE_Thin.Columns.DateAdded, ComparisonOperator.IsValueOfMonth, PRM_MASTER__EMPLOYEE_Thin.Columns.DateAdded);
        ///         proTerm.ValueIsColumn = true;
        ///         myWhereTerms.Add(proTerm);
        ///     </code></example>
        public class WhereTerm : global::Sage.SQL.WhereTerm
        {
            /// <summary>
            /// Compares two columns instead of a column and a value, with no value conversion.
            /// </summary>
            public WhereTerm(global::Sage.SQL.Column column, global::Sage.SQL.ComparisonOperator op, global::Sage.SQL.Column column2)
                : base(column, op, column2)
            {

            }

            /// <summary>
            /// Enum.Parse checks the name against the indexed columns and also accepts numbers, so
            /// "3" becomes Pay_ID. Values are converted with CastColumn. A non-indexed name such as
            /// "Row_Version" throws ArgumentException.
            /// </summary>
            public WhereTerm(string column, string op, params object[] values)
                : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
            {
            }

            /// <summary>
            /// Same name check and value conversion as the string-operator constructor, but with a
            /// typed operator.
            /// </summary>
            public WhereTerm(string column, ComparisonOperator op, params object[] values)
                : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
            {
            }

            /// <summary>
            /// Converts values through CastColumn for the given column. For example, a Hire_Date
            /// value "2020-01-05" becomes a DateTime.
            /// </summary>
            public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
                : base(column.ToString(), op, CastColumn(column, values))
            {
            }

            /// <summary>
            /// Passes values to the base term unconverted. This is the path that WhereTerms.Add
            /// uses.
            /// </summary>
            public WhereTerm(global::Sage.SQL.Column column, global::Sage.SQL.ComparisonOperator op, params object[] values)
                : base(column, op, values)
            {
            }
        }
        /// <summary>
        /// List of WhereTerm objects which can contain more WhereTerms objects for complex where grouping.
        /// </summary>
        /// <example><code>
        ///         PRM_MASTER__EMPLOYEE_Thin.WhereTerms myWheres = new PRM_MASTER__EMPLOYEE_Thin.WhereTerms();
        ///         myWheres.Add(new PRM_MASTER__EMPLOYEE_Thin.WhereTerm(Table.Columns.Name, ComparisonOperator.NotEquals, "John"));
        ///         //Or just: myWheres.Add(Table.Columns.Name, ComparisonOperator.NotEquals, "John");
        /// 
        ///         Transaction t = new Transaction()
        ///         using (Command command = t.CreateCommand())
        ///         {
        ///             Reader reader = command.ExecuteQuery( "SELECT * FROM PRM_MASTER__EMPLOYEE_Thin " + myWheres);
        ///         }
        ///     </code></example>
        public class WhereTerms : List<PRM_MASTER__EMPLOYEE_Thin.WhereTerm>
        {
            /// <summary>
            /// Column-to-column comparison, not case-sensitive by default.
            /// </summary>
            public void Add(IndexedSQLColumns column, global::Sage.SQL.ComparisonOperator op, IndexedSQLColumns column2)
            {
                Add(column, op, false, column2);
            }

            /// <summary>
            /// Looks up both columns' Sage.SQL definitions and sets case sensitivity before adding
            /// the term to this list.
            /// </summary>
            public void Add(IndexedSQLColumns column, global::Sage.SQL.ComparisonOperator op, bool caseSensitive, IndexedSQLColumns column2)
            {
                global::Sage.SQL.Column column1 = ColumnInformation.GetFromIndexedEnum(column);
                global::Sage.SQL.Column c = ColumnInformation.GetFromIndexedEnum(column2);
                PRM_MASTER__EMPLOYEE_Thin.WhereTerm newTerm = new PRM_MASTER__EMPLOYEE_Thin.WhereTerm(column1, op, c);
                newTerm.CaseSensitive = caseSensitive;
                Add(newTerm);
            }


            /// <summary>
            /// Joins this group's terms and inner groups when CreateClause renders them.
            /// </summary>
            private global::Sage.SQL.DyadicOperator dyadic = global::Sage.SQL.DyadicOperator.And; //Overall operator to combine multiple terms, not many use cases; legacy behavior
            /// <summary>
            /// Nested groups are kept apart from the list's own terms. Count does not include them,
            /// which is why ToString checks both.
            /// </summary>
            private List<PRM_MASTER__EMPLOYEE_Thin.WhereTerms> innerTerms = new List<PRM_MASTER__EMPLOYEE_Thin.WhereTerms>();

            public WhereTerms()
            {
            }

            /// <summary>
            /// Converts the text to DyadicOperator with that type's explicit conversion.
            /// </summary>
            public WhereTerms(string dyadicOperator)
            {
                this.dyadic = (global::Sage.SQL.DyadicOperator)dyadicOperator;
            }

            public WhereTerms(global::Sage.SQL.DyadicOperator dyadicOperator)
            {
                this.dyadic = dyadicOperator;
            }

            /// <summary>
            /// Parses the name against IndexedSQLColumns and converts the operator text. Unknown
            /// names throw ArgumentException, and case sensitivity defaults to false.
            /// </summary>
            public void Add(string columnName, string op, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values);
            }

            public void Add(string columnName, ComparisonOperator op, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
            }

            public void Add(string columnName, string op, bool caseSensitive, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values);
            }

            public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
            }

            public void Add(IndexedSQLColumns column, string op, params object[] values)
            {
                Add(column, (ComparisonOperator)op, false, values);
            }

            public void Add(IndexedSQLColumns column, global::Sage.SQL.ComparisonOperator op, params object[] values)
            {
                Add(column, op, false, values);
            }

            public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
            {
                Add(column, (ComparisonOperator)op, caseSensitive, values);
            }

            /// <summary>
            /// Every Add overload with values ends here. The term is built from the
            /// ColumnInformation column, so values reach the base term unconverted.
            /// </summary>
            public void Add(IndexedSQLColumns column, global::Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                global::Sage.SQL.Column column1 = ColumnInformation.GetFromIndexedEnum(column);
                PRM_MASTER__EMPLOYEE_Thin.WhereTerm newTerm = new  PRM_MASTER__EMPLOYEE_Thin.WhereTerm(column1, op, values);
                newTerm.CaseSensitive = caseSensitive;
                Add(newTerm);
            }

            /// <summary>
            /// Stores a nested group. It is rendered and bound after this group's own terms.
            /// </summary>
            public void Add(PRM_MASTER__EMPLOYEE_Thin.WhereTerms inner)
            {
                innerTerms.Add(inner);
            }

            /// <summary>
            /// Searches multiple columns with a single criteria.
            /// </summary>
            /// <param name="criteria">Criteria</param>
            /// <param name="caseSensitive">Case sensitivity option</param>
            /// <param name="columns">Array of columns to search using OR operator</param>
            public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
            {
                // One Contains term per listed column, OR-ed together and added as a single nested
                // group.
                WhereTerms orTerms = new WhereTerms(DyadicOperator.Or);
                foreach (var column in columns)
                    orTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                Add(orTerms);
            }

            /// <summary>
            /// Same as the enum version, but each name is parsed and throws ArgumentException if it
            /// is not an indexed column.
            /// </summary>
            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
            {
                WhereTerms orTerms = new WhereTerms(DyadicOperator.Or);
                foreach (var column in columns)
                    orTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                Add(orTerms);
            }

            /// <summary>
            /// Adds a Contains term for every IndexedSQLColumns member, ten in all, including _Id
            /// and the date columns.
            /// </summary>
            public void SearchAllColumns(string criteria, bool caseSensitive)
            {
                WhereTerms OrWhere = new WhereTerms(DyadicOperator.Or);
                foreach (IndexedSQLColumns indexedSQLColumn in Enum.GetValues(typeof(IndexedSQLColumns)))
                    OrWhere.Add(indexedSQLColumn, ComparisonOperator.Contains, caseSensitive, criteria);
                Add(OrWhere);
            }

            /// <summary>
            /// With no terms and no inner groups this returns an empty string, which the criteria
            /// queries rely on to leave out WHERE.
            /// </summary>
            public override string ToString()
            {
                if (Count == 0 && innerTerms.Count == 0) return string.Empty;
                return string.Format("WHERE (({0}))", CreateClause());
            }

            /// <summary>
            /// Renders direct terms first, then inner groups, recursively. With terms A and B it
            /// gives ((A) op (B)), where op is the group's dyadic operator.
            /// </summary>
            public string CreateClause()
            {
                List<string> terms = new List<string>();
                foreach (PRM_MASTER__EMPLOYEE_Thin.WhereTerm term in this)
                    terms.Add(term.ToString());
                foreach (PRM_MASTER__EMPLOYEE_Thin.WhereTerms inner in innerTerms)
                    terms.Add(inner.CreateClause());
                // Joining with ") op (" and wrapping in double parentheses puts each term in its
                // own parentheses, so nested OR groups cannot leak into an enclosing AND.
                return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), terms));
            }

            /// <summary>
            /// Binds in the same order CreateClause renders, direct terms first and then inner
            /// groups.
            /// </summary>
            public void BindParameters(global::Sage.SQL.Command command)
            {
                foreach (PRM_MASTER__EMPLOYEE_Thin.WhereTerm term in this)
                    term.BindParameters(command);
                foreach (PRM_MASTER__EMPLOYEE_Thin.WhereTerms inner in innerTerms)
                    inner.BindParameters(command);
            }

            /// <summary>
            /// Recursively check all terms and return true if any need the Now() SQL functionality
            /// </summary>
            public bool NeedsDateNow()
            {
                // Stops at the first term or inner group that needs @Now. An empty group returns
                // false.
                foreach (PRM_MASTER__EMPLOYEE_Thin.WhereTerm term in this)
                {
                    if (term.NeedsDateNowDeclaration())
                        return true;
                }

                foreach (PRM_MASTER__EMPLOYEE_Thin.WhereTerms inner in innerTerms)
                {
                    if (inner.NeedsDateNow())
                        return true;
                }

                return false;
            }
        }
        /// <summary>
        /// An OrderByTerm is a column reference and a direction.
        /// </summary>
        /// <example><code>
        ///         PRM_MASTER__EMPLOYEE_Thin.OrderByTerms myOrderBy = new PRM_MASTER__EMPLOYEE_Thin.OrderByTerms();
        ///         myOrderBy.Add(Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin.Columns.Name); //ASC is assumed
        ///         myOrderBy.Add(new PRM_MASTER__EMPLOYEE_Thin.OrderByTerm(Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin.Columns.Name, "ASC")); 
        ///         myOrderBy.Add(new PRM_MASTER__EMPLOYEE_Thin.OrderByTerm(PRM_MASTER__EMPLOYEE_Thin.Columns.Name, "DESC")); 
        ///         myOrderBy.Add("Name"); //ASC is assumed
        ///         myOrderBy.Add("Name", "ASC");
        ///         myOrderBy.Add("Name", "DESC");
        /// 
        ///         Transaction t = new Transaction()
        ///         using (Command command = t.CreateCommand())
        ///         {
        ///             SelectedRowCount result = command.ExecuteNonQuery("DUMMY_QUERY " + myWheres + myOrderBy);
        ///         }
        ///     </code></example>
        public class OrderByTerm : global::Sage.SQL.OrderByTerm
        {
            /// <summary>
            /// The name is checked against all SQLColumns, so ordering may use _RowVersion or
            /// Row_Version, which filters cannot. Unknown names throw ArgumentException.
            /// </summary>
            public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
            public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction) { }
			/// <summary>
			/// Same name check, with a typed direction.
			/// </summary>
			public OrderByTerm(string columnName, global::Sage.SQL.OrderByDirection direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
            public OrderByTerm(SQLColumns column, global::Sage.SQL.OrderByDirection direction) : base(column.ToString(), direction) { }
        }

        /// <summary>
        /// List of OrderByTerm objects
        /// </summary>
        /// <example><code>
        ///         PRM_MASTER__EMPLOYEE_Thin.OrderByTerms myOrderBy = new PRM_MASTER__EMPLOYEE_Thin.OrderByTerms();
        ///         myOrderBy.Add(Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin.Columns.Name);
        ///         myOrderBy.Add(new PRM_MASTER__EMPLOYEE_Thin.OrderByTerm(Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_Thin.Columns.Name, "ASC")); 
        ///         myOrderBy.Add(new PRM_MASTER__EMPLOYEE_Thin.OrderByTerm(PRM_MASTER__EMPLOYEE_Thin.Columns.Name, "DESC")); 
        ///         myOrderBy.Add("Name"); //ASC is assumed
        ///         myOrderBy.Add("Name", "ASC");
        ///         myOrderBy.Add("Name", "DESC");
        /// 
        ///         Transaction t = new Transaction()
        ///         using (Command command = t.CreateCommand())
        ///         {
        ///             Reader reader = command.ExecuteQuery("SELECT * FROM PRM_MASTER__EMPLOYEE_Thin " + myWheres + myOrderBy);
        ///         }
        /// </code></example>
        public class OrderByTerms : List<PRM_MASTER__EMPLOYEE_Thin.OrderByTerm>
        {
            /// <summary>
            /// The defaults here mean "no paging" to ToString and to the criteria selects.
            /// </summary>
            public OrderByTerms()
            {
                this.Skip = 0;
                this.Take = int.MaxValue;
                this.TotalRowCount = 0;
            }

            /// <summary>
            /// The only public way to set Take. TotalRowCount starts at 0 and is filled in by a
            /// criteria select.
            /// </summary>
            public OrderByTerms(int skip, int take)
            {
                this.Skip = skip;
                this.Take = take;
            }

            public int Skip { get; set; }
            /// <summary>
            /// Take has a protected setter, so it is fixed after construction except in subclasses.
            /// </summary>
            public int Take { get; protected set; }
            public long TotalRowCount { get; set; }

            public void Add(string columnName)
            {
                Add(new PRM_MASTER__EMPLOYEE_Thin.OrderByTerm(columnName, OrderByDirection.Ascending));
            }

            public void Add(string columnName, string direction)
            {
                Add(new PRM_MASTER__EMPLOYEE_Thin.OrderByTerm(columnName, direction));
            }

            public void Add(SQLColumns column, string direction = "ASC")
            {
                Add(new PRM_MASTER__EMPLOYEE_Thin.OrderByTerm(column, direction));
            }

            public void Add(string columnName, global::Sage.SQL.OrderByDirection direction)
            {
                Add(new PRM_MASTER__EMPLOYEE_Thin.OrderByTerm(columnName, direction));
            }

            public void Add(SQLColumns column, global::Sage.SQL.OrderByDirection direction)
            {
                Add(new PRM_MASTER__EMPLOYEE_Thin.OrderByTerm(column, direction));
            }

            /// <summary>
            /// Renders nothing for an empty list, even when Skip or Take differ, so no OFFSET
            /// clause is produced without at least one term.
            /// </summary>
            public override string ToString()
            {
                if (Count == 0) return string.Empty;

                string orderBy = string.Format("ORDER BY {0}", string.Join(", ", this));
                // With OrderByTerms(20, 10) and one term, the text ends with OFFSET 20 ROWS FETCH
                // NEXT 10 ROWS ONLY.
                if (Skip != 0 || Take != int.MaxValue)  //For Paging, just add it flat out if any differ from default.
                    orderBy += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);

                return orderBy;
            }
        }

        /// <summary>
        /// A strongly typed string which acts as a Sage.SQL.Table for the sake of Join operations.
        /// </summary>
        /// <example><code>
        ///                 Transaction transaction = new Transaction()
        ///                 Query query = PRM_MASTER__EMPLOYEE_Thin.CreateQuery(transaction, PRM_MASTER__EMPLOYEE_Thin.Columns.Code, PRM_MASTER__EMPLOYEE_Thin.Columns._Id );
        ///                 Column innerColumn1 = PRM_MASTER__EMPLOYEE_Thin.Columns.Code_Header;
        ///                 Column innerColumn2 = PRM_MASTER__EMPLOYEE_Thin.Columns._Id;
        ///                 PRM_MASTER__EMPLOYEE_Thin.SubTable innerTable = "InnerTable";
        /// 
        ///                 query.AddInnerJoin(PRM_MASTER__EMPLOYEE_Thin.ColumnInformation.Code, innerColumn1, innerTable, innerColumn2);
        ///         </code></example>
        public class SubTable : global::Sage.SQL.Table
        {
            /// <summary>
            /// A named table for join operations. The name is passed to Sage.SQL.Table unchanged.
            /// </summary>
            public SubTable(string name) : base(name) { }

            /// <summary>
            /// Lets a plain string be used wherever a SubTable is expected.
            /// </summary>
            public static implicit operator SubTable(string subTableName)
            {
                return new SubTable(subTableName);
            }
        }


        #endregion
    }
}
