namespace Sage.ALLAREL.dbo
{
    using Newtonsoft.Json;
    using Sage.PersistentStorage.Interfaces;
    using Sage.SQL;
    using Sage.Threading.Tasks;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;

    /// <summary>
    /// 
    /// MobileType: VIEW
    /// 
    /// </summary>
    [GeneratedCodeAttribute("Thoth", "1.0.0.0")]
    public class AttachmentRepositorySearchView : Sage.SQL.GuidRecord, IPOCOCommon
    {
        /// <summary>
        /// 
        /// </summary>
        private System.Guid _AttachmentId;

        /// <summary>
        /// 
        /// </summary>
        private string _AttachmentName;

        /// <summary>
        /// 
        /// </summary>
        private string _User;

        /// <summary>
        /// 
        /// </summary>
        private Nullable<DateTime> _CreatedDate;

        /// <summary>
        /// 
        /// </summary>
        private string _CreatedBy;

        /// <summary>
        /// 
        /// </summary>
        private Nullable<DateTime> _AccessedDate;

        /// <summary>
        /// 
        /// </summary>
        private string _AccessedBy;

        /// <summary>
        /// 
        /// </summary>
        private string _filename;

        /// <summary>
        /// 
        /// </summary>
        private string _sys_fileextension;

        /// <summary>
        /// 
        /// </summary>
        private string _description;

        /// <summary>
        /// 
        /// </summary>
        public System.Guid AttachmentId
        {
            get { return this._AttachmentId; }
            set
            {
                this._AttachmentId = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string AttachmentName
        {
            get { return this._AttachmentName; }
            set
            {
                if ((value != null) && (value.Length > 455)) throw new System.ArgumentOutOfRangeException("AttachmentName", "Sage.ALLAREL.dbo.AttachmentRepositorySearchView.AttachmentName.Length cannot be greater than 455.");
                this._AttachmentName = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string User
        {
            get { return this._User; }
            set
            {
                if ((value != null) && (value.Length > 133)) throw new System.ArgumentOutOfRangeException("User", "Sage.ALLAREL.dbo.AttachmentRepositorySearchView.User.Length cannot be greater than 133.");
                this._User = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public Nullable<DateTime> CreatedDate
        {
            get { return this._CreatedDate; }
            set
            {
                this._CreatedDate = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string CreatedBy
        {
            get { return this._CreatedBy; }
            set
            {
                if ((value != null) && (value.Length > 133)) throw new System.ArgumentOutOfRangeException("CreatedBy", "Sage.ALLAREL.dbo.AttachmentRepositorySearchView.CreatedBy.Length cannot be greater than 133.");
                this._CreatedBy = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public Nullable<DateTime> AccessedDate
        {
            get { return this._AccessedDate; }
            set
            {
                this._AccessedDate = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string AccessedBy
        {
            get { return this._AccessedBy; }
            set
            {
                if ((value != null) && (value.Length > 133)) throw new System.ArgumentOutOfRangeException("AccessedBy", "Sage.ALLAREL.dbo.AttachmentRepositorySearchView.AccessedBy.Length cannot be greater than 133.");
                this._AccessedBy = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string filename
        {
            get { return this._filename; }
            set
            {
                this._filename = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string sys_fileextension
        {
            get { return this._sys_fileextension; }
            set
            {
                this._sys_fileextension = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [JsonIgnore]
        public string description
        {
            get { return this._description; }
            set
            {
                this._description = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        private static readonly string[] metaDataTaskPermissions = 
        new string[] 
        {
            "Sage.ALLAREL.dbo.AttachmentRepositorySearchView¦UnitTest",
            "MP > Mobile Projects"
        };

        public static string[] SQLColumnNames { get; } =
        new string[]
        {
            "_Id",
            "_RowVersion",
            "AttachmentId",
            "AttachmentName",
            "User",
            "CreatedDate",
            "CreatedBy",
            "AccessedDate",
            "AccessedBy",
            "filename",
            "sys_fileextension",
            "description"
        };

        /// <summary>
        /// Select from the database based on the primary key of this type.
        /// </summary>
        /// <param name="transaction">The database transaction to use when querying the database.</param>
        /// <param name="skip">The number of rows to be skipped before the first row is returned. Intended for pagination of large result sets. Defaults to 0.</param> 
        /// <param name="take">The maximum number of rows to return. Intended for pagination of large result sets. Defaults to Int32.Max (2,147,483,647).</param> 
        /// <returns>Returns a new instance of Sage.ALLAREL.dbo.AttachmentRepositorySearchView.PrimaryKeyContainer if successful.</returns>
        public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = 2147483647)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[AttachmentRepositorySearchView¦S]", null))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            result._Dirty = false;
            return result;
        }

        /// <summary>
        /// Select from the database based on the primary key of this type.
        /// </summary>
        /// <param name="transaction">The database transaction to use when querying the database.</param>
        /// <param name="skip">The number of rows to be skipped before the first row is returned. Intended for pagination of large result sets. Defaults to 0.</param> 
        /// <param name="take">The maximum number of rows to return. Intended for pagination of large result sets. Defaults to Int32.Max (2,147,483,647).</param> 
        /// <returns>Returns a new instance of List&lt;Sage.ALLAREL.dbo.AttachmentRepositorySearchView&gt; if successful.</returns>
        public static List<AttachmentRepositorySearchView> SelectList(Transaction transaction, int skip = 0, int take = 2147483647)
        {
            List<AttachmentRepositorySearchView> result = new List<AttachmentRepositorySearchView>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[AttachmentRepositorySearchView¦S]", null))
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
        /// Select a single item from the database using unique identifiers.
        /// </summary>
        /// <param name="transaction">The database transaction to use when querying the database.</param>
        /// <param name="id">System.Guid - The _Id column in the database.</param>
        /// <returns>Returns a new instance of Sage.ALLAREL.dbo.AttachmentRepositorySearchView if successful.</returns>
        public static AttachmentRepositorySearchView SelectOne_By_Id(Transaction transaction, System.Guid id)
        {
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Id", id);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[AttachmentRepositorySearchView¦B¦_Id]", null))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        AttachmentRepositorySearchView item = new AttachmentRepositorySearchView();
                        Read(reader, item);
                        return item;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Select by the AttachmentId column in the database.
        /// </summary>
        /// <param name="transaction">The database transaction to use when querying the database.</param>
        /// <param name="AttachmentId">System.Guid - The AttachmentId column in the database.</param>
        /// <param name="skip">The number of rows to be skipped before the first row is returned. Intended for pagination of large result sets. Defaults to 0.</param> 
        /// <param name="take">The maximum number of rows to return. Intended for pagination of large result sets. Defaults to Int32.Max (2,147,483,647).</param> 
        /// <returns>Returns a new instance of Sage.ALLAREL.dbo.AttachmentRepositorySearchView.PrimaryKeyContainer if successful.</returns>
        public static PrimaryKeyContainer Select_By_AttachmentId(Transaction transaction, System.Guid AttachmentId, int skip = 0, int take = 2147483647)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("AttachmentId", AttachmentId);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[AttachmentRepositorySearchView¦B¦AttachmentId]", null))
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
        /// Select by the AttachmentName column in the database.
        /// </summary>
        /// <param name="transaction">The database transaction to use when querying the database.</param>
        /// <param name="AttachmentName">System.String - The AttachmentName column in the database.</param>
        /// <param name="skip">The number of rows to be skipped before the first row is returned. Intended for pagination of large result sets. Defaults to 0.</param> 
        /// <param name="take">The maximum number of rows to return. Intended for pagination of large result sets. Defaults to Int32.Max (2,147,483,647).</param> 
        /// <returns>Returns a new instance of Sage.ALLAREL.dbo.AttachmentRepositorySearchView.PrimaryKeyContainer if successful.</returns>
        public static PrimaryKeyContainer Select_By_AttachmentName(Transaction transaction, string AttachmentName, int skip = 0, int take = 2147483647)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("AttachmentName", AttachmentName);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[AttachmentRepositorySearchView¦B¦AttachmentName]", null))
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
        /// Select by the User column in the database.
        /// </summary>
        /// <param name="transaction">The database transaction to use when querying the database.</param>
        /// <param name="User">System.String - The User column in the database.</param>
        /// <param name="skip">The number of rows to be skipped before the first row is returned. Intended for pagination of large result sets. Defaults to 0.</param> 
        /// <param name="take">The maximum number of rows to return. Intended for pagination of large result sets. Defaults to Int32.Max (2,147,483,647).</param> 
        /// <returns>Returns a new instance of Sage.ALLAREL.dbo.AttachmentRepositorySearchView.PrimaryKeyContainer if successful.</returns>
        public static PrimaryKeyContainer Select_By_User(Transaction transaction, string User, int skip = 0, int take = 2147483647)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("User", User);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[AttachmentRepositorySearchView¦B¦User]", null))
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
        /// Select by the CreatedDate column in the database.
        /// </summary>
        /// <param name="transaction">The database transaction to use when querying the database.</param>
        /// <param name="CreatedDate">System.Nullable&lt;System.DateTime&gt; - The CreatedDate column in the database.</param>
        /// <param name="skip">The number of rows to be skipped before the first row is returned. Intended for pagination of large result sets. Defaults to 0.</param> 
        /// <param name="take">The maximum number of rows to return. Intended for pagination of large result sets. Defaults to Int32.Max (2,147,483,647).</param> 
        /// <returns>Returns a new instance of Sage.ALLAREL.dbo.AttachmentRepositorySearchView.PrimaryKeyContainer if successful.</returns>
        public static PrimaryKeyContainer Select_By_CreatedDate(Transaction transaction, Nullable<DateTime> CreatedDate, int skip = 0, int take = 2147483647)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("CreatedDate", CreatedDate);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[AttachmentRepositorySearchView¦B¦CreatedDate]", null))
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
        /// Select by the CreatedBy column in the database.
        /// </summary>
        /// <param name="transaction">The database transaction to use when querying the database.</param>
        /// <param name="CreatedBy">System.String - The CreatedBy column in the database.</param>
        /// <param name="skip">The number of rows to be skipped before the first row is returned. Intended for pagination of large result sets. Defaults to 0.</param> 
        /// <param name="take">The maximum number of rows to return. Intended for pagination of large result sets. Defaults to Int32.Max (2,147,483,647).</param> 
        /// <returns>Returns a new instance of Sage.ALLAREL.dbo.AttachmentRepositorySearchView.PrimaryKeyContainer if successful.</returns>
        public static PrimaryKeyContainer Select_By_CreatedBy(Transaction transaction, string CreatedBy, int skip = 0, int take = 2147483647)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("CreatedBy", CreatedBy);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[AttachmentRepositorySearchView¦B¦CreatedBy]", null))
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
        /// Select by the AccessedDate column in the database.
        /// </summary>
        /// <param name="transaction">The database transaction to use when querying the database.</param>
        /// <param name="AccessedDate">System.Nullable&lt;System.DateTime&gt; - The AccessedDate column in the database.</param>
        /// <param name="skip">The number of rows to be skipped before the first row is returned. Intended for pagination of large result sets. Defaults to 0.</param> 
        /// <param name="take">The maximum number of rows to return. Intended for pagination of large result sets. Defaults to Int32.Max (2,147,483,647).</param> 
        /// <returns>Returns a new instance of Sage.ALLAREL.dbo.AttachmentRepositorySearchView.PrimaryKeyContainer if successful.</returns>
        public static PrimaryKeyContainer Select_By_AccessedDate(Transaction transaction, Nullable<DateTime> AccessedDate, int skip = 0, int take = 2147483647)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("AccessedDate", AccessedDate);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[AttachmentRepositorySearchView¦B¦AccessedDate]", null))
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
        /// Select by the AccessedBy column in the database.
        /// </summary>
        /// <param name="transaction">The database transaction to use when querying the database.</param>
        /// <param name="AccessedBy">System.String - The AccessedBy column in the database.</param>
        /// <param name="skip">The number of rows to be skipped before the first row is returned. Intended for pagination of large result sets. Defaults to 0.</param> 
        /// <param name="take">The maximum number of rows to return. Intended for pagination of large result sets. Defaults to Int32.Max (2,147,483,647).</param> 
        /// <returns>Returns a new instance of Sage.ALLAREL.dbo.AttachmentRepositorySearchView.PrimaryKeyContainer if successful.</returns>
        public static PrimaryKeyContainer Select_By_AccessedBy(Transaction transaction, string AccessedBy, int skip = 0, int take = 2147483647)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("AccessedBy", AccessedBy);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[AttachmentRepositorySearchView¦B¦AccessedBy]", null))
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
        /// Select by the filename column in the database.
        /// </summary>
        /// <param name="transaction">The database transaction to use when querying the database.</param>
        /// <param name="filename">System.String - The filename column in the database.</param>
        /// <param name="skip">The number of rows to be skipped before the first row is returned. Intended for pagination of large result sets. Defaults to 0.</param> 
        /// <param name="take">The maximum number of rows to return. Intended for pagination of large result sets. Defaults to Int32.Max (2,147,483,647).</param> 
        /// <returns>Returns a new instance of Sage.ALLAREL.dbo.AttachmentRepositorySearchView.PrimaryKeyContainer if successful.</returns>
        public static PrimaryKeyContainer Select_By_filename(Transaction transaction, string filename, int skip = 0, int take = 2147483647)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("filename", filename);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[AttachmentRepositorySearchView¦B¦filename]", null))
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
        /// Select by the sys_fileextension column in the database.
        /// </summary>
        /// <param name="transaction">The database transaction to use when querying the database.</param>
        /// <param name="sys_fileextension">System.String - The sys_fileextension column in the database.</param>
        /// <param name="skip">The number of rows to be skipped before the first row is returned. Intended for pagination of large result sets. Defaults to 0.</param> 
        /// <param name="take">The maximum number of rows to return. Intended for pagination of large result sets. Defaults to Int32.Max (2,147,483,647).</param> 
        /// <returns>Returns a new instance of Sage.ALLAREL.dbo.AttachmentRepositorySearchView.PrimaryKeyContainer if successful.</returns>
        public static PrimaryKeyContainer Select_By_sys_fileextension(Transaction transaction, string sys_fileextension, int skip = 0, int take = 2147483647)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("sys_fileextension", sys_fileextension);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[AttachmentRepositorySearchView¦B¦sys_fileextension]", null))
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
        /// Select by the description column in the database.
        /// </summary>
        /// <param name="transaction">The database transaction to use when querying the database.</param>
        /// <param name="description">System.String - The description column in the database.</param>
        /// <param name="skip">The number of rows to be skipped before the first row is returned. Intended for pagination of large result sets. Defaults to 0.</param> 
        /// <param name="take">The maximum number of rows to return. Intended for pagination of large result sets. Defaults to Int32.Max (2,147,483,647).</param> 
        /// <returns>Returns a new instance of Sage.ALLAREL.dbo.AttachmentRepositorySearchView.PrimaryKeyContainer if successful.</returns>
        public static PrimaryKeyContainer Select_By_description(Transaction transaction, string description, int skip = 0, int take = 2147483647)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("description", description);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[AttachmentRepositorySearchView¦B¦description]", null))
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
        /// Select list by the AttachmentId column in the database.
        /// </summary>
        /// <param name="transaction">The database transaction to use when querying the database.</param>
        /// <param name="AttachmentId">System.Guid - The AttachmentId column in the database.</param>
        /// <param name="skip">The number of rows to be skipped before the first row is returned. Intended for pagination of large result sets. Defaults to 0.</param> 
        /// <param name="take">The maximum number of rows to return. Intended for pagination of large result sets. Defaults to Int32.Max (2,147,483,647).</param> 
        /// <returns>Returns a new instance of List&lt;Sage.ALLAREL.dbo.AttachmentRepositorySearchView&gt; if successful.</returns>
        public static List<AttachmentRepositorySearchView> SelectList_By_AttachmentId(Transaction transaction, System.Guid AttachmentId, int skip = 0, int take = 2147483647)
        {
            List<AttachmentRepositorySearchView> result = new List<AttachmentRepositorySearchView>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("AttachmentId", AttachmentId);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[AttachmentRepositorySearchView¦B¦AttachmentId]", null))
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
        /// Select list by the AttachmentName column in the database.
        /// </summary>
        /// <param name="transaction">The database transaction to use when querying the database.</param>
        /// <param name="AttachmentName">System.String - The AttachmentName column in the database.</param>
        /// <param name="skip">The number of rows to be skipped before the first row is returned. Intended for pagination of large result sets. Defaults to 0.</param> 
        /// <param name="take">The maximum number of rows to return. Intended for pagination of large result sets. Defaults to Int32.Max (2,147,483,647).</param> 
        /// <returns>Returns a new instance of List&lt;Sage.ALLAREL.dbo.AttachmentRepositorySearchView&gt; if successful.</returns>
        public static List<AttachmentRepositorySearchView> SelectList_By_AttachmentName(Transaction transaction, string AttachmentName, int skip = 0, int take = 2147483647)
        {
            List<AttachmentRepositorySearchView> result = new List<AttachmentRepositorySearchView>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("AttachmentName", AttachmentName);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[AttachmentRepositorySearchView¦B¦AttachmentName]", null))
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
        /// Select list by the User column in the database.
        /// </summary>
        /// <param name="transaction">The database transaction to use when querying the database.</param>
        /// <param name="User">System.String - The User column in the database.</param>
        /// <param name="skip">The number of rows to be skipped before the first row is returned. Intended for pagination of large result sets. Defaults to 0.</param> 
        /// <param name="take">The maximum number of rows to return. Intended for pagination of large result sets. Defaults to Int32.Max (2,147,483,647).</param> 
        /// <returns>Returns a new instance of List&lt;Sage.ALLAREL.dbo.AttachmentRepositorySearchView&gt; if successful.</returns>
        public static List<AttachmentRepositorySearchView> SelectList_By_User(Transaction transaction, string User, int skip = 0, int take = 2147483647)
        {
            List<AttachmentRepositorySearchView> result = new List<AttachmentRepositorySearchView>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("User", User);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[AttachmentRepositorySearchView¦B¦User]", null))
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
        /// Select list by the CreatedDate column in the database.
        /// </summary>
        /// <param name="transaction">The database transaction to use when querying the database.</param>
        /// <param name="CreatedDate">System.Nullable&lt;System.DateTime&gt; - The CreatedDate column in the database.</param>
        /// <param name="skip">The number of rows to be skipped before the first row is returned. Intended for pagination of large result sets. Defaults to 0.</param> 
        /// <param name="take">The maximum number of rows to return. Intended for pagination of large result sets. Defaults to Int32.Max (2,147,483,647).</param> 
        /// <returns>Returns a new instance of List&lt;Sage.ALLAREL.dbo.AttachmentRepositorySearchView&gt; if successful.</returns>
        public static List<AttachmentRepositorySearchView> SelectList_By_CreatedDate(Transaction transaction, Nullable<DateTime> CreatedDate, int skip = 0, int take = 2147483647)
        {
            List<AttachmentRepositorySearchView> result = new List<AttachmentRepositorySearchView>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("CreatedDate", CreatedDate);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[AttachmentRepositorySearchView¦B¦CreatedDate]", null))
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
        /// Select list by the CreatedBy column in the database.
        /// </summary>
        /// <param name="transaction">The database transaction to use when querying the database.</param>
        /// <param name="CreatedBy">System.String - The CreatedBy column in the database.</param>
        /// <param name="skip">The number of rows to be skipped before the first row is returned. Intended for pagination of large result sets. Defaults to 0.</param> 
        /// <param name="take">The maximum number of rows to return. Intended for pagination of large result sets. Defaults to Int32.Max (2,147,483,647).</param> 
        /// <returns>Returns a new instance of List&lt;Sage.ALLAREL.dbo.AttachmentRepositorySearchView&gt; if successful.</returns>
        public static List<AttachmentRepositorySearchView> SelectList_By_CreatedBy(Transaction transaction, string CreatedBy, int skip = 0, int take = 2147483647)
        {
            List<AttachmentRepositorySearchView> result = new List<AttachmentRepositorySearchView>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("CreatedBy", CreatedBy);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[AttachmentRepositorySearchView¦B¦CreatedBy]", null))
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
        /// Select list by the AccessedDate column in the database.
        /// </summary>
        /// <param name="transaction">The database transaction to use when querying the database.</param>
        /// <param name="AccessedDate">System.Nullable&lt;System.DateTime&gt; - The AccessedDate column in the database.</param>
        /// <param name="skip">The number of rows to be skipped before the first row is returned. Intended for pagination of large result sets. Defaults to 0.</param> 
        /// <param name="take">The maximum number of rows to return. Intended for pagination of large result sets. Defaults to Int32.Max (2,147,483,647).</param> 
        /// <returns>Returns a new instance of List&lt;Sage.ALLAREL.dbo.AttachmentRepositorySearchView&gt; if successful.</returns>
        public static List<AttachmentRepositorySearchView> SelectList_By_AccessedDate(Transaction transaction, Nullable<DateTime> AccessedDate, int skip = 0, int take = 2147483647)
        {
            List<AttachmentRepositorySearchView> result = new List<AttachmentRepositorySearchView>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("AccessedDate", AccessedDate);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[AttachmentRepositorySearchView¦B¦AccessedDate]", null))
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
        /// Select list by the AccessedBy column in the database.
        /// </summary>
        /// <param name="transaction">The database transaction to use when querying the database.</param>
        /// <param name="AccessedBy">System.String - The AccessedBy column in the database.</param>
        /// <param name="skip">The number of rows to be skipped before the first row is returned. Intended for pagination of large result sets. Defaults to 0.</param> 
        /// <param name="take">The maximum number of rows to return. Intended for pagination of large result sets. Defaults to Int32.Max (2,147,483,647).</param> 
        /// <returns>Returns a new instance of List&lt;Sage.ALLAREL.dbo.AttachmentRepositorySearchView&gt; if successful.</returns>
        public static List<AttachmentRepositorySearchView> SelectList_By_AccessedBy(Transaction transaction, string AccessedBy, int skip = 0, int take = 2147483647)
        {
            List<AttachmentRepositorySearchView> result = new List<AttachmentRepositorySearchView>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("AccessedBy", AccessedBy);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[AttachmentRepositorySearchView¦B¦AccessedBy]", null))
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
        /// Select list by the filename column in the database.
        /// </summary>
        /// <param name="transaction">The database transaction to use when querying the database.</param>
        /// <param name="filename">System.String - The filename column in the database.</param>
        /// <param name="skip">The number of rows to be skipped before the first row is returned. Intended for pagination of large result sets. Defaults to 0.</param> 
        /// <param name="take">The maximum number of rows to return. Intended for pagination of large result sets. Defaults to Int32.Max (2,147,483,647).</param> 
        /// <returns>Returns a new instance of List&lt;Sage.ALLAREL.dbo.AttachmentRepositorySearchView&gt; if successful.</returns>
        public static List<AttachmentRepositorySearchView> SelectList_By_filename(Transaction transaction, string filename, int skip = 0, int take = 2147483647)
        {
            List<AttachmentRepositorySearchView> result = new List<AttachmentRepositorySearchView>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("filename", filename);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[AttachmentRepositorySearchView¦B¦filename]", null))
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
        /// Select list by the sys_fileextension column in the database.
        /// </summary>
        /// <param name="transaction">The database transaction to use when querying the database.</param>
        /// <param name="sys_fileextension">System.String - The sys_fileextension column in the database.</param>
        /// <param name="skip">The number of rows to be skipped before the first row is returned. Intended for pagination of large result sets. Defaults to 0.</param> 
        /// <param name="take">The maximum number of rows to return. Intended for pagination of large result sets. Defaults to Int32.Max (2,147,483,647).</param> 
        /// <returns>Returns a new instance of List&lt;Sage.ALLAREL.dbo.AttachmentRepositorySearchView&gt; if successful.</returns>
        public static List<AttachmentRepositorySearchView> SelectList_By_sys_fileextension(Transaction transaction, string sys_fileextension, int skip = 0, int take = 2147483647)
        {
            List<AttachmentRepositorySearchView> result = new List<AttachmentRepositorySearchView>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("sys_fileextension", sys_fileextension);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[AttachmentRepositorySearchView¦B¦sys_fileextension]", null))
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
        /// Select list by the description column in the database.
        /// </summary>
        /// <param name="transaction">The database transaction to use when querying the database.</param>
        /// <param name="description">System.String - The description column in the database.</param>
        /// <param name="skip">The number of rows to be skipped before the first row is returned. Intended for pagination of large result sets. Defaults to 0.</param> 
        /// <param name="take">The maximum number of rows to return. Intended for pagination of large result sets. Defaults to Int32.Max (2,147,483,647).</param> 
        /// <returns>Returns a new instance of List&lt;Sage.ALLAREL.dbo.AttachmentRepositorySearchView&gt; if successful.</returns>
        public static List<AttachmentRepositorySearchView> SelectList_By_description(Transaction transaction, string description, int skip = 0, int take = 2147483647)
        {
            List<AttachmentRepositorySearchView> result = new List<AttachmentRepositorySearchView>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("description", description);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[AttachmentRepositorySearchView¦B¦description]", null))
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
        /// Select where the supplied WhereTerms are true, ordered accordingly.
        /// </summary>
        public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                    whereTerms = new WhereTerms();

                if (orderBy == null)
                {
                    orderBy = new OrderByTerms(0, Int32.MaxValue);
                    orderBy.Add("_Id");
                }

                bool needTotalRowCount = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;

                whereTerms.BindParameters(command);
                string nowDeclaration = string.Empty;
                if (whereTerms.NeedsDateNow())
                {
                    nowDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }
                string totalRowCountSelectStatement = string.Empty;
                if (needTotalRowCount)
                {
                    totalRowCountSelectStatement = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[AttachmentRepositorySearchView] {0};", whereTerms);
                }
                string sql = string.Format(
@"{2}
{3}
DECLARE @_Ids [dbo].[AttachmentRepositorySearchView.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[AttachmentRepositorySearchView] {0} {1};
EXEC [dbo].[AttachmentRepositorySearchView¦B¦_Ids] @_Ids;", whereTerms, orderBy, nowDeclaration, totalRowCountSelectStatement);
                sql = transaction.Connection.Database.AdjustCollation(sql);
                using (Reader reader = command.ExecuteQuery(sql, null))
                {
                    if (needTotalRowCount)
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
        /// Select where the supplied WhereTerms are true, ordered accordingly.
        /// </summary>
        public static List<AttachmentRepositorySearchView> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            List<AttachmentRepositorySearchView> result = new List<AttachmentRepositorySearchView>();
            using (Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                    whereTerms = new WhereTerms();

                if (orderBy == null)
                {
                    orderBy = new OrderByTerms(0, Int32.MaxValue);
                    orderBy.Add("_Id");
                }

                bool needTotalRowCount = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;

                whereTerms.BindParameters(command);
                string nowDeclaration = string.Empty;
                if (whereTerms.NeedsDateNow())
                {
                    nowDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }
                string totalRowCountSelectStatement = string.Empty;
                if (needTotalRowCount)
                {
                    totalRowCountSelectStatement = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[AttachmentRepositorySearchView] {0};", whereTerms);
                }
                string sql = string.Format(
@"{2}
{3}
DECLARE @_Ids [dbo].[AttachmentRepositorySearchView.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[AttachmentRepositorySearchView] {0} {1};
EXEC [dbo].[AttachmentRepositorySearchView¦B¦_Ids] @_Ids;", whereTerms, orderBy, nowDeclaration, totalRowCountSelectStatement);
                sql = transaction.Connection.Database.AdjustCollation(sql);
                using (Reader reader = command.ExecuteQuery(sql, null))
                {
                    if (needTotalRowCount)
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


        public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            if (orderBy == null)
            {
                orderBy = new OrderByTerms();
                orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
            }

            return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
        }

        /// <summary>
        /// <para>Performs a wildcard search across all of the properties in the database.</para>
        /// <para>criteria is divided by spaces to allow for multiple search terms in any order, i.e. "Eraser Pink"  matches on "Erasers are Pink" or "Pink Erasers".</para>
        /// </summary>
        /// <param name="transaction">The SQL transaction the commands are within.</param>
        /// <param name="whereTerms">WHERE terms representing the user filters.</param>
        /// <param name="orderBy">ORDER BY terms representing the user sorting.</param>
        /// <param name="searchColumns">SQL columns to search for the criteria.</param>
        /// <param name="criteria">Space-delimited search strings.</param>
        /// <returns>EnhancedList of results.</returns>
        public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
        {
            Regex quotedPhrases = new Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"");
            var criteriaList = quotedPhrases.Matches(criteria).Cast<Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();

            // terms with OR'ed columns and AND'ed criteria
            WhereTerms gridSearchTerms = new WhereTerms(DyadicOperator.Or);
            foreach (IndexedSQLColumns column in searchColumns)
            {
                WhereTerms searchTerms = new WhereTerms(DyadicOperator.And);
                foreach (string value in criteriaList.Where(x => !string.IsNullOrEmpty(x)))
                {
                    searchTerms.Add(column, ComparisonOperator.Contains, value);
                }
                gridSearchTerms.Add(searchTerms);
            }

            // add user filters
            WhereTerms allTerms = new WhereTerms(DyadicOperator.And);
            if (whereTerms != null && whereTerms.ToString().Length > 0)
                allTerms.Add(whereTerms);
            if (searchColumns.Count > 0 && criteriaList.Any(x => !string.IsNullOrEmpty(x)))
                allTerms.Add(gridSearchTerms);

            return SelectEnhancedList_WithCriteriaOrderBy(transaction, allTerms, orderBy);
        }


        /// <summary>
        /// Select the count where the supplied WhereTerms are true.
        /// </summary>
        public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new WhereTerms();
                }

                whereTerms.BindParameters(command);
                string sql = string.Format(
@"SELECT COUNT_BIG(*) FROM [dbo].[AttachmentRepositorySearchView] {0};", whereTerms);
                if (whereTerms.NeedsDateNow())
                {
                    sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                }
                sql = transaction.Connection.Database.AdjustCollation(sql);
                return (Int64)command.ExecuteScalar(sql, null);
            }
        }

        /// <summary>
        /// Whether a row exists where the supplied WhereTerms are true.
        /// </summary>
        public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new WhereTerms();
                }

                whereTerms.BindParameters(command);
                string sql = string.Format(
@"IF (EXISTS(SELECT * FROM [dbo].[AttachmentRepositorySearchView] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
                if (whereTerms.NeedsDateNow())
                {
                    sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                }
                sql = transaction.Connection.Database.AdjustCollation(sql);
                return (bool)command.ExecuteScalar(sql, null);
            }
        }

        public string[] SQLColumnNamesList => SQLColumnNames;

        public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
        {

            switch(mobilePropertyName)
            {
                case "Description":
                    return "description";
                default:
                    return mobilePropertyName;
            }
        }

        public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
        {
            string sqlPropertyName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);

            switch(sqlPropertyName)
            {
                case "AttachmentId":
                    return true;
                case "AttachmentName":
                    return true;
                case "User":
                    return true;
                case "CreatedDate":
                    return true;
                case "CreatedBy":
                    return true;
                case "AccessedDate":
                    return true;
                case "AccessedBy":
                    return true;
                case "filename":
                    return true;
                case "sys_fileextension":
                    return true;
                case "description":
                    return true;
                default:
                    return false;
            }
        } //IsPropertyIndexedInSQL


        /// <summary>
        /// Read an item from the reader.
        /// </summary>
        /// <param name="reader">The SQL reader.</param>
        /// <param name="item">The item to be populated from the reader.</param>
        public static void Read(Reader reader, AttachmentRepositorySearchView item, ref int columnIndex)
        {
            item._Id = reader.GetGuid(columnIndex++);
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);
            item.AttachmentId = reader.GetGuid(columnIndex++);
            if (!reader.IsDBNull(columnIndex))
            {
                item.AttachmentName = reader.GetString(columnIndex);
            }
            else
            {
                item.AttachmentName = default(String);
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.User = reader.GetString(columnIndex);
            }
            else
            {
                item.User = default(String);
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.CreatedDate = reader.GetDateTime(columnIndex);
            }
            else
            {
                item.CreatedDate = default(Nullable<DateTime>);
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.CreatedBy = reader.GetString(columnIndex);
            }
            else
            {
                item.CreatedBy = default(String);
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.AccessedDate = reader.GetDateTime(columnIndex);
            }
            else
            {
                item.AccessedDate = default(Nullable<DateTime>);
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.AccessedBy = reader.GetString(columnIndex);
            }
            else
            {
                item.AccessedBy = default(String);
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.filename = reader.GetString(columnIndex);
            }
            else
            {
                item.filename = default(String);
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.sys_fileextension = reader.GetString(columnIndex);
            }
            else
            {
                item.sys_fileextension = default(String);
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.description = reader.GetString(columnIndex);
            }
            else
            {
                item.description = default(String);
            }
            columnIndex++;
            reader.Command.Transaction.EnrollRecord(item);
        }

        /// <summary>
        /// Read an item from the reader.
        /// </summary>
        /// <param name="reader">The SQL reader.</param>
        /// <param name="item">The item to be populated from the reader.</param>
        public static void Read(Reader reader, AttachmentRepositorySearchView item)
        {
            var columnIndex = 0;
            Read(reader, item, ref columnIndex);
        }

        /// <summary>
        /// Read the entire reader into the passed container.
        /// </summary>
        /// <param name="reader">The SQL reader.</param>
        /// <param name="result">The container object staging the results.</param>
        public static void Read(Reader reader, PrimaryKeyContainer result)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
                AttachmentRepositorySearchView item = new AttachmentRepositorySearchView();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                result.Add(item._Id, item);
            }
            result._Dirty = false;
        }

        /// <summary>
        /// Read the entire reader into the passed list.
        /// </summary>
        /// <param name="reader">The SQL reader.</param>
        /// <param name="orderedResult">The list object staging the results.</param>
        public static void Read(Reader reader, List<AttachmentRepositorySearchView> orderedResult)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
                AttachmentRepositorySearchView item = new AttachmentRepositorySearchView();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                orderedResult.Add(item);
            }
        }

        private static object[] CastColumn(IndexedSQLColumns column, object[] values)
        {
            var list = new List<object>(values.Length);

            foreach (var value in values)
            {
                switch (column)
                {
                    case IndexedSQLColumns.AttachmentId:
                        list.Add(System.Guid.Parse(value.ToString()));
                        break;
                    case IndexedSQLColumns.AttachmentName:
                        list.Add(Convert.ToString(value));
                        break;
                    case IndexedSQLColumns.User:
                        list.Add(Convert.ToString(value));
                        break;
                    case IndexedSQLColumns.CreatedDate:
                        list.Add(Convert.ToDateTime(value));
                        break;
                    case IndexedSQLColumns.CreatedBy:
                        list.Add(Convert.ToString(value));
                        break;
                    case IndexedSQLColumns.AccessedDate:
                        list.Add(Convert.ToDateTime(value));
                        break;
                    case IndexedSQLColumns.AccessedBy:
                        list.Add(Convert.ToString(value));
                        break;
                    case IndexedSQLColumns.filename:
                        list.Add(Convert.ToString(value));
                        break;
                    case IndexedSQLColumns.sys_fileextension:
                        list.Add(Convert.ToString(value));
                        break;
                    case IndexedSQLColumns.description:
                        list.Add(Convert.ToString(value));
                        break;
                    default:
                        list.Add(value);
                        break;
                }
            }

            return list.ToArray();
        }

        /// <summary>
        /// Strongly-typed enum for SQL columns.
        /// </summary>
        public enum IndexedSQLColumns
        {
            /// <summary>
            /// System.Guid - The _Id SQL column. <see cref="AttachmentRepositorySearchView.AttachmentRepositorySearchView.ColumnInformation._Id" />
            /// </summary>
            _Id = 0,
            /// <summary>
            /// System.Guid - The AttachmentId SQL column. <see cref="AttachmentRepositorySearchView.AttachmentRepositorySearchView.ColumnInformation.AttachmentId" />
            /// </summary>
            AttachmentId = 1,
            /// <summary>
            /// System.String - The AttachmentName SQL column. <see cref="AttachmentRepositorySearchView.AttachmentRepositorySearchView.ColumnInformation.AttachmentName" />
            /// </summary>
            AttachmentName = 2,
            /// <summary>
            /// System.String - The User SQL column. <see cref="AttachmentRepositorySearchView.AttachmentRepositorySearchView.ColumnInformation.User" />
            /// </summary>
            User = 3,
            /// <summary>
            /// System.Nullable&lt;System.DateTime&gt; - The CreatedDate SQL column. <see cref="AttachmentRepositorySearchView.AttachmentRepositorySearchView.ColumnInformation.CreatedDate" />
            /// </summary>
            CreatedDate = 4,
            /// <summary>
            /// System.String - The CreatedBy SQL column. <see cref="AttachmentRepositorySearchView.AttachmentRepositorySearchView.ColumnInformation.CreatedBy" />
            /// </summary>
            CreatedBy = 5,
            /// <summary>
            /// System.Nullable&lt;System.DateTime&gt; - The AccessedDate SQL column. <see cref="AttachmentRepositorySearchView.AttachmentRepositorySearchView.ColumnInformation.AccessedDate" />
            /// </summary>
            AccessedDate = 6,
            /// <summary>
            /// System.String - The AccessedBy SQL column. <see cref="AttachmentRepositorySearchView.AttachmentRepositorySearchView.ColumnInformation.AccessedBy" />
            /// </summary>
            AccessedBy = 7,
            /// <summary>
            /// System.String - The filename SQL column. <see cref="AttachmentRepositorySearchView.AttachmentRepositorySearchView.ColumnInformation.filename" />
            /// </summary>
            filename = 8,
            /// <summary>
            /// System.String - The sys_fileextension SQL column. <see cref="AttachmentRepositorySearchView.AttachmentRepositorySearchView.ColumnInformation.sys_fileextension" />
            /// </summary>
            sys_fileextension = 9,
            /// <summary>
            /// System.String - The description SQL column. <see cref="AttachmentRepositorySearchView.AttachmentRepositorySearchView.ColumnInformation.description" />
            /// </summary>
            description = 10,
        }

        /// <summary>
        /// Strongly-typed enum for SQL columns.
        /// </summary>
        public enum SQLColumns
        {
            /// <summary>
            /// System.Guid - The _Id SQL column. <see cref="AttachmentRepositorySearchView.AttachmentRepositorySearchView.ColumnInformation._Id" />
            /// </summary>
            _Id = 0,
            /// <summary>
            /// byte[] - The _RowVersion SQL column. <see cref="AttachmentRepositorySearchView.AttachmentRepositorySearchView.ColumnInformation._RowVersion" />
            /// </summary>
            _RowVersion = 1,
            /// <summary>
            /// System.Guid - The AttachmentId SQL column. <see cref="AttachmentRepositorySearchView.AttachmentRepositorySearchView.ColumnInformation.AttachmentId" />
            /// </summary>
            AttachmentId = 2,
            /// <summary>
            /// System.String - The AttachmentName SQL column. <see cref="AttachmentRepositorySearchView.AttachmentRepositorySearchView.ColumnInformation.AttachmentName" />
            /// </summary>
            AttachmentName = 3,
            /// <summary>
            /// System.String - The User SQL column. <see cref="AttachmentRepositorySearchView.AttachmentRepositorySearchView.ColumnInformation.User" />
            /// </summary>
            User = 4,
            /// <summary>
            /// System.Nullable&lt;System.DateTime&gt; - The CreatedDate SQL column. <see cref="AttachmentRepositorySearchView.AttachmentRepositorySearchView.ColumnInformation.CreatedDate" />
            /// </summary>
            CreatedDate = 5,
            /// <summary>
            /// System.String - The CreatedBy SQL column. <see cref="AttachmentRepositorySearchView.AttachmentRepositorySearchView.ColumnInformation.CreatedBy" />
            /// </summary>
            CreatedBy = 6,
            /// <summary>
            /// System.Nullable&lt;System.DateTime&gt; - The AccessedDate SQL column. <see cref="AttachmentRepositorySearchView.AttachmentRepositorySearchView.ColumnInformation.AccessedDate" />
            /// </summary>
            AccessedDate = 7,
            /// <summary>
            /// System.String - The AccessedBy SQL column. <see cref="AttachmentRepositorySearchView.AttachmentRepositorySearchView.ColumnInformation.AccessedBy" />
            /// </summary>
            AccessedBy = 8,
            /// <summary>
            /// System.String - The filename SQL column. <see cref="AttachmentRepositorySearchView.AttachmentRepositorySearchView.ColumnInformation.filename" />
            /// </summary>
            filename = 9,
            /// <summary>
            /// System.String - The sys_fileextension SQL column. <see cref="AttachmentRepositorySearchView.AttachmentRepositorySearchView.ColumnInformation.sys_fileextension" />
            /// </summary>
            sys_fileextension = 10,
            /// <summary>
            /// System.String - The description SQL column. <see cref="AttachmentRepositorySearchView.AttachmentRepositorySearchView.ColumnInformation.description" />
            /// </summary>
            description = 11,
        }

        private static object[] CastColumn(SQLColumns column, object[] values)
        {
            var list = new List<object>(values.Length);

            foreach (var value in values)
            {
                switch (column)
                {
                    case SQLColumns._Id:
                        list.Add(System.Guid.Parse(value.ToString()));
                        break;
                    case SQLColumns.AttachmentId:
                        list.Add(System.Guid.Parse(value.ToString()));
                        break;
                    case SQLColumns.AttachmentName:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.User:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.CreatedDate:
                        list.Add(Convert.ToDateTime(value));
                        break;
                    case SQLColumns.CreatedBy:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.AccessedDate:
                        list.Add(Convert.ToDateTime(value));
                        break;
                    case SQLColumns.AccessedBy:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.filename:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.sys_fileextension:
                        list.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.description:
                        list.Add(Convert.ToString(value));
                        break;
                    default:
                        list.Add(value);
                        break;
                }
            }

            return list.ToArray();
        }

        /// <summary>
        /// Information about the SQL columns and their metadata.
        /// </summary>
        public class ColumnInformation
        {
            /// <summary>
            /// Retrieve the SQL column by SQLColumns enum dereferenced as a string.
            /// </summary>
            /// <param name="columnName">SQLColumns enumerable as string</param>
            /// <param name="ignoreCase">Ignore case sensitivity when doing .NET string to enum parse.</param>
            /// <returns>Sage.SQL.Column based upon enumerable string value.</returns> 
            public static Column GetFromName(string columnName, bool ignoreCase = false)
            {
                return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
            }

            /// <summary>
            /// Retrieve the SQL column by enum
            /// </summary>
            /// <param name="column">SQLColumns enumerable as string</param>
            /// <returns>Sage.SQL.Column based upon enumerable value.</returns> 
            public static Column GetFromEnum(SQLColumns column)
            {
                switch (column)
                {
                    case SQLColumns._Id:
                        return _Id;
                    case SQLColumns._RowVersion:
                        return _RowVersion;
                    case SQLColumns.AttachmentId:
                        return AttachmentId;
                    case SQLColumns.AttachmentName:
                        return AttachmentName;
                    case SQLColumns.User:
                        return User;
                    case SQLColumns.CreatedDate:
                        return CreatedDate;
                    case SQLColumns.CreatedBy:
                        return CreatedBy;
                    case SQLColumns.AccessedDate:
                        return AccessedDate;
                    case SQLColumns.AccessedBy:
                        return AccessedBy;
                    case SQLColumns.filename:
                        return filename;
                    case SQLColumns.sys_fileextension:
                        return sys_fileextension;
                    case SQLColumns.description:
                        return description;
                    default:
                        throw new InvalidOperationException("Unknown SQL column Name");
                }
            }

            /// <summary>
            /// Retrieve the SQL column by enum
            /// </summary>
            /// <param name="column">SQLColumns enumerable as string</param>
            /// <returns>Sage.SQL.Column based upon enumerable value.</returns> 
            public static Column GetFromIndexedEnum(IndexedSQLColumns column)
            {
                switch (column)
                {
                    case IndexedSQLColumns._Id:
                        return _Id;
                    case IndexedSQLColumns.AttachmentId:
                        return AttachmentId;
                    case IndexedSQLColumns.AttachmentName:
                        return AttachmentName;
                    case IndexedSQLColumns.User:
                        return User;
                    case IndexedSQLColumns.CreatedDate:
                        return CreatedDate;
                    case IndexedSQLColumns.CreatedBy:
                        return CreatedBy;
                    case IndexedSQLColumns.AccessedDate:
                        return AccessedDate;
                    case IndexedSQLColumns.AccessedBy:
                        return AccessedBy;
                    case IndexedSQLColumns.filename:
                        return filename;
                    case IndexedSQLColumns.sys_fileextension:
                        return sys_fileextension;
                    case IndexedSQLColumns.description:
                        return description;
                    default:
                        throw new InvalidOperationException("Unknown indexed SQL column Name");
                }
            }

            public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
            public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false, null, null, null, null, null, null);
            public static readonly Column AttachmentId = new Column("AttachmentId", Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
            public static readonly Column AttachmentName = new Column("AttachmentName", Datatype.NVarchar, true, 0, 455, null, null, null, null);
            public static readonly Column User = new Column("User", Datatype.NVarchar, true, 0, 133, null, null, null, null);
            public static readonly Column CreatedDate = new Column("CreatedDate", Datatype.DateTime2, true, null, null, null, null, null, null);
            public static readonly Column CreatedBy = new Column("CreatedBy", Datatype.NVarchar, true, 0, 133, null, null, null, null);
            public static readonly Column AccessedDate = new Column("AccessedDate", Datatype.DateTime2, true, null, null, null, null, null, null);
            public static readonly Column AccessedBy = new Column("AccessedBy", Datatype.NVarchar, true, 0, 133, null, null, null, null);
            public static readonly Column filename = new Column("filename", Datatype.NVarchar, true, null, null, null, null, null, null);
            public static readonly Column sys_fileextension = new Column("sys_fileextension", Datatype.NVarchar, true, null, null, null, null, null, null);
            public static readonly Column description = new Column("description", Datatype.NVarchar, true, null, null, null, null, null, null);

        }

        /// <summary>
        /// Strongly-typed helper to compare SQL columns for View "dbo.AttachmentRepositorySearchView".
        /// </summary>
        public class WhereTerm : Sage.SQL.WhereTerm
        {
            public WhereTerm(string column, string op, params object[] values)
                : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString() , op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
            {
            }

            public WhereTerm(string column, ComparisonOperator op, params object[] values)
                : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
            {
            }

            public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
                : base(column.ToString(), op, CastColumn(column, values))
            {
            }

            public WhereTerm(Column column, ComparisonOperator op, params object[] values)
                : base(column, op, values)
            {
            }
        }

        /// <summary>
        /// Strongly-typed helper to compare SQL columns for View "dbo.AttachmentRepositorySearchView".
        /// </summary>
        public class WhereTerms : List<WhereTerm>
        {
            public WhereTerms() { }
            public WhereTerms(string dyadicOperator) { dyadic = (DyadicOperator)dyadicOperator; }
            public WhereTerms(DyadicOperator dyadicOperator) { dyadic = dyadicOperator; }
            public void Add(string columnName, string op, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values); }
            public void Add(string columnName, ComparisonOperator op, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values); }
            public void Add(string columnName, string op, bool caseSensitive, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values); }
            public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values); }
            public void Add(IndexedSQLColumns column, string op, params object[] values) { Add(column, (ComparisonOperator)op, false, values); }
            public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values) { Add(column, op, false, values); }
            public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values) { Add(column, (ComparisonOperator)op, caseSensitive, values); }
            public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values) {
                var whereTerm = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
                whereTerm.CaseSensitive = caseSensitive;
                Add(whereTerm);
            }

            public void Add(WhereTerms inner) { innerTerms.Add(inner); }

            public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
            {
                WhereTerms searchTerms = new WhereTerms(DyadicOperator.Or);
                foreach (IndexedSQLColumns column in columns)
                {
                    searchTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(searchTerms);
            }

            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
            {
                WhereTerms searchTerms = new WhereTerms(DyadicOperator.Or);
                foreach (string column in columns)
                {
                    searchTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(searchTerms);
            }

            public void SearchAllColumns(string criteria, bool caseSensitive)
            {
                WhereTerms searchTerms = new WhereTerms(DyadicOperator.Or);
                foreach (IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
                {
                    searchTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(searchTerms);
            }

            private DyadicOperator dyadic = DyadicOperator.And;
            private List<WhereTerms> innerTerms = new List<WhereTerms>();

            public override string ToString()
            {
                if (Count == 0 && innerTerms.Count == 0) return string.Empty;
                return string.Format("WHERE (({0}))", CreateClause());
            }

            public string CreateClause()
            {
                var cachedTerms = new List<string>();
                foreach (WhereTerm term in this)
                {
                    cachedTerms.Add(term.ToString());
                }
                foreach (WhereTerms innerTerm in innerTerms)
                {
                    cachedTerms.Add(innerTerm.CreateClause());
                }

                return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), cachedTerms));
            }

            public void BindParameters(Command command)
            {
                foreach (WhereTerm term in this)
                {
                    term.BindParameters(command);
                }
                foreach (WhereTerms termList in innerTerms)
                {
                    termList.BindParameters(command);
                }
            }


            public bool NeedsDateNow()
            {
                foreach (WhereTerm t in this)
                {
                    if (t.NeedsDateNowDeclaration())
                    {
                        return true;
                    }
                }

                foreach (WhereTerms termList in innerTerms)
                {
                    if (termList.NeedsDateNow())
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Strongly-typed helper to compare SQL columns for View "dbo.AttachmentRepositorySearchView".
        /// </summary>
        public class OrderByTerm : Sage.SQL.OrderByTerm
        {
            public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
            public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction) { }
            public OrderByTerm(string columnName, OrderByDirection direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
            public OrderByTerm(SQLColumns column, OrderByDirection direction) : base(column.ToString(), direction) { }
        }

        /// <summary>
        /// Strongly-typed helper to compare SQL columns for View "dbo.AttachmentRepositorySearchView".
        /// </summary>
        public class OrderByTerms : List<OrderByTerm>
        {
            public OrderByTerms()
            {
                Skip = 0;
                Take = Int32.MaxValue;
                TotalRowCount = 0;
            }

            public OrderByTerms(Int32 skip, Int32 take)
            {
                Skip = skip;
                Take = take;
            }

            public Int32 Skip { get; set; }
            public Int32 Take { get; protected set; }
            public Int64 TotalRowCount { get; set; }
            public void Add(string columnName) { Add(new OrderByTerm(columnName, OrderByDirection.Ascending)); }
            public void Add(string columnName, string direction) { Add(new OrderByTerm(columnName, direction)); }
            public void Add(SQLColumns column, string direction = "ASC") { Add(new OrderByTerm(column, direction)); }
            public void Add(string columnName, OrderByDirection direction) { Add(new OrderByTerm(columnName, direction)); }
            public void Add(SQLColumns column, OrderByDirection direction) { Add(new OrderByTerm(column, direction)); }

            public override string ToString()
            {
                if (this.Count == 0) return string.Empty;
                string orderBy = string.Format("ORDER BY {0}", string.Join(", ", this));
                if (Skip != 0 || Take != Int32.MaxValue)
                {
                    orderBy += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
                }
                return orderBy;
            }
        }

        /// <summary>
        /// Strongly-typed duck typing wrapper for views.
        /// </summary>
        public class SubTable : Sage.SQL.Table
        {
            public SubTable(String name) : base(name)
            {

            }
            public static implicit operator SubTable(String subTableName)
            {
                return new SubTable(subTableName);
            }
        }

        /// <summary>
        /// <para>A unique key on the database that can be used to look up an instance of <Sage.ALLAREL.dbo.AttachmentRepositorySearchView>.</para>
        /// <para>PRIMARY KEY</para>
        /// </summary>
        public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, AttachmentRepositorySearchView>
        {
            bool _dirty;
            List<AttachmentRepositorySearchView> _deleted = new List<AttachmentRepositorySearchView>();
            public PrimaryKeyContainer() { }
            public List<AttachmentRepositorySearchView> ToList()
            {
                return this.Values.ToList();
            }
            public Int32? TotalCount { get; set; }
            public bool _Dirty
            {
                get
                {
                    foreach (AttachmentRepositorySearchView item in Values)
                    {
                        if (item._Dirty) { return true; }
                    }
                    return _dirty;
                }
                set
                {
                    _dirty = value;
                }
            }
            public void EnrollInTransaction(Transaction transaction)
            {
                foreach (AttachmentRepositorySearchView item in Values)
                {
                    transaction.EnrollRecord(item);
                }
            }
            public new void Add(PrimaryKey key, AttachmentRepositorySearchView item) { base.Add(key, item); _dirty = true; }
            public void Add(AttachmentRepositorySearchView item) { base.Add(new PrimaryKey(item), item); _dirty = true; }
            public new void Clear() { _deleted.AddRange(Values); _dirty = true; base.Clear(); }
            public new bool Remove(PrimaryKey key) { if (!ContainsKey(key)) return false; _deleted.Add(this[key]); _dirty = true; return base.Remove(key); }
        }

        /// <summary>
        /// A strongly typed list providing additional metadata returned from server calls.
        /// </summary>
        [System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList
        {
            public readonly List<AttachmentRepositorySearchView> list = new List<AttachmentRepositorySearchView>();

            public EnhancedList() { }
            public EnhancedList(int capacity) { list.Capacity = capacity; }
            public EnhancedList(List<AttachmentRepositorySearchView> other) { list = other; }

            public long TotalRowCount { get; set; }
            public void Add(AttachmentRepositorySearchView item) { list.Add(item); }
            public void AddRange(IEnumerable<AttachmentRepositorySearchView> items) { list.AddRange(items); }
            public int BinarySearch(AttachmentRepositorySearchView item) { return list.BinarySearch(item); }
            public int BinarySearch(AttachmentRepositorySearchView item, IComparer<AttachmentRepositorySearchView> comparer) { return list.BinarySearch(item, comparer); }
            public int BinarySearch(int index, int count, AttachmentRepositorySearchView item, IComparer<AttachmentRepositorySearchView> comparer) { return list.BinarySearch(index, count, item, comparer); }
            public int Capacity { get { return list.Capacity; } set { list.Capacity = value; } }
            public void Clear() { list.Clear(); }
            public bool Contains(AttachmentRepositorySearchView item) { return list.Contains(item); }
            public void CopyTo(AttachmentRepositorySearchView[] array) { list.CopyTo(array); }
            public void CopyTo(AttachmentRepositorySearchView[] array, int arrayIndex) { list.CopyTo(array, arrayIndex); }
            public void CopyTo(int index, AttachmentRepositorySearchView[] array, int arrayIndex, int count) { list.CopyTo(index, array, arrayIndex, count); }
            public int Count { get { return list.Count; } }
            public bool Exists(Predicate<AttachmentRepositorySearchView> match) { return list.Exists(match); }
            public AttachmentRepositorySearchView Find(Predicate<AttachmentRepositorySearchView> match) { return list.Find(match); }
            public List<AttachmentRepositorySearchView> FindAll(Predicate<AttachmentRepositorySearchView> match) { return list.FindAll(match); }
            public int FindIndex(Predicate<AttachmentRepositorySearchView> match) { return list.FindIndex(match); }
            public int FindIndex(int startIndex, Predicate<AttachmentRepositorySearchView> match) { return list.FindIndex(startIndex, match); }
            public int FindIndex(int startIndex, int count, Predicate<AttachmentRepositorySearchView> match) { return list.FindIndex(startIndex, count, match); }
            public AttachmentRepositorySearchView FindLast(Predicate<AttachmentRepositorySearchView> match) { return list.FindLast(match); }
            public int FindLastIndex(Predicate<AttachmentRepositorySearchView> match) { return list.FindLastIndex(match); }
            public int FindLastIndex(int startIndex, Predicate<AttachmentRepositorySearchView> match) { return list.FindLastIndex(startIndex, match); }
            public int FindLastIndex(int startIndex, int count, Predicate<AttachmentRepositorySearchView> match) { return list.FindLastIndex(startIndex, count, match); }
            public void ForEach(Action<AttachmentRepositorySearchView> action) { list.ForEach(action); }
            public List<AttachmentRepositorySearchView>.Enumerator GetEnumerator() { return list.GetEnumerator(); }
            public List<AttachmentRepositorySearchView> GetRange(int index, int count) { return list.GetRange(index, count); }
            public int IndexOf(AttachmentRepositorySearchView item) { return list.IndexOf(item); }
            public int IndexOf(AttachmentRepositorySearchView item, int index) { return list.IndexOf(item, index); }
            public int IndexOf(AttachmentRepositorySearchView item, int index, int count) { return list.IndexOf(item, index, count); }
            public void Insert(int index, AttachmentRepositorySearchView item) { list.Insert(index, item); }
            public void InsertRange(int index, IEnumerable<AttachmentRepositorySearchView> collection) { list.InsertRange(index, collection); }
            public int LastIndexOf(AttachmentRepositorySearchView item) { return list.LastIndexOf(item); }
            public int LastIndexOf(AttachmentRepositorySearchView item, int index) { return list.LastIndexOf(item, index); }
            public int LastIndexOf(AttachmentRepositorySearchView item, int index, int count) { return list.LastIndexOf(item, index, count); }
            public bool Remove(AttachmentRepositorySearchView item) { return list.Remove(item); }
            public int RemoveAll(Predicate<AttachmentRepositorySearchView> match) { return list.RemoveAll(match); }
            public void RemoveAt(int index) { list.RemoveAt(index); }
            public void RemoveRange(int index, int count) { list.RemoveRange(index, count); }

            public void Reverse() { list.Reverse(); }
            public void Reverse(int index, int count) { list.Reverse(index, count); }
            public void Sort() { list.Sort(); }
            public void Sort(Comparison<AttachmentRepositorySearchView> comparison) { list.Sort(comparison); }
            public void Sort(IComparer<AttachmentRepositorySearchView> comparer) { list.Sort(comparer); }
            public void Sort(int index, int count, IComparer<AttachmentRepositorySearchView> comparer) { list.Sort(index, count, comparer); }
            public AttachmentRepositorySearchView[] ToArray() { return list.ToArray(); }
            public void TrimExcess() { list.TrimExcess(); }
            public bool TrueForAll(Predicate<AttachmentRepositorySearchView> match) { return list.TrueForAll(match); }
            public static implicit operator List<AttachmentRepositorySearchView>(EnhancedList eList) { return eList.list; }
        }

        /// <summary>
        /// A strongly typed primary key for the row.
        /// </summary>
        public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
        {
            public PrimaryKey(PrimaryKey other) : base(other) { }
            public PrimaryKey(AttachmentRepositorySearchView item) : base(item) { }
            public PrimaryKey(System.Guid id) : base(id) { }
            public static implicit operator PrimaryKey(System.Guid id)
            {
                return new PrimaryKey(id);
            }
            public static implicit operator System.Guid(PrimaryKey key)
            {
                return key.Id;
            }
            public static implicit operator PrimaryKey(AttachmentRepositorySearchView item)
            {
                return new PrimaryKey(item._Id);
            }
        }
    }
}
