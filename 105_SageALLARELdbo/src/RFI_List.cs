using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Sage.ExtensionMethods;
using Sage.PersistentStorage;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.Threading.Tasks;

namespace Sage.ALLAREL.dbo
{
    /// <summary>
    ///  RFI_List
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
    public class RFI_List : GuidRecord, IPOCOCommon
    {
        #region SQLColumns enum
        /// <summary>
        /// Enumeration of all queryable columns in SQL
        /// </summary>
        public enum SQLColumns
        {
            /// <summary>
            /// _Id
            /// </summary>
            _Id = 0,
            /// <summary>
            /// _RowVersion
            /// </summary>
            _RowVersion = 1,
            /// <summary>
            /// RFI_Index
            /// </summary>
            RFI_Index = 2,
            /// <summary>
            /// Job_Index
            /// </summary>
            Job_Index = 3,
            /// <summary>
            /// Date
            /// </summary>
            Date = 4,
            /// <summary>
            /// Returned_Date
            /// </summary>
            Returned_Date = 5,
            /// <summary>
            /// Forwarded_Date
            /// </summary>
            Forwarded_Date = 6,
            /// <summary>
            /// Subject
            /// </summary>
            Subject = 7,
            /// <summary>
            /// Number
            /// </summary>
            Number = 8,
            /// <summary>
            /// RFI_Status
            /// </summary>
            RFI_Status = 9,
            /// <summary>
            /// Required_Date
            /// </summary>
            Required_Date = 10,
            /// <summary>
            /// DateTime_Stamp
            /// </summary>
            DateTime_Stamp = 11,
            /// <summary>
            /// Closed
            /// </summary>
            Closed = 12,
            /// <summary>
            /// Urgency
            /// </summary>
            Urgency = 13,
            /// <summary>
            /// Answered_Date
            /// </summary>
            Answered_Date = 14,
            /// <summary>
            /// Job
            /// </summary>
            Job = 15,
            /// <summary>
            /// Job_Name
            /// </summary>
            Job_Name = 16,
            /// <summary>
            /// Contact_name
            /// </summary>
            Contact_name = 17,
            /// <summary>
            /// RNUM_Sort_Key
            /// </summary>
            RNUM_Sort_Key = 18,
            /// <summary>
            /// _AttachmentsCount
            /// </summary>
            _AttachmentsCount = 19,
        }

        #endregion SQLColumns enum

        #region IndexedSQLColumns enum
        /// <summary>
        /// Enumeration of columns that are indexed for queries
        /// </summary>
        public enum IndexedSQLColumns
        {
            /// <summary>
            /// _Id
            /// </summary>
            _Id = 0,
            /// <summary>
            /// Job_Index
            /// </summary>
            Job_Index = 1,
            /// <summary>
            /// Date
            /// </summary>
            Date = 2,
            /// <summary>
            /// Returned_Date
            /// </summary>
            Returned_Date = 3,
            /// <summary>
            /// Forwarded_Date
            /// </summary>
            Forwarded_Date = 4,
            /// <summary>
            /// Subject
            /// </summary>
            Subject = 5,
            /// <summary>
            /// Number
            /// </summary>
            Number = 6,
            /// <summary>
            /// RFI_Status
            /// </summary>
            RFI_Status = 7,
            /// <summary>
            /// Required_Date
            /// </summary>
            Required_Date = 8,
            /// <summary>
            /// DateTime_Stamp
            /// </summary>
            DateTime_Stamp = 9,
            /// <summary>
            /// Closed
            /// </summary>
            Closed = 10,
            /// <summary>
            /// Urgency
            /// </summary>
            Urgency = 11,
            /// <summary>
            /// Answered_Date
            /// </summary>
            Answered_Date = 12,
            /// <summary>
            /// Job
            /// </summary>
            Job = 13,
            /// <summary>
            /// Job_Name
            /// </summary>
            Job_Name = 14,
            /// <summary>
            /// Contact_name
            /// </summary>
            Contact_name = 15,
            /// <summary>
            /// RNUM_Sort_Key
            /// </summary>
            RNUM_Sort_Key = 16,
        }

        #endregion IndexedSQLColumns enum

        #region IndexedColumns
        private int? _RFI_Index;
        private int? _Job_Index;
        private DateTime? _Date;
        private DateTime? _Returned_Date;
        private DateTime? _Forwarded_Date;
        private string _Subject;
        private string _Number;
        private string _RFI_Status;
        private DateTime? _Required_Date;
        private DateTime? _DateTime_Stamp;
        private bool? _Closed;
        private string _Urgency;
        private DateTime? _Answered_Date;
        private string _Job;
        private string _Job_Name;
        private string _Contact_name;
        private string _RNUM_Sort_Key;
        #endregion
        #region Columns
        private int? __AttachmentsCount;
        #endregion
        #region IndexedProperties
        /// <summary>
        /// RFI_List.RFI_Index
        /// </summary>
        [JsonIgnore()]
        public int? RFI_Index
        {
            get { return _RFI_Index; }
            set { _RFI_Index = value; _Modified = DateTime.UtcNow; }
        }
        
        public int? RFIIndex
        {
            get { return RFI_Index; }
            set { RFI_Index = value; }
        }

        /// <summary>
        /// RFI_List.Job_Index
        /// </summary>
        [JsonIgnore()]
        public int? Job_Index
        {
            get { return _Job_Index; }
            set { _Job_Index = value; _Modified = DateTime.UtcNow; }
        }
        
        public int? JobIndex
        {
            get { return Job_Index; }
            set { Job_Index = value; }
        }

        /// <summary>
        /// RFI_List.Date
        /// </summary>
        public DateTime? Date
        {
            get { return _Date; }
            set { _Date = value; _Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// RFI_List.Returned_Date
        /// </summary>
        public DateTime? Returned_Date
        {
            get { return _Returned_Date; }
            set { _Returned_Date = value; _Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// RFI_List.Forwarded_Date
        /// </summary>
        public DateTime? Forwarded_Date
        {
            get { return _Forwarded_Date; }
            set { _Forwarded_Date = value; _Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// RFI_List.Subject
        /// </summary>
        public string Subject
        {
            get { return _Subject; }
            set { if (value != null && value.Length > 105) throw new ArgumentOutOfRangeException("Subject", "Sage.ALLAREL.dbo.RFI_List.Subject.Length cannot be greater than 105."); _Subject = value; _Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// RFI_List.Number
        /// </summary>
        public string Number
        {
            get { return _Number; }
            set { if (value != null && value.Length > 17) throw new ArgumentOutOfRangeException("Number", "Sage.ALLAREL.dbo.RFI_List.Number.Length cannot be greater than 17."); _Number = value; _Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// RFI_List.RFI_Status
        /// </summary>
        public string RFI_Status
        {
            get { return _RFI_Status; }
            set { if (value != null && value.Length > 25) throw new ArgumentOutOfRangeException("RFI_Status", "Sage.ALLAREL.dbo.RFI_List.RFI_Status.Length cannot be greater than 25."); _RFI_Status = value; _Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// RFI_List.Required_Date
        /// </summary>
        public DateTime? Required_Date
        {
            get { return _Required_Date; }
            set { _Required_Date = value; _Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// RFI_List.DateTime_Stamp
        /// </summary>
        public DateTime? DateTime_Stamp
        {
            get { return _DateTime_Stamp; }
            set { _DateTime_Stamp = value; _Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// RFI_List.Closed
        /// </summary>
        public bool? Closed
        {
            get { return _Closed; }
            set { _Closed = value; _Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// RFI_List.Urgency
        /// </summary>
        public string Urgency
        {
            get { return _Urgency; }
            set { if (value != null && value.Length > 25) throw new ArgumentOutOfRangeException("Urgency", "Sage.ALLAREL.dbo.RFI_List.Urgency.Length cannot be greater than 25."); _Urgency = value; _Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// RFI_List.Answered_Date
        /// </summary>
        public DateTime? Answered_Date
        {
            get { return _Answered_Date; }
            set { _Answered_Date = value; _Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// RFI_List.Job
        /// </summary>
        public string Job
        {
            get { return _Job; }
            set { if (value != null && value.Length > 15) throw new ArgumentOutOfRangeException("Job", "Sage.ALLAREL.dbo.RFI_List.Job.Length cannot be greater than 15."); _Job = value; _Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// RFI_List.Job_Name
        /// </summary>
        public string Job_Name
        {
            get { return _Job_Name; }
            set { if (value != null && value.Length > 50) throw new ArgumentOutOfRangeException("Job_Name", "Sage.ALLAREL.dbo.RFI_List.Job_Name.Length cannot be greater than 50."); _Job_Name = value; _Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// RFI_List.Contact_name
        /// </summary>
        public string Contact_name
        {
            get { return _Contact_name; }
            set { if (value != null && value.Length > 69) throw new ArgumentOutOfRangeException("Contact_name", "Sage.ALLAREL.dbo.RFI_List.Contact_name.Length cannot be greater than 69."); _Contact_name = value; _Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// RFI_List.RNUM_Sort_Key
        /// <para>Zero padded version of the RFI Number for sorting purposes, length is 35 (9 zeroes + remainder of RFI Number) + current database 8 length (ALLARELData)</para> 
        /// </summary>
        public string RNUM_Sort_Key
        {
            get { return _RNUM_Sort_Key; }
            set { if (value != null && value.Length > 43) throw new ArgumentOutOfRangeException("RNUM_Sort_Key", "Sage.ALLAREL.dbo.RFI_List.RNUM_Sort_Key.Length cannot be greater than 43."); _RNUM_Sort_Key = value; _Modified = DateTime.UtcNow; }
        }

        #endregion
        #region Properties
        /// <summary>
        /// RFI_List._AttachmentsCount
        /// </summary>
        public int? _AttachmentsCount
        {
            get { return __AttachmentsCount; }
            set { __AttachmentsCount = value; _Modified = DateTime.UtcNow; }
        }

        #endregion
        #region GetRecord
        #region GetRecords

        /// <summary>
        /// Select all rows from [dbo].[RFI_List].
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>Sage.ALLAREL.dbo.RFI_List.PrimaryKeyContainer.</returns>
        public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            var result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦S]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            result._Dirty = false;
            return result;
        }

        /// <summary>
        /// Select all rows from [dbo].[RFI_List] as an ordered list (not keyed).
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>List&lt;Sage.ALLAREL.dbo.RFI_List&gt;.</returns>
        public static List<RFI_List> SelectList(Transaction transaction, int skip =0, int take =int.MaxValue)
        {
            var result = new List<RFI_List>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦S]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Select_ One_By _Id on [dbo].[RFI_List].
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="id"><see cref="Guid"/> to find.</param>
        /// <returns>A <see cref="RFI_List"/> with the matching key or null.</returns>
        public static RFI_List SelectOne_By_Id(Transaction transaction, Guid id)
        {
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Id", id);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦_Id]", null))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        var item = new RFI_List();
                        RFI_List.Read(reader, item);
                        return item;
                    }
                }
            }
            return null;
        }

          /// <summary>
        /// Select ALLAREL.dbo.RFI_List's by Job_Index.
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>Sage.ALLAREL.dbo.RFI_List.PrimaryKeyContainer.</returns>
        public static RFI_List.PrimaryKeyContainer Select_By_Job_Index(Transaction transaction, int? Job_Index, int skip = 0, int take = int.MaxValue)
        {
            var result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Job_Index", Job_Index);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦Job_Index]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }


          /// <summary>
        /// Select ALLAREL.dbo.RFI_List's by Date.
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>Sage.ALLAREL.dbo.RFI_List.PrimaryKeyContainer.</returns>
        public static RFI_List.PrimaryKeyContainer Select_By_Date(Transaction transaction, DateTime? Date, int skip = 0, int take = int.MaxValue)
        {
            var result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Date", Date);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦Date]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }


          /// <summary>
        /// Select ALLAREL.dbo.RFI_List's by Returned_Date.
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>Sage.ALLAREL.dbo.RFI_List.PrimaryKeyContainer.</returns>
        public static RFI_List.PrimaryKeyContainer Select_By_Returned_Date(Transaction transaction, DateTime? Returned_Date, int skip = 0, int take = int.MaxValue)
        {
            var result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Returned_Date", Returned_Date);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦Returned_Date]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }


          /// <summary>
        /// Select ALLAREL.dbo.RFI_List's by Forwarded_Date.
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>Sage.ALLAREL.dbo.RFI_List.PrimaryKeyContainer.</returns>
        public static RFI_List.PrimaryKeyContainer Select_By_Forwarded_Date(Transaction transaction, DateTime? Forwarded_Date, int skip = 0, int take = int.MaxValue)
        {
            var result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Forwarded_Date", Forwarded_Date);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦Forwarded_Date]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }


          /// <summary>
        /// Select ALLAREL.dbo.RFI_List's by Subject.
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>Sage.ALLAREL.dbo.RFI_List.PrimaryKeyContainer.</returns>
        public static RFI_List.PrimaryKeyContainer Select_By_Subject(Transaction transaction, string Subject, int skip = 0, int take = int.MaxValue)
        {
            var result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Subject", Subject);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦Subject]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }


          /// <summary>
        /// Select ALLAREL.dbo.RFI_List's by Number.
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>Sage.ALLAREL.dbo.RFI_List.PrimaryKeyContainer.</returns>
        public static RFI_List.PrimaryKeyContainer Select_By_Number(Transaction transaction, string Number, int skip = 0, int take = int.MaxValue)
        {
            var result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Number", Number);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦Number]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }


          /// <summary>
        /// Select ALLAREL.dbo.RFI_List's by RFI_Status.
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>Sage.ALLAREL.dbo.RFI_List.PrimaryKeyContainer.</returns>
        public static RFI_List.PrimaryKeyContainer Select_By_RFI_Status(Transaction transaction, string RFI_Status, int skip = 0, int take = int.MaxValue)
        {
            var result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("RFI_Status", RFI_Status);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦RFI_Status]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }


          /// <summary>
        /// Select ALLAREL.dbo.RFI_List's by Required_Date.
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>Sage.ALLAREL.dbo.RFI_List.PrimaryKeyContainer.</returns>
        public static RFI_List.PrimaryKeyContainer Select_By_Required_Date(Transaction transaction, DateTime? Required_Date, int skip = 0, int take = int.MaxValue)
        {
            var result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Required_Date", Required_Date);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦Required_Date]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }


          /// <summary>
        /// Select ALLAREL.dbo.RFI_List's by DateTime_Stamp.
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>Sage.ALLAREL.dbo.RFI_List.PrimaryKeyContainer.</returns>
        public static RFI_List.PrimaryKeyContainer Select_By_DateTime_Stamp(Transaction transaction, DateTime? DateTime_Stamp, int skip = 0, int take = int.MaxValue)
        {
            var result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("DateTime_Stamp", DateTime_Stamp);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦DateTime_Stamp]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }


          /// <summary>
        /// Select ALLAREL.dbo.RFI_List's by Closed.
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>Sage.ALLAREL.dbo.RFI_List.PrimaryKeyContainer.</returns>
        public static RFI_List.PrimaryKeyContainer Select_By_Closed(Transaction transaction, bool? Closed, int skip = 0, int take = int.MaxValue)
        {
            var result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Closed", Closed);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦Closed]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }


          /// <summary>
        /// Select ALLAREL.dbo.RFI_List's by Urgency.
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>Sage.ALLAREL.dbo.RFI_List.PrimaryKeyContainer.</returns>
        public static RFI_List.PrimaryKeyContainer Select_By_Urgency(Transaction transaction, string Urgency, int skip = 0, int take = int.MaxValue)
        {
            var result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Urgency", Urgency);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦Urgency]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }


          /// <summary>
        /// Select ALLAREL.dbo.RFI_List's by Answered_Date.
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>Sage.ALLAREL.dbo.RFI_List.PrimaryKeyContainer.</returns>
        public static RFI_List.PrimaryKeyContainer Select_By_Answered_Date(Transaction transaction, DateTime? Answered_Date, int skip = 0, int take = int.MaxValue)
        {
            var result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Answered_Date", Answered_Date);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦Answered_Date]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }


          /// <summary>
        /// Select ALLAREL.dbo.RFI_List's by Job.
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>Sage.ALLAREL.dbo.RFI_List.PrimaryKeyContainer.</returns>
        public static RFI_List.PrimaryKeyContainer Select_By_Job(Transaction transaction, string Job, int skip = 0, int take = int.MaxValue)
        {
            var result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Job", Job);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦Job]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }


          /// <summary>
        /// Select ALLAREL.dbo.RFI_List's by Job_Name.
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>Sage.ALLAREL.dbo.RFI_List.PrimaryKeyContainer.</returns>
        public static RFI_List.PrimaryKeyContainer Select_By_Job_Name(Transaction transaction, string Job_Name, int skip = 0, int take = int.MaxValue)
        {
            var result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Job_Name", Job_Name);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦Job_Name]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }


          /// <summary>
        /// Select ALLAREL.dbo.RFI_List's by Contact_name.
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>Sage.ALLAREL.dbo.RFI_List.PrimaryKeyContainer.</returns>
        public static RFI_List.PrimaryKeyContainer Select_By_Contact_name(Transaction transaction, string Contact_name, int skip = 0, int take = int.MaxValue)
        {
            var result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Contact_name", Contact_name);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦Contact_name]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }


          /// <summary>
        /// Select ALLAREL.dbo.RFI_List's by RNUM_Sort_Key.
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>Sage.ALLAREL.dbo.RFI_List.PrimaryKeyContainer.</returns>
        public static RFI_List.PrimaryKeyContainer Select_By_RNUM_Sort_Key(Transaction transaction, string RNUM_Sort_Key, int skip = 0, int take = int.MaxValue)
        {
            var result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("RNUM_Sort_Key", RNUM_Sort_Key);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦RNUM_Sort_Key]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }


          /// <summary>
        /// Select ALLAREL.dbo.RFI_List's by Job_Index as an ordered list (not keyed).
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>List&lt;Sage.ALLAREL.dbo.RFI_List&gt;.</returns>
        public static List<RFI_List> SelectList_By_Job_Index(Transaction transaction, int? Job_Index, int skip = 0, int take = int.MaxValue)
        {
            var result = new List<RFI_List>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Job_Index", Job_Index);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦Job_Index]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }


          /// <summary>
        /// Select ALLAREL.dbo.RFI_List's by Date as an ordered list (not keyed).
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>List&lt;Sage.ALLAREL.dbo.RFI_List&gt;.</returns>
        public static List<RFI_List> SelectList_By_Date(Transaction transaction, DateTime? Date, int skip = 0, int take = int.MaxValue)
        {
            var result = new List<RFI_List>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Date", Date);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦Date]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }


          /// <summary>
        /// Select ALLAREL.dbo.RFI_List's by Returned_Date as an ordered list (not keyed).
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>List&lt;Sage.ALLAREL.dbo.RFI_List&gt;.</returns>
        public static List<RFI_List> SelectList_By_Returned_Date(Transaction transaction, DateTime? Returned_Date, int skip = 0, int take = int.MaxValue)
        {
            var result = new List<RFI_List>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Returned_Date", Returned_Date);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦Returned_Date]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }


          /// <summary>
        /// Select ALLAREL.dbo.RFI_List's by Forwarded_Date as an ordered list (not keyed).
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>List&lt;Sage.ALLAREL.dbo.RFI_List&gt;.</returns>
        public static List<RFI_List> SelectList_By_Forwarded_Date(Transaction transaction, DateTime? Forwarded_Date, int skip = 0, int take = int.MaxValue)
        {
            var result = new List<RFI_List>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Forwarded_Date", Forwarded_Date);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦Forwarded_Date]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }


          /// <summary>
        /// Select ALLAREL.dbo.RFI_List's by Subject as an ordered list (not keyed).
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>List&lt;Sage.ALLAREL.dbo.RFI_List&gt;.</returns>
        public static List<RFI_List> SelectList_By_Subject(Transaction transaction, string Subject, int skip = 0, int take = int.MaxValue)
        {
            var result = new List<RFI_List>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Subject", Subject);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦Subject]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }


          /// <summary>
        /// Select ALLAREL.dbo.RFI_List's by Number as an ordered list (not keyed).
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>List&lt;Sage.ALLAREL.dbo.RFI_List&gt;.</returns>
        public static List<RFI_List> SelectList_By_Number(Transaction transaction, string Number, int skip = 0, int take = int.MaxValue)
        {
            var result = new List<RFI_List>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Number", Number);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦Number]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }


          /// <summary>
        /// Select ALLAREL.dbo.RFI_List's by RFI_Status as an ordered list (not keyed).
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>List&lt;Sage.ALLAREL.dbo.RFI_List&gt;.</returns>
        public static List<RFI_List> SelectList_By_RFI_Status(Transaction transaction, string RFI_Status, int skip = 0, int take = int.MaxValue)
        {
            var result = new List<RFI_List>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("RFI_Status", RFI_Status);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦RFI_Status]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }


          /// <summary>
        /// Select ALLAREL.dbo.RFI_List's by Required_Date as an ordered list (not keyed).
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>List&lt;Sage.ALLAREL.dbo.RFI_List&gt;.</returns>
        public static List<RFI_List> SelectList_By_Required_Date(Transaction transaction, DateTime? Required_Date, int skip = 0, int take = int.MaxValue)
        {
            var result = new List<RFI_List>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Required_Date", Required_Date);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦Required_Date]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }


          /// <summary>
        /// Select ALLAREL.dbo.RFI_List's by DateTime_Stamp as an ordered list (not keyed).
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>List&lt;Sage.ALLAREL.dbo.RFI_List&gt;.</returns>
        public static List<RFI_List> SelectList_By_DateTime_Stamp(Transaction transaction, DateTime? DateTime_Stamp, int skip = 0, int take = int.MaxValue)
        {
            var result = new List<RFI_List>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("DateTime_Stamp", DateTime_Stamp);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦DateTime_Stamp]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }


          /// <summary>
        /// Select ALLAREL.dbo.RFI_List's by Closed as an ordered list (not keyed).
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>List&lt;Sage.ALLAREL.dbo.RFI_List&gt;.</returns>
        public static List<RFI_List> SelectList_By_Closed(Transaction transaction, bool? Closed, int skip = 0, int take = int.MaxValue)
        {
            var result = new List<RFI_List>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Closed", Closed);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦Closed]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }


          /// <summary>
        /// Select ALLAREL.dbo.RFI_List's by Urgency as an ordered list (not keyed).
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>List&lt;Sage.ALLAREL.dbo.RFI_List&gt;.</returns>
        public static List<RFI_List> SelectList_By_Urgency(Transaction transaction, string Urgency, int skip = 0, int take = int.MaxValue)
        {
            var result = new List<RFI_List>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Urgency", Urgency);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦Urgency]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }


          /// <summary>
        /// Select ALLAREL.dbo.RFI_List's by Answered_Date as an ordered list (not keyed).
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>List&lt;Sage.ALLAREL.dbo.RFI_List&gt;.</returns>
        public static List<RFI_List> SelectList_By_Answered_Date(Transaction transaction, DateTime? Answered_Date, int skip = 0, int take = int.MaxValue)
        {
            var result = new List<RFI_List>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Answered_Date", Answered_Date);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦Answered_Date]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }


          /// <summary>
        /// Select ALLAREL.dbo.RFI_List's by Job as an ordered list (not keyed).
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>List&lt;Sage.ALLAREL.dbo.RFI_List&gt;.</returns>
        public static List<RFI_List> SelectList_By_Job(Transaction transaction, string Job, int skip = 0, int take = int.MaxValue)
        {
            var result = new List<RFI_List>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Job", Job);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦Job]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }


          /// <summary>
        /// Select ALLAREL.dbo.RFI_List's by Job_Name as an ordered list (not keyed).
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>List&lt;Sage.ALLAREL.dbo.RFI_List&gt;.</returns>
        public static List<RFI_List> SelectList_By_Job_Name(Transaction transaction, string Job_Name, int skip = 0, int take = int.MaxValue)
        {
            var result = new List<RFI_List>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Job_Name", Job_Name);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦Job_Name]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }


          /// <summary>
        /// Select ALLAREL.dbo.RFI_List's by Contact_name as an ordered list (not keyed).
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>List&lt;Sage.ALLAREL.dbo.RFI_List&gt;.</returns>
        public static List<RFI_List> SelectList_By_Contact_name(Transaction transaction, string Contact_name, int skip = 0, int take = int.MaxValue)
        {
            var result = new List<RFI_List>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Contact_name", Contact_name);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦Contact_name]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }


          /// <summary>
        /// Select ALLAREL.dbo.RFI_List's by RNUM_Sort_Key as an ordered list (not keyed).
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="skip">Number of rows to skip before gathering results (optional).</param>
        /// <param name="take">Number of rows to return (optional).</param>
        /// <returns>List&lt;Sage.ALLAREL.dbo.RFI_List&gt;.</returns>
        public static List<RFI_List> SelectList_By_RNUM_Sort_Key(Transaction transaction, string RNUM_Sort_Key, int skip = 0, int take = int.MaxValue)
        {
            var result = new List<RFI_List>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("RNUM_Sort_Key", RNUM_Sort_Key);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[RFI_List¦B¦RNUM_Sort_Key]", null))
                {
                    if (reader.HasRows)
                    {
                        RFI_List.Read(reader, result);
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Finds Sage.ALLAREL.dbo.RFI_List's using given criteria and orders the results.
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="whereTerms">Where terms.</param>
        /// <param name="orderBy">Order by criteria.</param>
        /// <returns>PrimaryKeyContainer.</returns>
        public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            var result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                //WhereTerms needed
                if (whereTerms == null)
                    whereTerms = new WhereTerms();

                //OrderTerms needed
                if (orderBy == null)
                {
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }

                //if were going to return less then the whole dataset, we need to include a count
                var returnTotalCount = (orderBy.Skip != 0 || orderBy.Take != int.MaxValue);

                whereTerms.BindParameters(command);
                var overallCountStatement = string.Empty;
                var dateNow = string.Empty;

                //are we requested to do date overrides in our criteria?
                if (whereTerms.NeedsDateNow())
                    dateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

                //if we want the total count, declare the total count statement
                if (returnTotalCount)
                    overallCountStatement = $"SELECT COUNT_BIG(*) FROM [dbo].[RFI_List] {whereTerms};";


                var sql = $@"{dateNow}
{overallCountStatement}
DECLARE @_Ids [dbo].[RFI_List.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[RFI_List] {whereTerms} {orderBy};
EXEC [dbo].[RFI_List¦B¦_Ids] @_Ids;";
                sql = transaction.Connection.Database.AdjustCollation(sql);

                //execute the query
                using (Reader reader = command.ExecuteQuery(sql, null))
                {
                    //we need to grab the total count
                    if (returnTotalCount)
                    {
                        //grab the count for the # of items that would match the query
                        if (reader.HasRows && reader.Read())
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        if (reader.NextResult() && reader.HasRows)
                            Read(reader, result);
                    }
                    else //no total count
                    {
                        if (reader.HasRows)
                            Read(reader, result);

                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Finds Sage.ALLAREL.dbo.RFI_List's using given criteria and orders the results.
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="whereTerms">Where terms.</param>
        /// <param name="orderBy">Order by criteria.</param>
        /// <returns>List.</returns>
        public static List<RFI_List> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            var result = new List<RFI_List>();
            using (Command command = transaction.CreateCommand())
            {
                //WhereTerms needed
                if (whereTerms == null)
                    whereTerms = new WhereTerms();

                //OrderTerms needed
                if (orderBy == null)
                {
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }

                //if were going to return less then the whole dataset, we need to include a count
                var returnTotalCount = (orderBy.Skip != 0 || orderBy.Take != int.MaxValue);

                whereTerms.BindParameters(command);
                var overallCountStatement = string.Empty;
                var dateNow = string.Empty;

                //are we requested to to date overrides in our criteria?
                if (whereTerms.NeedsDateNow())
                    dateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

                //if we want the total count, declare the total count statement
                if (returnTotalCount)
                    overallCountStatement = $"SELECT COUNT_BIG(*) FROM [dbo].[RFI_List] {whereTerms};";


                var sql = $@"{dateNow}
{overallCountStatement}
DECLARE @_Ids [dbo].[RFI_List.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[RFI_List] {whereTerms} {orderBy};
EXEC [dbo].[RFI_List¦B¦_Ids] @_Ids;";
                sql = transaction.Connection.Database.AdjustCollation(sql);

                //execute the query
                using (Reader reader = command.ExecuteQuery(sql, null))
                {
                    //we need to read count
                    if (returnTotalCount)
                    {
                        if (reader.HasRows && reader.Read()) //grab the count
                            orderBy.TotalRowCount = reader.GetInt64(0);

                        //if we have data execute item read to get our page of results
                        if (reader.NextResult() && reader.HasRows)
                            Read(reader, result);
                    }
                    else //no total count needed
                    {
                        if (reader.HasRows)
                            Read(reader, result);

                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Selects Sage.ALLAREL.dbo.RFI_List's using given criteria, with paging information
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="whereTerms">Where Criteria</param>
        /// <param name="orderBy">Order By</param>
        /// <returns></returns>
        public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            if (orderBy == null)
            {
                orderBy = new OrderByTerms();
                orderBy.Add(RFI_List.SQLColumns._Id, OrderByDirection.Ascending);
            }
            return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy))
            {TotalRowCount = orderBy.TotalRowCount};
        }

         
        /// <summary>
        /// Selects Sage.ALLAREL.dbo.RFI_List's using the search columns and criteria, with paging information
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="whereTerms">Where Criteria</param>
        /// <param name="orderBy">Order By</param>
        /// <param name="searchColumns">Columns to search</param>
        /// <param name="criteria">Search "Criteria"</param>
        /// <returns></returns>
        public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
        {
            var matches = new Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"");
            //multiple args surrounded by quotes are taken as a single match, and quotes are striped out.
            var splitCriteria = matches.Matches(criteria).Cast<Match>()
                .Where(m => m.Groups["match"].Success)
                .Select(m => m.Groups["match"].Value)
                .ToList();

            var criteriaTerm = new WhereTerms(DyadicOperator.Or);
            foreach (var column in searchColumns)
            {
                var columnName = column.ToString();
                var outerTerm = new WhereTerms(DyadicOperator.And);
                foreach (var searchValue in
                    splitCriteria.Where(x => !string.IsNullOrEmpty(x))) //set each arg as required, may turn an or search into an and search
                    outerTerm.Add(columnName, ComparisonOperator.Contains, searchValue);

                criteriaTerm.Add(outerTerm);
            }

            //add the search string criteria to the existing criteria
            var fullCriteria = new WhereTerms(DyadicOperator.And);
            if (whereTerms != null && whereTerms.ToString().Length > 0)
                fullCriteria.Add(whereTerms);
            if (searchColumns.Count > 0 && splitCriteria.Any(x => !string.IsNullOrEmpty(x)))
                fullCriteria.Add(criteriaTerm);

            //perform our normal search
            return SelectEnhancedList_WithCriteriaOrderBy(transaction, fullCriteria,orderBy);
        }
         

        #endregion
        #region GetRecordCount_ByCriteria
        /// <summary>
        /// Get the record count
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="whereTerms">Where terms.</param>
        /// <returns>Long.</returns>
        public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (Command command = transaction.CreateCommand())
            {
                //where needed
                if (whereTerms == null)
                    whereTerms = new WhereTerms();

                whereTerms.BindParameters(command);
                var sql = $@"SELECT COUNT_BIG(*) FROM [dbo].[RFI_List] {whereTerms};";
                if (whereTerms.NeedsDateNow())
                    sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                sql = transaction.Connection.Database.AdjustCollation(sql);
                return (long) command.ExecuteScalar(sql, null);
            }
        }

        /// <summary>
        /// Does the given criteria have rows?
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        /// <param name="whereTerms">Where terms.</param>
        /// <returns>True if any row matches.</returns>
        public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (Command command = transaction.CreateCommand())
            {
                //where needed
                if (whereTerms == null)
                    whereTerms = new WhereTerms();

                whereTerms.BindParameters(command);
                var sql = $@"IF (EXISTS(SELECT * FROM [dbo].[RFI_List] {whereTerms})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);";
                if (whereTerms.NeedsDateNow())
                    sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                sql = transaction.Connection.Database.AdjustCollation(sql);
                return (bool) command.ExecuteScalar(sql, null);
            }
        }

        #endregion
        #region Static Mobile Only Methods

        /// <summary>
        /// Convert mobile prop names to Sql Column Names if they difer
        /// </summary>
        /// <param name="mobilePropertyName"></param>
        /// <returns></returns>
        public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
        {
            switch (mobilePropertyName)
            {
                case nameof(RFIIndex):
                    return "RFI_Index";
                case nameof(JobIndex):
                    return "Job_Index";
                default:
                    return mobilePropertyName;
            }
        }

        /// <summary>
        /// Returns whether or not a we have a matching column for the mobilePropertyName string given
        /// </summary>
        /// <param name="mobilePropertyName"></param>
        /// <returns></returns>
        public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
        {
            // find our Sql Column Name for our Mobile Property name and see if we have our Sql table indexed on that column
            var sqlColumnName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
            switch (sqlColumnName)
            {
                case "Job_Index":
                    return true;
                case "Date":
                    return true;
                case "Returned_Date":
                    return true;
                case "Forwarded_Date":
                    return true;
                case "Subject":
                    return true;
                case "Number":
                    return true;
                case "RFI_Status":
                    return true;
                case "Required_Date":
                    return true;
                case "DateTime_Stamp":
                    return true;
                case "Closed":
                    return true;
                case "Urgency":
                    return true;
                case "Answered_Date":
                    return true;
                case "Job":
                    return true;
                case "Job_Name":
                    return true;
                case "Contact_name":
                    return true;
                case "RNUM_Sort_Key":
                    return true;
                default:
                    return false;
            }
        }

        #endregion
        #region Read(Reader reader, RFI_List item)
        /// <summary>
        /// Read Sage.ALLAREL.dbo.RFI_List's from the provided reader into a List of Sage.ALLAREL.dbo.RFI_List.
        /// </summary>
        /// <param name="reader">Reader.</param>
        /// <param name="item">Item to read into</param>
        /// <param name="columnIndex">Column Index to start reading at</param>
        public static void Read(Reader reader, RFI_List item, ref int columnIndex)
        {
            item._Id = reader.GetGuid(columnIndex++);
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);
            item.RFI_Index = (reader.IsDBNull(columnIndex) ? null : (int?)reader.GetInt32(columnIndex));
            columnIndex++;
            item.Job_Index = (reader.IsDBNull(columnIndex) ? null : (int?)reader.GetInt32(columnIndex));
            columnIndex++;
            item.Date = (reader.IsDBNull(columnIndex) ? null : (DateTime?)reader.GetDateTime(columnIndex));
            columnIndex++;
            item.Returned_Date = (reader.IsDBNull(columnIndex) ? null : (DateTime?)reader.GetDateTime(columnIndex));
            columnIndex++;
            item.Forwarded_Date = (reader.IsDBNull(columnIndex) ? null : (DateTime?)reader.GetDateTime(columnIndex));
            columnIndex++;
            item.Subject = (reader.IsDBNull(columnIndex) ? null : (string)reader.GetString(columnIndex));
            columnIndex++;
            item.Number = (reader.IsDBNull(columnIndex) ? null : (string)reader.GetString(columnIndex));
            columnIndex++;
            item.RFI_Status = (reader.IsDBNull(columnIndex) ? null : (string)reader.GetString(columnIndex));
            columnIndex++;
            item.Required_Date = (reader.IsDBNull(columnIndex) ? null : (DateTime?)reader.GetDateTime(columnIndex));
            columnIndex++;
            item.DateTime_Stamp = (reader.IsDBNull(columnIndex) ? null : (DateTime?)reader.GetDateTime(columnIndex));
            columnIndex++;
            item.Closed = (reader.IsDBNull(columnIndex) ? null : (bool?)reader.GetBoolean(columnIndex));
            columnIndex++;
            item.Urgency = (reader.IsDBNull(columnIndex) ? null : (string)reader.GetString(columnIndex));
            columnIndex++;
            item.Answered_Date = (reader.IsDBNull(columnIndex) ? null : (DateTime?)reader.GetDateTime(columnIndex));
            columnIndex++;
            item.Job = (reader.IsDBNull(columnIndex) ? null : (string)reader.GetString(columnIndex));
            columnIndex++;
            item.Job_Name = (reader.IsDBNull(columnIndex) ? null : (string)reader.GetString(columnIndex));
            columnIndex++;
            item.Contact_name = (reader.IsDBNull(columnIndex) ? null : (string)reader.GetString(columnIndex));
            columnIndex++;
            item.RNUM_Sort_Key = (reader.IsDBNull(columnIndex) ? null : (string)reader.GetString(columnIndex));
            columnIndex++;
            item._AttachmentsCount = (reader.IsDBNull(columnIndex) ? null : (int?)reader.GetInt32(columnIndex));
            columnIndex++;

            //mark this item to the current transaction
            reader.Command.Transaction.EnrollRecord(item);
        }

        /// <summary>
        /// Read a single Sage.ALLAREL.dbo.RFI_List from the reader
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="item"></param>
        public static void Read(Reader reader, RFI_List item)
        {
            int index = 0;
            Read(reader, item, ref index);
        }
        /// <summary>
        /// Read Sage.ALLAREL.dbo.RFI_List's from the provided reader.
        /// </summary>
        /// <param name="reader">Reader.</param>
        /// <param name="result">PrimaryKeyContainer to Read item's into.</param>
        public static void Read(Reader reader, PrimaryKeyContainer result)
        {
            while (reader.Read())
            {
                int index = 0;
                var item = new RFI_List {Database = reader.Command.Transaction.Connection.Database};
                Read(reader, item, ref index);
                result.Add(item._Id, item);
            }
            result._Dirty = false;
        }

        /// <summary>
        /// Read Sage.ALLAREL.dbo.RFI_List's from the provided reader.
        /// </summary>
        /// <param name="reader">Reader.</param>
        /// <param name="orderedResult">List of ALLAREL.dbo.RFI_List to Read item's into.</param>
        public static void Read(Reader reader, List<RFI_List> orderedResult)
        {
            while (reader.Read())
            {
                int index = 0;
                var item = new RFI_List {Database = reader.Command.Transaction.Connection.Database};
                Read(reader, item, ref index);
                orderedResult.Add(item);
            }
        }

        #endregion

        #endregion
        #region Helpers
        #region Cast Column values

        private static object[] CastColumn(IndexedSQLColumns column, object[] values)
        {
            var castValues = new List<object>(values.Length);
            foreach (var value in values)
                switch (column)
                {
                    case IndexedSQLColumns.Job_Index:
                        castValues.Add(Convert.ToInt32(value));
                        break;
                    case IndexedSQLColumns.Date:
                        castValues.Add(Convert.ToDateTime(value));
                        break;
                    case IndexedSQLColumns.Returned_Date:
                        castValues.Add(Convert.ToDateTime(value));
                        break;
                    case IndexedSQLColumns.Forwarded_Date:
                        castValues.Add(Convert.ToDateTime(value));
                        break;
                    case IndexedSQLColumns.Subject:
                        castValues.Add(Convert.ToString(value));
                        break;
                    case IndexedSQLColumns.Number:
                        castValues.Add(Convert.ToString(value));
                        break;
                    case IndexedSQLColumns.RFI_Status:
                        castValues.Add(Convert.ToString(value));
                        break;
                    case IndexedSQLColumns.Required_Date:
                        castValues.Add(Convert.ToDateTime(value));
                        break;
                    case IndexedSQLColumns.DateTime_Stamp:
                        castValues.Add(Convert.ToDateTime(value));
                        break;
                    case IndexedSQLColumns.Closed:
                        castValues.Add(Convert.ToBoolean(value));
                        break;
                    case IndexedSQLColumns.Urgency:
                        castValues.Add(Convert.ToString(value));
                        break;
                    case IndexedSQLColumns.Answered_Date:
                        castValues.Add(Convert.ToDateTime(value));
                        break;
                    case IndexedSQLColumns.Job:
                        castValues.Add(Convert.ToString(value));
                        break;
                    case IndexedSQLColumns.Job_Name:
                        castValues.Add(Convert.ToString(value));
                        break;
                    case IndexedSQLColumns.Contact_name:
                        castValues.Add(Convert.ToString(value));
                        break;
                    case IndexedSQLColumns.RNUM_Sort_Key:
                        castValues.Add(Convert.ToString(value));
                        break;
                    default:
                        castValues.Add(value);
                        break;
                } 
            
            return castValues.ToArray();
        }

        private static object[] CastColumn(SQLColumns column, object[] values)
        {
            var castValues = new List<object>(values.Length);
            foreach (var value in values)
                switch (column)
                {
                    case SQLColumns._Id:
                        castValues.Add(Guid.Parse(value.ToString()));
                        break;
                    case SQLColumns.RFI_Index:
                        castValues.Add(Convert.ToInt32(value));
                        break;
                    case SQLColumns.Job_Index:
                        castValues.Add(Convert.ToInt32(value));
                        break;
                    case SQLColumns.Date:
                        castValues.Add(Convert.ToDateTime(value));
                        break;
                    case SQLColumns.Returned_Date:
                        castValues.Add(Convert.ToDateTime(value));
                        break;
                    case SQLColumns.Forwarded_Date:
                        castValues.Add(Convert.ToDateTime(value));
                        break;
                    case SQLColumns.Subject:
                        castValues.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Number:
                        castValues.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.RFI_Status:
                        castValues.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Required_Date:
                        castValues.Add(Convert.ToDateTime(value));
                        break;
                    case SQLColumns.DateTime_Stamp:
                        castValues.Add(Convert.ToDateTime(value));
                        break;
                    case SQLColumns.Closed:
                        castValues.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Urgency:
                        castValues.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Answered_Date:
                        castValues.Add(Convert.ToDateTime(value));
                        break;
                    case SQLColumns.Job:
                        castValues.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Job_Name:
                        castValues.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Contact_name:
                        castValues.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.RNUM_Sort_Key:
                        castValues.Add(Convert.ToString(value));
                        break;
                    case SQLColumns._AttachmentsCount:
                        castValues.Add(Convert.ToInt32(value));
                        break;
                    default:
                        castValues.Add(value);
                        break;
                }

            return castValues.ToArray();
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Create a new, empty Sage.ALLAREL.dbo.RFI_List.
        /// </summary>
        public RFI_List() { }
        
        /// <summary>
        /// Columns read from SQL
        /// </summary>
        public static string[] SQLColumnNames { get; } = new string[] {
            "_Id",
            "_RowVersion",
            "RFI_Index",
            "Job_Index",
            "Date",
            "Returned_Date",
            "Forwarded_Date",
            "Subject",
            "Number",
            "RFI_Status",
            "Required_Date",
            "DateTime_Stamp",
            "Closed",
            "Urgency",
            "Answered_Date",
            "Job",
            "Job_Name",
            "Contact_name",
            "RNUM_Sort_Key",
            "_AttachmentsCount"
        };

        /// <summary>
        /// Enumerable names of fields we read from sql, used for dynamic fetches
        /// </summary>
        public string[] SQLColumnNamesList => SQLColumnNames;
        #endregion

        #region Container Classes

        /// <summary>
        /// [dbo].[RFI_List] Sage.PersistentStorage.PrimaryKey
        /// </summary>
        public new class PrimaryKey : GuidRecord.PrimaryKey
        {


            /// <summary>
            /// Create a strongly typed PrimaryKey.
            /// </summary>
            /// <param name="other">PrimaryKey with internal value.</param>
            public PrimaryKey(PrimaryKey other)
                : base(other)
            { }

            /// <summary>
            /// Create a strongly typed PrimaryKey based on the item.
            /// </summary>
            /// <param name="item">RFI_List containing values.</param>
            public PrimaryKey(RFI_List item)
                : base(item)
            { }

            /// <summary>
            /// Create a strongly typed PrimaryKey from a compatable value.
            /// </summary>
            /// <param name="id">Guid value.</param>
            public PrimaryKey(Guid id) : base(id) {}

            /// <summary>
            /// Guid to Sage.ALLAREL.dbo.RFI_List._Id
            /// </summary>
            /// <param name="id">Id of RFI_List._Id.</param>
            public static implicit operator PrimaryKey(Guid id)
            {
                return new PrimaryKey(id);
            }

            /// <summary>
            /// Sage.ALLAREL.dbo.RFI_List  to Guid _Id
            /// </summary>
            /// <param name="key">PrimaryKey.</param>
            public static implicit operator Guid(PrimaryKey key)
            {
                return key.Id;
            }

            /// <summary>
            /// PrimaryKey to RFI_List
            /// </summary>
            /// <param name="item"> item.</param>
            public static implicit operator PrimaryKey(RFI_List item)
            {
                return new PrimaryKey(item._Id);
            }
        }

        /// <summary>
        /// Container for Sage.ALLAREL.dbo.RFI_List's.
        /// </summary>
        public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, RFI_List>
        {
            private bool _dirty;
            private readonly List<RFI_List> _deleted = new List<RFI_List>();

            /// <summary>
            /// Returns all the items as an ordered list
            /// </summary>
            /// <returns></returns>
            public List<RFI_List> ToList()
            {
                return this.Values.ToList();
            }

            /// <summary>
            /// Total number of rows matching the same criteria, if no where criteria was used, this is the same as rows in the
            /// table
            /// </summary>
            public int? TotalCount { get; set; }

            /// <summary>
            /// Is there something to write to the database?
            /// </summary>
            public bool _Dirty
            {
                get
                {
                    // Something to write if any item is marked dirty.
                    foreach (RFI_List item in this.Values)
                        if (item._Dirty)
                            return true;

                    // Something to write if we decided we're dirty.
                    return _dirty;
                }
                set { _dirty = value; }
            }

            public void EnrollInTransaction(Transaction transaction)
            {
                foreach (RFI_List item in Values)
                    transaction.EnrollRecord(item);
            }

            /// <summary>
            /// Add a Sage.ALLAREL.dbo.RFI_List using a strongly typed PrimaryKey.
            /// </summary>
            /// <param name="key">PrimaryKey.</param>
            /// <param name="item">Sage.ALLAREL.dbo.RFI_List item.</param>
            public void Add(PrimaryKey key, RFI_List item)
            {
                base.Add(key, item);
                _dirty = true;
            }

            /// <summary>
            /// Add a Sage.ALLAREL.dbo.RFI_List using the embedded PrimaryKey.
            /// </summary>
            /// <param name="item">Sage.ALLAREL.dbo.RFI_List item.</param>
            public void Add(RFI_List item)
            {
                base.Add(new PrimaryKey(item), item);
                _dirty = true;
            }

            /// <summary>
            /// Clears the Records
            /// </summary>
            public new void Clear()
            {
                _deleted.AddRange(Values);
                _dirty = true;
                base.Clear();
            }

            /// <summary>
            /// Remove a Sage.ALLAREL.dbo.RFI_List by PrimaryKey
            /// </summary>
            /// <param name="key">PrimaryKey of Sage.ALLAREL.dbo.RFI_List to remove.</param>
            public new bool Remove(PrimaryKey key)
            {
                if (!ContainsKey(key)) return false;
                _deleted.Add(this[key]);
                _dirty = true;
                return base.Remove(key);
            }
        }

        /// <summary>
        /// List extension that includes paging information
        /// </summary>
        [DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList
        {
            public readonly List<RFI_List> list = new List<RFI_List>();

            /// <summary>
            /// Nothing special about this, just the fact that we wrote it.
            /// </summary>
            public EnhancedList() { }

            /// <summary>
            /// Nothing special about this either, just the fact that we wrote it.
            /// </summary>
            /// <param name="capacity"></param>
            public EnhancedList(int capacity)
            {
                list.Capacity = capacity;
            }

            /// <summary>
            /// Wraps an existing list.
            /// </summary>
            /// <param name="other"></param>
            public EnhancedList(List<RFI_List> other)
            {
                list = other;
            }

            /// <param name="item"></param>
            public void Add(RFI_List item)
            {
                list.Add(item);
            }

            /// <param name="items"></param>
            public void AddRange(IEnumerable<RFI_List> items)
            {
                list.AddRange(items);
            }

            /// <param name="item"></param>
            public int BinarySearch(RFI_List item)
            {
                return list.BinarySearch(item);
            }

            /// <param name="comparer"></param>
            /// <param name="item"></param>
            public int BinarySearch(RFI_List item, IComparer<RFI_List> comparer)
            {
                return list.BinarySearch(item, comparer);
            }

            /// <param name="item"></param>
            /// <param name="count"></param>
            /// <param name="index"></param>
            /// <param name="comparer"></param>
            public int BinarySearch(int index, int count, RFI_List item, IComparer<RFI_List> comparer)
            {
                return list.BinarySearch(index, count, item, comparer);
            }

            public int Capacity
            {
                get { return list.Capacity; }
                set { list.Capacity = value; }
            }

            public void Clear()
            {
                list.Clear();
            }

            /// <param name="item"></param>
            public bool Contains(RFI_List item)
            {
                return list.Contains(item);
            }

            /// <param name="array"></param>
            public void CopyTo(RFI_List[] array)
            {
                list.CopyTo(array);
            }

            /// <param name="array"></param>
            /// <param name="arrayIndex"></param>
            public void CopyTo(RFI_List[] array, int arrayIndex)
            {
                list.CopyTo(array, arrayIndex);
            }

            /// <param name="array"></param>
            /// <param name="arrayIndex"></param>
            /// <param name="count"></param>
            /// <param name="index"></param>
            public void CopyTo(int index, RFI_List[] array, int arrayIndex, int count)
            {
                list.CopyTo(index, array, arrayIndex, count);
            }

            public int Count
            {
                get { return list.Count; }
            }

            /// <param name="match"></param>
            public bool Exists(Predicate<RFI_List> match)
            {
                return list.Exists(match);
            }

            /// <param name="match"></param>
            public RFI_List Find(Predicate<RFI_List> match)
            {
                return list.Find(match);
            }

            /// <param name="match"></param>
            public List<RFI_List> FindAll(Predicate<RFI_List> match)
            {
                return list.FindAll(match);
            }

            /// <param name="match"></param>
            public int FindIndex(Predicate<RFI_List> match)
            {
                return list.FindIndex(match);
            }

            /// <param name="match"></param>
            /// <param name="startIndex"></param>
            public int FindIndex(int startIndex, Predicate<RFI_List> match)
            {
                return list.FindIndex(startIndex, match);
            }

            /// <param name="match"></param>
            /// <param name="startIndex"></param>
            /// <param name="count"></param>
            public int FindIndex(int startIndex, int count, Predicate<RFI_List> match)
            {
                return list.FindIndex(startIndex, count, match);
            }

            /// <param name="match"></param>
            public RFI_List FindLast(Predicate<RFI_List> match)
            {
                return list.FindLast(match);
            }

            /// <param name="match"></param>
            public int FindLastIndex(Predicate<RFI_List> match)
            {
                return list.FindLastIndex(match);
            }

            /// <param name="match"></param>
            /// <param name="startIndex"></param>
            public int FindLastIndex(int startIndex, Predicate<RFI_List> match)
            {
                return list.FindLastIndex(startIndex, match);
            }

            /// <param name="match"></param>
            /// <param name="count"></param>
            /// <param name="startIndex"></param>
            public int FindLastIndex(int startIndex, int count, Predicate<RFI_List> match)
            {
                return list.FindLastIndex(startIndex, count, match);
            }

            /// <param name="action"></param>
            public void ForEach(Action<RFI_List> action)
            {
                list.ForEach(action);
            }

            public List<RFI_List>.Enumerator GetEnumerator()
            {
                return list.GetEnumerator();
            }

            /// <param name="count"></param>
            /// <param name="index"></param>
            public List<RFI_List> GetRange(int index, int count)
            {
                return list.GetRange(index, count);
            }

            /// <param name="item"></param>
            public int IndexOf(RFI_List item)
            {
                return list.IndexOf(item);
            }

            /// <param name="index"></param>
            /// <param name="item"></param>
            public int IndexOf(RFI_List item, int index)
            {
                return list.IndexOf(item, index);
            }

            /// <param name="count"></param>
            /// <param name="index"></param>
            /// <param name="item"></param>
            public int IndexOf(RFI_List item, int index, int count)
            {
                return list.IndexOf(item, index, count);
            }

            /// <param name="item"></param>
            /// <param name="index"></param>
            public void Insert(int index, RFI_List item)
            {
                list.Insert(index, item);
            }

            /// <param name="collection"></param>
            /// <param name="index"></param>
            public void InsertRange(int index, IEnumerable<RFI_List> collection)
            {
                list.InsertRange(index, collection);
            }

            /// <param name="item"></param>
            public int LastIndexOf(RFI_List item)
            {
                return list.LastIndexOf(item);
            }

            /// <param name="item"></param>
            /// <param name="index"></param>
            public int LastIndexOf(RFI_List item, int index)
            {
                return list.LastIndexOf(item, index);
            }

            /// <param name="count"></param>
            /// <param name="index"></param>
            /// <param name="item"></param>
            public int LastIndexOf(RFI_List item, int index, int count)
            {
                return list.LastIndexOf(item, index, count);
            }

            /// <param name="item"></param>
            public bool Remove(RFI_List item)
            {
                return list.Remove(item);
            }

            /// <param name="match"></param>
            public int RemoveAll(Predicate<RFI_List> match)
            {
                return list.RemoveAll(match);
            }

            /// <param name="index"></param>
            public void RemoveAt(int index)
            {
                list.RemoveAt(index);
            }

            /// <param name="count"></param>
            /// <param name="index"></param>
            public void RemoveRange(int index, int count)
            {
                list.RemoveRange(index, count);
            }

            public void Reverse()
            {
                list.Reverse();
            }

            /// <param name="count"></param>
            /// <param name="index"></param>
            public void Reverse(int index, int count)
            {
                list.Reverse(index, count);
            }

            public void Sort()
            {
                list.Sort();
            }

            /// <param name="comparison"></param>
            public void Sort(Comparison<RFI_List> comparison)
            {
                list.Sort(comparison);
            }

            /// <param name="comparer"></param>
            public void Sort(IComparer<RFI_List> comparer)
            {
                list.Sort(comparer);
            }

            /// <param name="count"></param>
            /// <param name="comparer"></param>
            /// <param name="index"></param>
            public void Sort(int index, int count, IComparer<RFI_List> comparer)
            {
                list.Sort(index, count, comparer);
            }

            public RFI_List[] ToArray()
            {
                return list.ToArray();
            }

            public void TrimExcess()
            {
                list.TrimExcess();
            }

            /// <param name="match"></param>
            public bool TrueForAll(Predicate<RFI_List> match)
            {
                return list.TrueForAll(match);
            }

            /// <summary>
            /// we want to allow list extension methods to work as usual
            /// </summary>
            /// <param name="eList"></param>
            public static implicit operator List<RFI_List>(EnhancedList eList)
            {
                return eList.list;
            }

            public long TotalRowCount { get; set; }
        }
        #endregion

        #region SQLColumn Information (Column Meta Data)

        /// <summary>
        /// ColumnInformation
        /// </summary>
        public class ColumnInformation
        {
            /// <summary>
            /// Gets the proper column meta data from an asciibetical name (case sensitive or otherwise)
            /// </summary>
            /// <param name="columnName"></param>
            /// <param name="ignoreCase"></param>
            /// <returns></returns>
            public static Column GetFromName(string columnName, bool ignoreCase = false)
            {
                // translate string columnName into enum, then pass to GetFromEnum
                return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName,ignoreCase));
            }

            /// <summary>
            /// Gets a Column object of column meta data from an enumerated UniqueIdentifier
            /// </summary>
            /// <param name="column"></param>
            public static Column GetFromEnum(SQLColumns column)
            {
                 switch (column)
                {
                    case SQLColumns._Id:
                        return _Id;
                    case SQLColumns._RowVersion:
                        return _RowVersion;
                    case SQLColumns.RFI_Index:
                        return RFI_Index;
                    case SQLColumns.Job_Index:
                        return Job_Index;
                    case SQLColumns.Date:
                        return Date;
                    case SQLColumns.Returned_Date:
                        return Returned_Date;
                    case SQLColumns.Forwarded_Date:
                        return Forwarded_Date;
                    case SQLColumns.Subject:
                        return Subject;
                    case SQLColumns.Number:
                        return Number;
                    case SQLColumns.RFI_Status:
                        return RFI_Status;
                    case SQLColumns.Required_Date:
                        return Required_Date;
                    case SQLColumns.DateTime_Stamp:
                        return DateTime_Stamp;
                    case SQLColumns.Closed:
                        return Closed;
                    case SQLColumns.Urgency:
                        return Urgency;
                    case SQLColumns.Answered_Date:
                        return Answered_Date;
                    case SQLColumns.Job:
                        return Job;
                    case SQLColumns.Job_Name:
                        return Job_Name;
                    case SQLColumns.Contact_name:
                        return Contact_name;
                    case SQLColumns.RNUM_Sort_Key:
                        return RNUM_Sort_Key;
                    case SQLColumns._AttachmentsCount:
                        return _AttachmentsCount;
                    default:
                        throw new InvalidOperationException("Unknown SQL column Name");
                }
            }

            /// <summary>
            /// Gets a Column object of column meta data from an enumerated IndexedSQLColumn
            /// </summary>
            /// <param name="column"></param>
            public static Column GetFromIndexedEnum(IndexedSQLColumns column)
            {
                switch (column)
                {
                    case IndexedSQLColumns._Id:
                        return _Id;
                    case IndexedSQLColumns.Job_Index:
                        return Job_Index;
                    case IndexedSQLColumns.Date:
                        return Date;
                    case IndexedSQLColumns.Returned_Date:
                        return Returned_Date;
                    case IndexedSQLColumns.Forwarded_Date:
                        return Forwarded_Date;
                    case IndexedSQLColumns.Subject:
                        return Subject;
                    case IndexedSQLColumns.Number:
                        return Number;
                    case IndexedSQLColumns.RFI_Status:
                        return RFI_Status;
                    case IndexedSQLColumns.Required_Date:
                        return Required_Date;
                    case IndexedSQLColumns.DateTime_Stamp:
                        return DateTime_Stamp;
                    case IndexedSQLColumns.Closed:
                        return Closed;
                    case IndexedSQLColumns.Urgency:
                        return Urgency;
                    case IndexedSQLColumns.Answered_Date:
                        return Answered_Date;
                    case IndexedSQLColumns.Job:
                        return Job;
                    case IndexedSQLColumns.Job_Name:
                        return Job_Name;
                    case IndexedSQLColumns.Contact_name:
                        return Contact_name;
                    case IndexedSQLColumns.RNUM_Sort_Key:
                        return RNUM_Sort_Key;
                    default:
                        throw new InvalidOperationException("Unknown indexed SQL column Name");
                }
            }
                                                
            public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
            public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false, null, null, null, null, null, null);
            /// <summary>
            /// RFI_List.RFI_Index
            /// </summary>
            public static readonly Column RFI_Index = new Column("RFI_Index", Datatype.Int, true, null, null, null, null, null, null);            
            /// <summary>
            /// RFI_List.Job_Index
            /// </summary>
            public static readonly Column Job_Index = new Column("Job_Index", Datatype.Int, true, null, null, null, null, null, null);            
            /// <summary>
            /// RFI_List.Date
            /// </summary>
            public static readonly Column Date = new Column("Date", Datatype.DateTime2, true, null, null, null, null, null, null);            
            /// <summary>
            /// RFI_List.Returned_Date
            /// </summary>
            public static readonly Column Returned_Date = new Column("Returned_Date", Datatype.DateTime2, true, null, null, null, null, null, null);            
            /// <summary>
            /// RFI_List.Forwarded_Date
            /// </summary>
            public static readonly Column Forwarded_Date = new Column("Forwarded_Date", Datatype.DateTime2, true, null, null, null, null, null, null);            
            /// <summary>
            /// RFI_List.Subject
            /// </summary>
            public static readonly Column Subject = new Column("Subject", Datatype.NVarchar, true, 0, 105, null, null, null, null);            
            /// <summary>
            /// RFI_List.Number
            /// </summary>
            public static readonly Column Number = new Column("Number", Datatype.NVarchar, true, 0, 17, null, null, null, null);            
            /// <summary>
            /// RFI_List.RFI_Status
            /// </summary>
            public static readonly Column RFI_Status = new Column("RFI_Status", Datatype.NVarchar, true, 0, 25, null, null, null, null);            
            /// <summary>
            /// RFI_List.Required_Date
            /// </summary>
            public static readonly Column Required_Date = new Column("Required_Date", Datatype.DateTime2, true, null, null, null, null, null, null);            
            /// <summary>
            /// RFI_List.DateTime_Stamp
            /// </summary>
            public static readonly Column DateTime_Stamp = new Column("DateTime_Stamp", Datatype.DateTime2, true, null, null, null, null, null, null);            
            /// <summary>
            /// RFI_List.Closed
            /// </summary>
            public static readonly Column Closed = new Column("Closed", Datatype.Bit, true, null, null, null, null, null, null);            
            /// <summary>
            /// RFI_List.Urgency
            /// </summary>
            public static readonly Column Urgency = new Column("Urgency", Datatype.NVarchar, true, 0, 25, null, null, null, null);            
            /// <summary>
            /// RFI_List.Answered_Date
            /// </summary>
            public static readonly Column Answered_Date = new Column("Answered_Date", Datatype.DateTime2, true, null, null, null, null, null, null);            
            /// <summary>
            /// RFI_List.Job
            /// </summary>
            public static readonly Column Job = new Column("Job", Datatype.NVarchar, true, 0, 15, null, null, null, null);            
            /// <summary>
            /// RFI_List.Job_Name
            /// </summary>
            public static readonly Column Job_Name = new Column("Job_Name", Datatype.NVarchar, true, 0, 50, null, null, null, null);            
            /// <summary>
            /// RFI_List.Contact_name
            /// </summary>
            public static readonly Column Contact_name = new Column("Contact_name", Datatype.NVarchar, true, 0, 69, null, null, null, null);            
            /// <summary>
            /// RFI_List.RNUM_Sort_Key
            /// </summary>
            public static readonly Column RNUM_Sort_Key = new Column("RNUM_Sort_Key", Datatype.NVarchar, true, 0, 43, null, null, null, null);            
            public static readonly Column _AttachmentsCount = new Column("_AttachmentsCount", Datatype.Int, true, null, null, null, null, null, null);
        }

        #endregion SQLColumn Information (Column Meta Data)

        #region  WhereTerms

        /// <summary>
        /// Single criterion set for a Sage.SQL.Command.
        /// </summary>
        public class WhereTerm : Sage.SQL.WhereTerm
        {

            /// <summary>
            /// Build a new Sage.ALLAREL.dbo.RFI_List criterion.
            /// </summary>
            /// <param name="column">Name of the column.</param>
            /// <param name="op">Operator to use for comparison.</param>
            /// <param name="values">Value(s) to use for comparison.</param>
            public WhereTerm(string column, string op, params object[] values)
                : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
            { }

            /// <summary>
            /// Build a new Sage.ALLAREL.dbo.RFI_List criterion.
            /// </summary>
            /// <param name="column">Which column.</param>
            /// <param name="op">Operator to use for comparison.</param>
            /// <param name="values">Value(s) to use for comparison.</param>
            public WhereTerm(string column, ComparisonOperator op, params object[] values)
                : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
            { }

            /// <summary>
            /// Build a new Sage.ALLAREL.dbo.RFI_List criterion.
            /// </summary>
            /// <param name="column">Which column.</param>
            /// <param name="op">Operator to use for comparison.</param>
            /// <param name="values">Value(s) to use for comparison.</param>
            public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
                : base(column.ToString(), op, CastColumn(column, values))
            { }

            /// <summary>
            /// Build a new Sage.ALLAREL.dbo.RFI_List criterion.
            /// </summary>
            /// <param name="column">Which column.</param>
            /// <param name="op">Operator to use for comparison.</param>
            /// <param name="values">Value(s) to use for comparison.</param>
            public WhereTerm(Column column, ComparisonOperator op, params object[] values)
                : base(column, op, values)
            { }
        }

        /// <summary>
        /// Criteria groups for a Sage.SQL.Command.
        /// </summary>
        public class WhereTerms : List<WhereTerm>
        {
            private DyadicOperator dyadic = DyadicOperator.And;
            private readonly List<WhereTerms> innerTerms = new List<WhereTerms>();

            /// <summary>
            /// Create a new Where Criteria with And combination.
            /// </summary>
            public WhereTerms() { }

            /// <summary>
            /// Create a new Where Criteria with provided dyadic combination.  String must be "And" or "Or".
            /// </summary>
            /// <param name="dyadicOperator">Operator to use to combine WhereTerm's</param>
            public WhereTerms(string dyadicOperator)
            {
                dyadic = (DyadicOperator)dyadicOperator;
            }

            /// <summary>
            /// Create a new Where Criteria with provided dyadic combination.
            /// </summary>
            /// <param name="dyadicOperator">Operator to use to combine WhereTerm's</param>
            public WhereTerms(DyadicOperator dyadicOperator)
            {
                dyadic = dyadicOperator;
            }

            public void Add(string columnName, string op, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values);
            }

            public void Add(string columnName, ComparisonOperator op, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
            }

            public void Add(string columnName, string op,bool caseSensitive, params object[] values)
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

            public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
            {
                Add(column, op, false, values);
            }

            public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
            {
                Add(column, (ComparisonOperator)op, caseSensitive, values);
            }

            public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                var whereTerm = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
                whereTerm.CaseSensitive = caseSensitive;
                base.Add(whereTerm);
            }

            public void Add(WhereTerms inner)
            {
                innerTerms.Add(inner);
            }

            public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
            {
                var orClause = new WhereTerms(DyadicOperator.Or);
                foreach (var column in columns)
                    orClause.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                Add(orClause);
            }

            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
            {
                var orClause = new WhereTerms(DyadicOperator.Or);
                foreach (var columnName in columns)
                    orClause.Add(columnName, ComparisonOperator.Contains, caseSensitive, criteria);
                Add(orClause);
            }

            public void SearchAllColumns(string criteria, bool caseSensitive)
            {
                var orClause = new WhereTerms(DyadicOperator.Or);
                foreach (var column in Enum.GetValues(typeof(IndexedSQLColumns)))
                    orClause.Add((IndexedSQLColumns)column, ComparisonOperator.Contains, caseSensitive, criteria);
                Add(orClause);
            }

            public override string ToString()
            {
                if (Count == 0 && innerTerms.Count == 0)
                    return string.Empty;
                return $@"WHERE (({CreateClause()}))";
            }

            public string CreateClause()
            {
                var terms = new List<string>();
                foreach (WhereTerm term in this)
                    terms.Add(term.ToString());
                foreach (WhereTerms innerTerm in innerTerms)
                    terms.Add(innerTerm.CreateClause());
                return $"(({string.Join($") {dyadic} (", terms)}))";
            }

            public void BindParameters(Command command)
            {
                foreach (WhereTerm term in this)
                {
                    term.BindParameters(command);
                }

                foreach (WhereTerms innerTerm in innerTerms)
                {
                    innerTerm.BindParameters(command);
                }
            }

            public bool NeedsDateNow()
            {
                //check our search terms
                foreach (var term in this)
                    if (term.NeedsDateNowDeclaration())
                        return true;

                //check inner where terms
                foreach (var innerTerm in innerTerms)
                    if (innerTerm.NeedsDateNow())
                        return true;

                return false;
            }
        }

        #endregion
         #region OrderByTerms

        /// <summary>
        /// Single column ordering for ordering of a Sage.SQL.Command.
        /// </summary>
        public class OrderByTerm : Sage.SQL.OrderByTerm
        {
            public OrderByTerm(string columnName, string direction)
                : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
            { }

            public OrderByTerm(SQLColumns column, string direction)
                : base(column.ToString(), direction)
            { }

            public OrderByTerm(string columnName, OrderByDirection direction)
                : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
            { }

            public OrderByTerm(SQLColumns column, OrderByDirection direction)
                : base(column.ToString(), direction)
            { }
        }

        /// <summary>
        /// Ordered columns, skip and take for the results of a Sage.SQL.Command.
        /// </summary>
        public class OrderByTerms : List<OrderByTerm>
        {
            public OrderByTerms()
            {
                Skip = 0;
                Take = Int32.MaxValue;
                TotalRowCount = 0;
            }

            public OrderByTerms(int skip, int take)
            {
                Skip = skip;
                Take = take;
            }

            public int Skip { get; set; }
            public int Take { get; protected set; }
            public long TotalRowCount { get; set; }

            public void Add(string columnName)
            {
                Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
            }

            public void Add(string columnName, string direction)
            {
                Add(new OrderByTerm(columnName, direction));
            }

            public void Add(SQLColumns column, string direction = "ASC")
            {
                Add(new OrderByTerm(column, direction));
            }

            public void Add(string columnName, OrderByDirection direction)
            {
                Add(new OrderByTerm(columnName, direction));
            }

            public void Add(SQLColumns column, OrderByDirection direction)
            {
                Add(new OrderByTerm(column, direction));
            }

            public override string ToString()
            {
                if (Count == 0)
                    return string.Empty;
                var results = $@"ORDER BY {string.Join(", ", this)}";

                //handle non-default paging
                if (Skip != 0 || Take != Int32.MaxValue)
                    results += $@" OFFSET {Skip} ROWS FETCH NEXT {Take} ROWS ONLY";

                return results;
            }
        }

        #endregion

        #region SubTable

        /// <summary>
        /// Name of the [dbo].[RFI_List] Table or SubTable.
        /// </summary>
        public class SubTable : Table
        {
            public SubTable(string name)
                : base(name)
            { }

            public static implicit operator SubTable(string subTableName)
            {
                return new SubTable(subTableName);
            }
        }
        #endregion
        #endregion

        #region Task Analysis methods
        private static readonly string[] metaDataTaskPermissions = { @"Sage.ALLAREL.dbo.RFI_List¦UnitTest", @"MP > RFIs" };
        #endregion
    }
}
