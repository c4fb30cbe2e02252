using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Sage.SQL;
using Sage.Threading.Tasks;

namespace Sage.GeneratedORM.Common
{
	[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
	public class InboxItem_List : Sage.SQL.GuidRecord
	{
		private System.Guid _User_Id;
		public System.Guid User_Id { get { return _User_Id; } set { _User_Id = value; _Modified = DateTime.UtcNow; } }

		private System.Guid _Inbox_Id;
		public System.Guid Inbox_Id { get { return _Inbox_Id; } set { _Inbox_Id = value; _Modified = DateTime.UtcNow; } }

		private bool _HasUnreadItems;
		public bool HasUnreadItems { get { return _HasUnreadItems; } set { _HasUnreadItems = value; _Modified = DateTime.UtcNow; } }

		private string _Name;
		public string Name { get { return _Name; } set { if (value == null) throw new ArgumentNullException("Name", "Sage.GeneratedORM.Common.InboxItem_List.Name cannot be null."); if (value.Length > 100) throw new ArgumentOutOfRangeException("Name", "Sage.GeneratedORM.Common.InboxItem_List.Name.Length cannot be greater than 100."); _Name = value; _Modified = DateTime.UtcNow; } }

		private string _Description;
		public string Description { get { return _Description; } set { if (value != null && value.Length > 1000) throw new ArgumentOutOfRangeException("Description", "Sage.GeneratedORM.Common.InboxItem_List.Description.Length cannot be greater than 1000."); _Description = value; _Modified = DateTime.UtcNow; } }

		private string _TaskType;
		public string TaskType { get { return _TaskType; } set { if (value != null && value.Length > 50) throw new ArgumentOutOfRangeException("TaskType", "Sage.GeneratedORM.Common.InboxItem_List.TaskType.Length cannot be greater than 50."); _TaskType = value; _Modified = DateTime.UtcNow; } }

		private string _Status;
		public string Status { get { return _Status; } set { if (value == null) throw new ArgumentNullException("Status", "Sage.GeneratedORM.Common.InboxItem_List.Status cannot be null."); if (value.Length > 50) throw new ArgumentOutOfRangeException("Status", "Sage.GeneratedORM.Common.InboxItem_List.Status.Length cannot be greater than 50."); _Status = value; _Modified = DateTime.UtcNow; } }

		private string _OperationId;
		public string OperationId { get { return _OperationId; } set { if (value != null && value.Length > 50) throw new ArgumentOutOfRangeException("OperationId", "Sage.GeneratedORM.Common.InboxItem_List.OperationId.Length cannot be greater than 50."); _OperationId = value; _Modified = DateTime.UtcNow; } }

		private DateTime? _GeneratedDate;
		public DateTime? GeneratedDate { get { return _GeneratedDate; } set { _GeneratedDate = value; _Modified = DateTime.UtcNow; } }

		private string _CompanyId;
		public string CompanyId { get { return _CompanyId; } set { if (value == null) throw new ArgumentNullException("CompanyId", "Sage.GeneratedORM.Common.InboxItem_List.CompanyId cannot be null."); if (value.Length > 36) throw new ArgumentOutOfRangeException("CompanyId", "Sage.GeneratedORM.Common.InboxItem_List.CompanyId.Length cannot be greater than 36."); _CompanyId = value; _Modified = DateTime.UtcNow; } }

		private string _AttachmentId;
		public string AttachmentId { get { return _AttachmentId; } set { if (value != null && value.Length > 36) throw new ArgumentOutOfRangeException("AttachmentId", "Sage.GeneratedORM.Common.InboxItem_List.AttachmentId.Length cannot be greater than 36."); _AttachmentId = value; _Modified = DateTime.UtcNow; } }

		public static InboxItem_List.PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			var result = new InboxItem_List.PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[Common].[InboxItem_List¦S]"))
				{
					if (reader.HasRows)
						InboxItem_List.Read(reader, result);
 
				}
			}
			result._Dirty = false;
			return result;
		}

		public static System.Collections.Generic.List<InboxItem_List> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			var result = new System.Collections.Generic.List<InboxItem_List>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[Common].[InboxItem_List¦S]"))
				{
					if (reader.HasRows)
						InboxItem_List.Read(reader, result);
 
				}
			}
			return result;
		}

		public static InboxItem_List SelectOne_By_Id(Transaction transaction, System.Guid id)
		{
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);
				using (var reader = command.ExecuteStoredProcedure("[Common].[InboxItem_List¦B¦_Id]"))
				{
					if (reader.HasRows && reader.Read())
					{
						InboxItem_List result = new InboxItem_List();
						InboxItem_List.Read(reader, result);
						return result;
					}
				}
			}
			return null;
		}

		public static InboxItem_List.PrimaryKeyContainer Select_By_User_Id(Transaction transaction, System.Guid User_Id, int skip = 0, int take = int.MaxValue)
		{
			var result = new InboxItem_List.PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("User_Id", User_Id);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[Common].[InboxItem_List¦B¦User_Id]"))
				{
					if (reader.HasRows)
						InboxItem_List.Read(reader, result);
 
				}
			}
			return result;
		}
		public static InboxItem_List.PrimaryKeyContainer Select_By_Inbox_Id(Transaction transaction, System.Guid Inbox_Id, int skip = 0, int take = int.MaxValue)
		{
			var result = new InboxItem_List.PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Inbox_Id", Inbox_Id);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[Common].[InboxItem_List¦B¦Inbox_Id]"))
				{
					if (reader.HasRows)
						InboxItem_List.Read(reader, result);
 
				}
			}
			return result;
		}
		public static InboxItem_List.PrimaryKeyContainer Select_By_Name(Transaction transaction, string Name, int skip = 0, int take = int.MaxValue)
		{
			var result = new InboxItem_List.PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Name", Name);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[Common].[InboxItem_List¦B¦Name]"))
				{
					if (reader.HasRows)
						InboxItem_List.Read(reader, result);
 
				}
			}
			return result;
		}
		public static InboxItem_List.PrimaryKeyContainer Select_By_Description(Transaction transaction, string Description, int skip = 0, int take = int.MaxValue)
		{
			var result = new InboxItem_List.PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Description", Description);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[Common].[InboxItem_List¦B¦Description]"))
				{
					if (reader.HasRows)
						InboxItem_List.Read(reader, result);
 
				}
			}
			return result;
		}
		public static InboxItem_List.PrimaryKeyContainer Select_By_Status(Transaction transaction, string Status, int skip = 0, int take = int.MaxValue)
		{
			var result = new InboxItem_List.PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Status", Status);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[Common].[InboxItem_List¦B¦Status]"))
				{
					if (reader.HasRows)
						InboxItem_List.Read(reader, result);
 
				}
			}
			return result;
		}
		public static InboxItem_List.PrimaryKeyContainer Select_By_TaskType(Transaction transaction, string TaskType, int skip = 0, int take = int.MaxValue)
		{
			var result = new InboxItem_List.PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("TaskType", TaskType);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[Common].[InboxItem_List¦B¦TaskType]"))
				{
					if (reader.HasRows)
						InboxItem_List.Read(reader, result);
 
				}
			}
			return result;
		}
		public static InboxItem_List.PrimaryKeyContainer Select_By_GeneratedDate(Transaction transaction, DateTime? GeneratedDate, int skip = 0, int take = int.MaxValue)
		{
			var result = new InboxItem_List.PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("GeneratedDate", GeneratedDate);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[Common].[InboxItem_List¦B¦GeneratedDate]"))
				{
					if (reader.HasRows)
						InboxItem_List.Read(reader, result);
 
				}
			}
			return result;
		}
		public static InboxItem_List.PrimaryKeyContainer Select_By_CompanyId(Transaction transaction, string CompanyId, int skip = 0, int take = int.MaxValue)
		{
			var result = new InboxItem_List.PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("CompanyId", CompanyId);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[Common].[InboxItem_List¦B¦CompanyId]"))
				{
					if (reader.HasRows)
						InboxItem_List.Read(reader, result);
 
				}
			}
			return result;
		}
		public static InboxItem_List.PrimaryKeyContainer Select_By_AttachmentId(Transaction transaction, string AttachmentId, int skip = 0, int take = int.MaxValue)
		{
			var result = new InboxItem_List.PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("AttachmentId", AttachmentId);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[Common].[InboxItem_List¦B¦AttachmentId]"))
				{
					if (reader.HasRows)
						InboxItem_List.Read(reader, result);
 
				}
			}
			return result;
		}

		public static System.Collections.Generic.List<InboxItem_List> SelectList_By_User_Id(Transaction transaction, System.Guid User_Id, int skip = 0, int take = int.MaxValue)
		{
			var result = new System.Collections.Generic.List<InboxItem_List>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("User_Id", User_Id);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[Common].[InboxItem_List¦B¦User_Id]"))
				{
					if (reader.HasRows)
						InboxItem_List.Read(reader, result);
 
				}
			}
			return result;
		}
		public static System.Collections.Generic.List<InboxItem_List> SelectList_By_Inbox_Id(Transaction transaction, System.Guid Inbox_Id, int skip = 0, int take = int.MaxValue)
		{
			var result = new System.Collections.Generic.List<InboxItem_List>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Inbox_Id", Inbox_Id);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[Common].[InboxItem_List¦B¦Inbox_Id]"))
				{
					if (reader.HasRows)
						InboxItem_List.Read(reader, result);
 
				}
			}
			return result;
		}
		public static System.Collections.Generic.List<InboxItem_List> SelectList_By_Name(Transaction transaction, string Name, int skip = 0, int take = int.MaxValue)
		{
			var result = new System.Collections.Generic.List<InboxItem_List>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Name", Name);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[Common].[InboxItem_List¦B¦Name]"))
				{
					if (reader.HasRows)
						InboxItem_List.Read(reader, result);
 
				}
			}
			return result;
		}
		public static System.Collections.Generic.List<InboxItem_List> SelectList_By_Description(Transaction transaction, string Description, int skip = 0, int take = int.MaxValue)
		{
			var result = new System.Collections.Generic.List<InboxItem_List>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Description", Description);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[Common].[InboxItem_List¦B¦Description]"))
				{
					if (reader.HasRows)
						InboxItem_List.Read(reader, result);
 
				}
			}
			return result;
		}
		public static System.Collections.Generic.List<InboxItem_List> SelectList_By_Status(Transaction transaction, string Status, int skip = 0, int take = int.MaxValue)
		{
			var result = new System.Collections.Generic.List<InboxItem_List>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Status", Status);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[Common].[InboxItem_List¦B¦Status]"))
				{
					if (reader.HasRows)
						InboxItem_List.Read(reader, result);
 
				}
			}
			return result;
		}
		public static System.Collections.Generic.List<InboxItem_List> SelectList_By_TaskType(Transaction transaction, string TaskType, int skip = 0, int take = int.MaxValue)
		{
			var result = new System.Collections.Generic.List<InboxItem_List>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("TaskType", TaskType);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[Common].[InboxItem_List¦B¦TaskType]"))
				{
					if (reader.HasRows)
						InboxItem_List.Read(reader, result);
 
				}
			}
			return result;
		}
		public static System.Collections.Generic.List<InboxItem_List> SelectList_By_GeneratedDate(Transaction transaction, DateTime? GeneratedDate, int skip = 0, int take = int.MaxValue)
		{
			var result = new System.Collections.Generic.List<InboxItem_List>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("GeneratedDate", GeneratedDate);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[Common].[InboxItem_List¦B¦GeneratedDate]"))
				{
					if (reader.HasRows)
						InboxItem_List.Read(reader, result);
 
				}
			}
			return result;
		}
		public static System.Collections.Generic.List<InboxItem_List> SelectList_By_CompanyId(Transaction transaction, string CompanyId, int skip = 0, int take = int.MaxValue)
		{
			var result = new System.Collections.Generic.List<InboxItem_List>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("CompanyId", CompanyId);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[Common].[InboxItem_List¦B¦CompanyId]"))
				{
					if (reader.HasRows)
						InboxItem_List.Read(reader, result);
 
				}
			}
			return result;
		}
		public static System.Collections.Generic.List<InboxItem_List> SelectList_By_AttachmentId(Transaction transaction, string AttachmentId, int skip = 0, int take = int.MaxValue)
		{
			var result = new System.Collections.Generic.List<InboxItem_List>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("AttachmentId", AttachmentId);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[Common].[InboxItem_List¦B¦AttachmentId]"))
				{
					if (reader.HasRows)
						InboxItem_List.Read(reader, result);
 
				}
			}
			return result;
		}

		public static InboxItem_List.PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, InboxItem_List.WhereTerms whereTerms, InboxItem_List.OrderByTerms orderBy)
		{
			var result = new InboxItem_List.PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
					whereTerms = new InboxItem_List.WhereTerms();
				if (orderBy == null)
				{
					orderBy = new InboxItem_List.OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}
				bool useRowCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

				whereTerms.BindParameters(command);
				string createDateNow = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					createDateNow = 
@"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				string getRowCountQuery = string.Empty;
				if (useRowCount)
				{
					getRowCountQuery = string.Format(@"SELECT COUNT_BIG(*) FROM [Common].[InboxItem_List] {0};", whereTerms);
				}
				// Select out the IDs of the rows that match the criteria, then reuse the common _Id select routine to read the entity rows
				string queryFormat = @"{2}
{3}
DECLARE @_Ids [Common].[InboxItem_List.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Common].[InboxItem_List] {0} {1};
EXEC [Common].[InboxItem_List¦B¦_Ids] @_Ids;";
				string query = string.Format(queryFormat, whereTerms, orderBy, createDateNow, getRowCountQuery);
				query = transaction.Connection.Database.AdjustCollation(query);
				using (Reader reader = command.ExecuteQuery(query))
				{
					if (useRowCount)
					{
						if (reader.HasRows && reader.Read())
							orderBy.TotalRowCount = reader.GetInt64(0);

						if (reader.NextResult() && reader.HasRows)
							InboxItem_List.Read(reader, result);
					}
					else
					{
						if (reader.HasRows)
							InboxItem_List.Read(reader, result);
						orderBy.TotalRowCount = result.Count;
					}
				}
			}
			return result;
		}

		///<summary>
		///Selects a list of InboxItem_List based on the WhereTerms and OrderByTerms provided
		///</summary>
		///<seealso cref="InboxItem_List.WhereTerms"/>
		///<seealso cref="InboxItem_List.OrderByTerms"/>
		public static System.Collections.Generic.List<InboxItem_List> SelectList_WithCriteriaOrderBy(Transaction transaction, InboxItem_List.WhereTerms whereTerms, InboxItem_List.OrderByTerms orderBy)
		{
			var result = new System.Collections.Generic.List<InboxItem_List>();

			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
					whereTerms = new InboxItem_List.WhereTerms();
				if (orderBy == null)
				{
					orderBy = new InboxItem_List.OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}
				bool useRowCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

				whereTerms.BindParameters(command);
				string createDateNow = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					createDateNow = 
@"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				string getRowCountQuery = string.Empty;
				if (useRowCount)
				{
					getRowCountQuery = string.Format(@"SELECT COUNT_BIG(*) FROM [Common].[InboxItem_List] {0};", whereTerms);
				}
				// Select out the IDs of the rows that match the criteria, then reuse the common _Id select routine to read the entity rows
				string queryFormat = @"{2}
{3}
DECLARE @_Ids [Common].[InboxItem_List.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Common].[InboxItem_List] {0} {1};
EXEC [Common].[InboxItem_List¦B¦_Ids] @_Ids;";
				string query = string.Format(queryFormat, whereTerms, orderBy, createDateNow, getRowCountQuery);
				query = transaction.Connection.Database.AdjustCollation(query);
				using (Reader reader = command.ExecuteQuery(query))
				{
					if (useRowCount)
					{
						if (reader.HasRows && reader.Read())
							orderBy.TotalRowCount = reader.GetInt64(0);

						if (reader.NextResult() && reader.HasRows)
							InboxItem_List.Read(reader, result);
					}
					else
					{
						if (reader.HasRows)
							InboxItem_List.Read(reader, result);
						orderBy.TotalRowCount = result.Count;
					}
				}
			}
			return result;
		}

		public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, InboxItem_List.WhereTerms whereTerms, InboxItem_List.OrderByTerms orderBy)
		{
			if (orderBy == null)
			{
				orderBy = new InboxItem_List.OrderByTerms();
				orderBy.Add(InboxItem_List.SQLColumns._Id, Sage.SQL.OrderByDirection.Ascending);
			}

			return new InboxItem_List.EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy))
			{
				TotalRowCount = orderBy.TotalRowCount
			};
		}

		public static EnhancedList GridSearch(Transaction transaction, InboxItem_List.WhereTerms whereTerms, InboxItem_List.OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
		{
			// Uses the Regex to strip out the quoted terms and individually terms for OR searching.
			Regex criteriaFilter = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
			var criteriaTerms = (from Match m in criteriaFilter.Matches(criteria)
								 where m.Groups["match"].Success
								 select m.Groups["match"].Value).ToList();

			var searchTerms = new InboxItem_List.WhereTerms(DyadicOperator.Or);
			foreach (var column in searchColumns)
			{
				var colTerms = new InboxItem_List.WhereTerms(DyadicOperator.And);
				foreach (var term in criteriaTerms.Where(x => !String.IsNullOrEmpty(x)))
				{
					colTerms.Add(column, ComparisonOperator.Contains, term);
				}
				searchTerms.Add(colTerms);
			}

			var completeTerms = new InboxItem_List.WhereTerms(DyadicOperator.And);
			if (whereTerms != null && whereTerms.ToString().Length > 0)
				completeTerms.Add(whereTerms);
			if (searchColumns.Count > 0 && criteriaTerms.Any(x => !String.IsNullOrEmpty(x)))
				completeTerms.Add(searchTerms);

			return SelectEnhancedList_WithCriteriaOrderBy(transaction, completeTerms, orderBy);
		}

		public static Int64 SelectCount_WithCriteria(Transaction transaction, InboxItem_List.WhereTerms whereTerms)
		{
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null)
					whereTerms = new InboxItem_List.WhereTerms();
				whereTerms.BindParameters(command);
				var query = string.Format(@"SELECT COUNT_BIG(*) FROM [Common].[InboxItem_List] {0};", whereTerms);
				if (whereTerms.NeedsDateNow())
					query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;

				query = transaction.Connection.Database.AdjustCollation(query);

				return (Int64)command.ExecuteScalar(query);
			}
		}

		///<summary>
		///Determines whether any InboxItem_List matches the WhereTerms provided
		///</summary>
		///<seealso cref="InboxItem_List.WhereTerms"/>
		public static bool RowExists_WithCriteria(Transaction transaction, InboxItem_List.WhereTerms whereTerms)
		{
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null)
					whereTerms = new InboxItem_List.WhereTerms();
				whereTerms.BindParameters(command);
				var query = string.Format(@"IF (EXISTS(SELECT * FROM [Common].[InboxItem_List] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
				if (whereTerms.NeedsDateNow())
					query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;

				query = transaction.Connection.Database.AdjustCollation(query);

				return (bool)command.ExecuteScalar(query);
			}
		}

		public string[] SQLColumnNamesList => SQLColumnNames;
		public static string[] SQLColumnNames { get; } = new string[]
		{
			"_Id"
			, "_RowVersion"
			, "User_Id"
			, "Inbox_Id"
			, "HasUnreadItems"
			, "Name"
			, "Description"
			, "TaskType"
			, "Status"
			, "OperationId"
			, "GeneratedDate"
			, "CompanyId"
			, "AttachmentId"
		};

		private static readonly string[] metaDataTaskPermissions =
{
"Sage.GeneratedORM.Common.InboxItem_List¦UnitTest","MI > Reports"
};
		public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
		{
			public PrimaryKey(PrimaryKey other)
			: base(other)
			{
			}

			public PrimaryKey(InboxItem_List item)
			: base(item)
			{
			}

			public PrimaryKey(System.Guid id)
			: base(id)
			{
			}

			public static implicit operator InboxItem_List.PrimaryKey(System.Guid id)
			{
				InboxItem_List.PrimaryKey value = new InboxItem_List.PrimaryKey(id);
				return value;
			}
			public static implicit operator System.Guid(InboxItem_List.PrimaryKey key)
			{
				System.Guid value = key.Id;
				return value;
			}

			public static implicit operator InboxItem_List.PrimaryKey(InboxItem_List item)
			{
				InboxItem_List.PrimaryKey value = new InboxItem_List.PrimaryKey(item._Id);
				return value;
			}
		}

		public class PrimaryKeyContainer : System.Collections.Generic.SortedDictionary<InboxItem_List.PrimaryKey, InboxItem_List>
		{
			public PrimaryKeyContainer()
			{
			}
			public System.Collections.Generic.List<InboxItem_List> ToList()
			{
				return Values.ToList();
			}

			public int? TotalCount { get; set; }
			private System.Collections.Generic.List<InboxItem_List> _deleted = new System.Collections.Generic.List<InboxItem_List>();
			private bool _dirty;
			public bool _Dirty
			{
				get
				{
					foreach (InboxItem_List item in Values)
					{
						if (item._Dirty)
							return true;
					}
					return _dirty;
				}
				set { _dirty = value; }
			}

			public void EnrollInTransaction(Sage.SQL.Transaction transaction)
			{
				foreach (InboxItem_List item in Values)
				{
					transaction.EnrollRecord(item);
				}
				return;
			}

			public new void Add(InboxItem_List.PrimaryKey key, InboxItem_List item)
			{
				base.Add(key, item);
				_dirty = true;
			}
			public void Add(InboxItem_List item)
			{
				base.Add(new InboxItem_List.PrimaryKey(item) , item);
				_dirty = true;
			}
			public new void Clear()
			{
				_deleted.AddRange(Values);
				_dirty = true;
				base.Clear();
			}
			public new bool Remove(InboxItem_List.PrimaryKey key)
			{
				if (!ContainsKey(key)) return false;
				_deleted.Add(this[key]);
				_dirty = true;
				return base.Remove(key);
			}
		}

		public static void Read(Reader reader, InboxItem_List item, ref int columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			item.User_Id = reader.GetGuid(columnIndex++);
			item.Inbox_Id = reader.GetGuid(columnIndex++);
			item.HasUnreadItems = reader.GetBoolean(columnIndex++);
			item.Name = reader.GetString(columnIndex++);
			if (!reader.IsDBNull(columnIndex))
			{
				item.Description = reader.GetString(columnIndex);
			}
			else
			{
				item.Description = null;
			}
			columnIndex += 1;
			if (!reader.IsDBNull(columnIndex))
			{
				item.TaskType = reader.GetString(columnIndex);
			}
			else
			{
				item.TaskType = null;
			}
			columnIndex += 1;
			item.Status = reader.GetString(columnIndex++);
			if (!reader.IsDBNull(columnIndex))
			{
				item.OperationId = reader.GetString(columnIndex);
			}
			else
			{
				item.OperationId = null;
			}
			columnIndex += 1;
			if (!reader.IsDBNull(columnIndex))
			{
				item.GeneratedDate = reader.GetDateTime(columnIndex);
			}
			else
			{
				item.GeneratedDate = null;
			}
			columnIndex += 1;
			item.CompanyId = reader.GetString(columnIndex++);
			if (!reader.IsDBNull(columnIndex))
			{
				item.AttachmentId = reader.GetString(columnIndex);
			}
			else
			{
				item.AttachmentId = null;
			}
			columnIndex += 1;
			reader.Command.Transaction.EnrollRecord(item);
		}

		public static void Read(Reader reader, InboxItem_List item)
		{
			int columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}

		public static void Read(Reader reader, PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				var item = new InboxItem_List();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				result.Add(item._Id, item);
			}
			result._Dirty = false;
			return;
		}

		public static void Read(Reader reader, List<InboxItem_List> orderedResult)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				var item = new InboxItem_List();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}

		private static object[] CastColumn(InboxItem_List.IndexedSQLColumns column, object[] values)
		{
			var result = new System.Collections.Generic.List<object>(values.Length);
			foreach (object value in values)
			{
				switch (column)
				{
					case InboxItem_List.IndexedSQLColumns.User_Id:
					case InboxItem_List.IndexedSQLColumns.Inbox_Id:
						result.Add(System.Guid.Parse(value.ToString()));
						break;
					case InboxItem_List.IndexedSQLColumns.Name:
					case InboxItem_List.IndexedSQLColumns.Description:
					case InboxItem_List.IndexedSQLColumns.TaskType:
					case InboxItem_List.IndexedSQLColumns.Status:
					case InboxItem_List.IndexedSQLColumns.CompanyId:
					case InboxItem_List.IndexedSQLColumns.AttachmentId:
						result.Add(Convert.ToString(value));
						break;
					case InboxItem_List.IndexedSQLColumns.GeneratedDate:
						result.Add(Convert.ToDateTime(value));
						break;
					default:
						result.Add(value);
						break;
				}
			}
			return result.ToArray();
		}

		private static object[] CastColumn(InboxItem_List.SQLColumns column, object[] values)
		{
			var result = new System.Collections.Generic.List<object>(values.Length);
			foreach (object value in values)
			{
				switch (column)
				{
					case InboxItem_List.SQLColumns._Id:
					case InboxItem_List.SQLColumns.User_Id:
					case InboxItem_List.SQLColumns.Inbox_Id:
						result.Add(System.Guid.Parse(value.ToString()));
						break;
					case InboxItem_List.SQLColumns.HasUnreadItems:
						result.Add(Convert.ToBoolean(value));
						break;
					case InboxItem_List.SQLColumns.Name:
					case InboxItem_List.SQLColumns.Description:
					case InboxItem_List.SQLColumns.TaskType:
					case InboxItem_List.SQLColumns.Status:
					case InboxItem_List.SQLColumns.OperationId:
					case InboxItem_List.SQLColumns.CompanyId:
					case InboxItem_List.SQLColumns.AttachmentId:
						result.Add(Convert.ToString(value));
						break;
					case InboxItem_List.SQLColumns.GeneratedDate:
						result.Add(Convert.ToDateTime(value));
						break;
					default:
						result.Add(value);
						break;
				}
			}
			return result.ToArray();
		}

		[System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly List<InboxItem_List> list = new List<InboxItem_List>();
			public EnhancedList()
			{ }

			public EnhancedList(int capacity)
			{
				list.Capacity = capacity;
			}
			public EnhancedList(List<InboxItem_List> other)
			{
				list = other;
			}

			public static implicit operator List<InboxItem_List>(EnhancedList eList)
			{
				return eList.list;
			}

			public long TotalRowCount { get; set; }
			public void Add(InboxItem_List item)
			{
				list.Add(item);
			}

			public void AddRange(IEnumerable<InboxItem_List> items)
			{
				list.AddRange(items);
			}

			public int BinarySearch(InboxItem_List item)
			{
				return list.BinarySearch(item);
			}

			public int BinarySearch(InboxItem_List item, IComparer<InboxItem_List> comparer)
			{
				return list.BinarySearch(item, comparer);
			}

			public int BinarySearch(int index, int count, InboxItem_List item, IComparer<InboxItem_List> comparer)
			{
				return list.BinarySearch(index, count, item, comparer);
			}

			public int Capacity
			{
				get
				{
					return list.Capacity;
				}
				set
				{
					list.Capacity = value;
				}
			}

			public void Clear()
			{
				list.Clear();
			}

			public bool Contains(InboxItem_List item)
			{
				return list.Contains(item);
			}


			public void CopyTo(InboxItem_List[] array)
			{
				list.CopyTo(array);
			}

			public void CopyTo(InboxItem_List[] array, int arrayIndex)
			{
				list.CopyTo(array, arrayIndex);
			}

			public void CopyTo(int index, InboxItem_List[] array, int arrayIndex, int count)
			{
				list.CopyTo(index, array, arrayIndex, count);
			}

			public int Count => list.Count;

			public bool Exists(Predicate<InboxItem_List> match)
			{
				return list.Exists(match);
			}

			public InboxItem_List Find(Predicate<InboxItem_List> match)
			{
				return list.Find(match);
			}

			public List<InboxItem_List> FindAll(Predicate<InboxItem_List> match)
			{
				return list.FindAll(match);
			}

			public int FindIndex(Predicate<InboxItem_List> match)
			{
				return list.FindIndex(match);
			}

			public int FindIndex(int startIndex, Predicate<InboxItem_List> match)
			{
				return list.FindIndex(startIndex, match);
			}

			public int FindIndex(int startIndex, int count, Predicate<InboxItem_List> match)
			{
				return list.FindIndex(startIndex, count, match);
			}

			public InboxItem_List FindLast(Predicate<InboxItem_List> match)
			{
				return list.FindLast(match);
			}

			public int FindLastIndex(Predicate<InboxItem_List> match)
			{
				return list.FindLastIndex(match);
			}

			public int FindLastIndex(int startIndex, Predicate<InboxItem_List> match)
			{
				return list.FindLastIndex(startIndex, match);
			}

			public int FindLastIndex(int startIndex, int count, Predicate<InboxItem_List> match)
			{
				return list.FindLastIndex(startIndex, count, match);
			}

			public void ForEach(Action<InboxItem_List> action)
			{
				list.ForEach(action);
			}

			public List<InboxItem_List>.Enumerator GetEnumerator()
			{
				return list.GetEnumerator();
			}

			public List<InboxItem_List> GetRange(int index, int count)
			{
				return list.GetRange(index, count);
			}

			public int IndexOf(InboxItem_List item)
			{
				return list.IndexOf(item);
			}

			public int IndexOf(InboxItem_List item, int index)
			{
				return list.IndexOf(item, index);
			}

			public int IndexOf(InboxItem_List item, int index, int count)
			{
				return list.IndexOf(item, index, count);
			}

			public void Insert(int index, InboxItem_List item)
			{
				list.Insert(index, item);
			}

			public void InsertRange(int index, IEnumerable<InboxItem_List> collection)
			{
				list.InsertRange(index, collection);
			}

			public int LastIndexOf(InboxItem_List item)
			{
				return list.LastIndexOf(item);
			}

			public int LastIndexOf(InboxItem_List item, int index)
			{
				return list.LastIndexOf(item, index);
			}

			public int LastIndexOf(InboxItem_List item, int index, int count)
			{
				return list.LastIndexOf(item, index, count);
			}

			public bool Remove(InboxItem_List item)
			{
				return list.Remove(item);
			}

			public int RemoveAll(Predicate<InboxItem_List> match)
			{
				return list.RemoveAll(match);
			}

			public void RemoveAt(int index)
			{
				list.RemoveAt(index);
			}

			public void RemoveRange(int index, int count)
			{
				list.RemoveRange(index, count);
			}

			public void Reverse()
			{
				list.Reverse();
			}

			public void Reverse(int index, int count)
			{
				list.Reverse(index, count);
			}

			public void Sort()
			{
				list.Sort();
			}

			public void Sort(Comparison<InboxItem_List> comparison)
			{
				list.Sort(comparison);
			}

			public void Sort(IComparer<InboxItem_List> comparer)
			{
				list.Sort(comparer);
			}

			public void Sort(int index, int count, IComparer<InboxItem_List> comparer)
			{
				list.Sort(index, count, comparer);
			}

			public InboxItem_List[] ToArray()
			{
				return list.ToArray();
			}

			public void TrimExcess()
			{
				list.TrimExcess();
			}

			public bool TrueForAll(Predicate<InboxItem_List> match)
			{
				return list.TrueForAll(match);
			}
		}
		public enum IndexedSQLColumns
		{
			_Id, User_Id, Inbox_Id, Name, Description, TaskType, Status, GeneratedDate, CompanyId, AttachmentId
		}
		public enum SQLColumns
		{
			_Id, _RowVersion, User_Id, Inbox_Id, HasUnreadItems, Name, Description, TaskType, Status, OperationId, GeneratedDate, CompanyId, AttachmentId
		}

		public class ColumnInformation
		{
			public static readonly Sage.SQL.Column _Id =
				new Sage.SQL.Column("_Id", Sage.SQL.Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
			public static readonly Sage.SQL.Column _RowVersion =
				new Sage.SQL.Column("_RowVersion", Sage.SQL.Datatype.VarBinary, false, null, null, null, null, null, null);
			public static readonly Sage.SQL.Column User_Id =
				new Sage.SQL.Column("User_Id", Sage.SQL.Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
			public static readonly Sage.SQL.Column Inbox_Id =
				new Sage.SQL.Column("Inbox_Id", Sage.SQL.Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
			public static readonly Sage.SQL.Column HasUnreadItems =
				new Sage.SQL.Column("HasUnreadItems", Sage.SQL.Datatype.Bit, false, null, null, null, null, null, null);
			public static readonly Sage.SQL.Column Name =
				new Sage.SQL.Column("Name", Sage.SQL.Datatype.NVarchar, false, 0, 100, null, null, null, null);
			public static readonly Sage.SQL.Column Description =
				new Sage.SQL.Column("Description", Sage.SQL.Datatype.NVarchar, true, 0, 1000, null, null, null, null);
			public static readonly Sage.SQL.Column TaskType =
				new Sage.SQL.Column("TaskType", Sage.SQL.Datatype.NVarchar, true, 0, 50, null, null, null, null);
			public static readonly Sage.SQL.Column Status =
				new Sage.SQL.Column("Status", Sage.SQL.Datatype.NVarchar, false, 0, 50, null, null, null, null);
			public static readonly Sage.SQL.Column OperationId =
				new Sage.SQL.Column("OperationId", Sage.SQL.Datatype.NVarchar, true, 0, 50, null, null, null, null);
			public static readonly Sage.SQL.Column GeneratedDate =
				new Sage.SQL.Column("GeneratedDate", Sage.SQL.Datatype.DateTime2, true, null, null, null, null, null, null);
			public static readonly Sage.SQL.Column CompanyId =
				new Sage.SQL.Column("CompanyId", Sage.SQL.Datatype.NVarchar, false, 0, 36, null, null, null, null);
			public static readonly Sage.SQL.Column AttachmentId =
				new Sage.SQL.Column("AttachmentId", Sage.SQL.Datatype.NVarchar, true, 0, 36, null, null, null, null);

			public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((InboxItem_List.SQLColumns)Enum.Parse(typeof(InboxItem_List.SQLColumns), columnName, ignoreCase));
			}
			public static Sage.SQL.Column GetFromEnum(InboxItem_List.SQLColumns column)
			{
				switch(column)
				{
					case InboxItem_List.SQLColumns._Id:
						return _Id;
					case InboxItem_List.SQLColumns._RowVersion:
						return _RowVersion;
					case InboxItem_List.SQLColumns.User_Id:
						return User_Id;
					case InboxItem_List.SQLColumns.Inbox_Id:
						return Inbox_Id;
					case InboxItem_List.SQLColumns.HasUnreadItems:
						return HasUnreadItems;
					case InboxItem_List.SQLColumns.Name:
						return Name;
					case InboxItem_List.SQLColumns.Description:
						return Description;
					case InboxItem_List.SQLColumns.TaskType:
						return TaskType;
					case InboxItem_List.SQLColumns.Status:
						return Status;
					case InboxItem_List.SQLColumns.OperationId:
						return OperationId;
					case InboxItem_List.SQLColumns.GeneratedDate:
						return GeneratedDate;
					case InboxItem_List.SQLColumns.CompanyId:
						return CompanyId;
					case InboxItem_List.SQLColumns.AttachmentId:
						return AttachmentId;
					default:
						throw new InvalidOperationException("Unknown SQL column Name");
				}
			}

			public static Sage.SQL.Column GetFromIndexedEnum(InboxItem_List.IndexedSQLColumns column)
			{
				switch(column)
				{
					case InboxItem_List.IndexedSQLColumns._Id:
						return _Id;
					case InboxItem_List.IndexedSQLColumns.User_Id:
						return User_Id;
					case InboxItem_List.IndexedSQLColumns.Inbox_Id:
						return Inbox_Id;
					case InboxItem_List.IndexedSQLColumns.Name:
						return Name;
					case InboxItem_List.IndexedSQLColumns.Description:
						return Description;
					case InboxItem_List.IndexedSQLColumns.TaskType:
						return TaskType;
					case InboxItem_List.IndexedSQLColumns.Status:
						return Status;
					case InboxItem_List.IndexedSQLColumns.GeneratedDate:
						return GeneratedDate;
					case InboxItem_List.IndexedSQLColumns.CompanyId:
						return CompanyId;
					case InboxItem_List.IndexedSQLColumns.AttachmentId:
						return AttachmentId;
					default:
						throw new InvalidOperationException("Unknown indexed SQL column Name");
				}
			}

		}

		public class WhereTerm : Sage.SQL.WhereTerm
		{
			public WhereTerm(string column, string op, params object[] values) :
				base(Enum.Parse(typeof(InboxItem_List.IndexedSQLColumns), column).ToString(), op, CastColumn((InboxItem_List.IndexedSQLColumns)Enum.Parse(typeof(InboxItem_List.IndexedSQLColumns), column), values)) {}

		    public WhereTerm(string column, ComparisonOperator op, params object[] values) :
				base(Enum.Parse(typeof(InboxItem_List.IndexedSQLColumns), column).ToString(), op, CastColumn((InboxItem_List.IndexedSQLColumns)Enum.Parse(typeof(InboxItem_List.IndexedSQLColumns), column), values)) {}

		    public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values) :
				base(column.ToString(), op, CastColumn(column, values)) {}

			public WhereTerm(Sage.SQL.Column column, ComparisonOperator op, params object[] values) : base(column, op, values)
			{}
		}

		public class WhereTerms : System.Collections.Generic.List<InboxItem_List.WhereTerm>
		{
			private System.Collections.Generic.List<InboxItem_List.WhereTerms> innerTerms = new List<InboxItem_List.WhereTerms>();
			private Sage.SQL.DyadicOperator dyadic = Sage.SQL.DyadicOperator.And;
			public WhereTerms()
			{ }

			public WhereTerms(string dyadicOperator)
			{
				dyadic = (Sage.SQL.DyadicOperator)dyadicOperator;
			}

			public WhereTerms(Sage.SQL.DyadicOperator dyadicOperator)
			{
				dyadic = dyadicOperator;
			}

		    public void Add(string columnName, string op, params object[] values) 
			{
				Add((InboxItem_List.IndexedSQLColumns)Enum.Parse(typeof(InboxItem_List.IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, false, values);
			}

		    public void Add(string columnName, ComparisonOperator op, params object[] values) 
			{
				Add((InboxItem_List.IndexedSQLColumns)Enum.Parse(typeof(InboxItem_List.IndexedSQLColumns), columnName), op, false, values);
			}

		    public void Add(string columnName, string op, bool caseSensitive, params object[] values) 
			{
				Add((InboxItem_List.IndexedSQLColumns)Enum.Parse(typeof(InboxItem_List.IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
			}

		    public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values) 
			{
				Add((InboxItem_List.IndexedSQLColumns)Enum.Parse(typeof(InboxItem_List.IndexedSQLColumns), columnName), op, caseSensitive, values);
			}

		    public void Add(InboxItem_List.IndexedSQLColumns column, string op, params object[] values)
			{
				Add(column, (Sage.SQL.ComparisonOperator)op, false, values);
			}

		    public void Add(InboxItem_List.IndexedSQLColumns column, ComparisonOperator op, params object[] values)
			{
				Add(column, op, false, values);
			}

		    public void Add(InboxItem_List.IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
			{
				Add(column, (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
			}

		    public void Add(InboxItem_List.IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				var term = new InboxItem_List.WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
				term.CaseSensitive = caseSensitive;
				Add(term);
			}

			public void Add(InboxItem_List.WhereTerms inner)
			{
				innerTerms.Add(inner);
			}

			///<summary>
			///Sets row selection to search the given columns inside a block of <see cref="InboxItem_List.WhereTerms">WhereTerms</see>
			///</summary>
			public void SearchColumns(string criteria, bool caseSensitive, params InboxItem_List.IndexedSQLColumns[] columns)
			{
				var orBlock = new InboxItem_List.WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach (var column in columns)
				{
					orBlock.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(orBlock);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				var orBlock = new InboxItem_List.WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach (var column in columns)
				{
					orBlock.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(orBlock);
			}

			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				var orBlock = new InboxItem_List.WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach (InboxItem_List.IndexedSQLColumns value in Enum.GetValues(typeof(InboxItem_List.IndexedSQLColumns)))
				{
					orBlock.Add(value, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(orBlock);
			}
			public override string ToString()
			{
				if (Count == 0 && innerTerms.Count == 0) return string.Empty;
				return string.Format("WHERE (({0}))", CreateClause());
			}

			public string CreateClause()
			{
				var terms = new System.Collections.Generic.List<string>();
				foreach (WhereTerm term in this)
					terms.Add(term.ToString());

				foreach (WhereTerms nestTerm in innerTerms)
					terms.Add(nestTerm.CreateClause());

				return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), terms));
			}

			public void BindParameters(Sage.SQL.Command command)
			{
				foreach (WhereTerm term in this)
					term.BindParameters(command);

				foreach (WhereTerms nestTerm in innerTerms)
					nestTerm.BindParameters(command);
			}

			public bool NeedsDateNow()
			{
				foreach (WhereTerm term in this)
				{
					if (term.NeedsDateNowDeclaration())
						return true;
				}

				foreach (var terms in innerTerms)
				{
					if (terms.NeedsDateNow())
						return true;
				}
				return false;
			}
		}

		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(InboxItem_List.SQLColumns), columnName).ToString(), direction) {}

			public OrderByTerm(InboxItem_List.SQLColumns column, string direction) : base(column.ToString(), direction) {}

			public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction) : base(Enum.Parse(typeof(InboxItem_List.SQLColumns), columnName).ToString(), direction) {}

			public OrderByTerm(InboxItem_List.SQLColumns column, Sage.SQL.OrderByDirection direction) : base(column.ToString(), direction) {}
		}

		public class OrderByTerms : System.Collections.Generic.List<OrderByTerm>
		{
			public OrderByTerms()
			{
				Skip = 0;
				Take = int.MaxValue;
				TotalRowCount = 0;
			}
			public OrderByTerms(int skip, int take)
			{
				Skip = skip;
				Take = take;
			}

			public int Skip { get; set;}
			public int Take { get; protected set;}

			public long TotalRowCount { get;set;}

			public void Add(string columnName)
			{
				Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
			}

			public void Add(string columnName, string direction)
			{
				Add(new OrderByTerm(columnName, direction));
			}

			public void Add(InboxItem_List.SQLColumns column, string direction = "ASC")
			{
				Add(new OrderByTerm(column, direction));
			}

			public void Add(string columnName, Sage.SQL.OrderByDirection direction)
			{
				Add(new OrderByTerm(columnName, direction));
			}

			public void Add(InboxItem_List.SQLColumns column, Sage.SQL.OrderByDirection direction)
			{
				Add(new OrderByTerm(column, direction));
			}

			public override string ToString()
			{
				if (Count == 0) return string.Empty;
				
				string orderBy = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", ToArray()));

				if (Skip != 0 || Take != int.MaxValue)
				{
					orderBy += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
				}

				return orderBy;
			}
		}

		public class SubTable : Sage.SQL.Table
		{
			public SubTable(string name) : base(name)
			{
			}

			public static implicit operator InboxItem_List.SubTable(string subTableName)
			{
				InboxItem_List.SubTable value = new InboxItem_List.SubTable(subTableName);
				return value;
			}
		}
	}
}
