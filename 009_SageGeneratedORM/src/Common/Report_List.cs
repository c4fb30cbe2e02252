using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using Sage.SQL;
using Sage.Threading.Tasks;


namespace Sage.GeneratedORM.Common
{
	[GeneratedCode("Thoth", "1.0.0.0")]
	public class Report_List : GuidRecord
	{
		
		private string _Name;
		
		private string _Description;
		
		private string _Instructions;
		
		private Guid? _Attachment_Id;
		
		private int _TimesAccessed;
		
		private DateTime _CreatedDate;
		
		private string _CreatedBy;
		
		private Guid? _User_Id;
		
		private bool? _IsFavorite;
		
		private string _Tags;
		
		private string _Groups;
		
		public static string[] SQLColumnNames { get; } = new string[] 
		{
			"_Id",
			"_RowVersion",
			"Name",
			"Description",
			"Instructions",
			"Attachment_Id",
			"TimesAccessed",
			"CreatedDate",
			"CreatedBy",
			"User_Id",
			"IsFavorite",
			"Tags",
			"Groups"
		};
		
		public string[] SQLColumnNamesList
		{
			get
			{
				return SQLColumnNames;
			}
		}
		
		private static readonly string[] metaDataTaskPermissions = new string[] {"Sage.GeneratedORM.Common.Report_List¦UnitTest","MI > Reports"};
		
		public class PrimaryKeyContainer : SortedDictionary<Report_List.PrimaryKey, Report_List>
		{
			
			private bool _dirty = false;
			
			public List<Report_List> ToList()
			{
				return this.Values.ToList();
			}
			
			public int? TotalCount { get; set; }
			
			public bool _Dirty
			{
				get
				{
					foreach (Report_List i in this.Values)
					{
						if (i._Dirty)
						{
							return true;
						}
					}
					return this._dirty;
				}
				set
				{
					this._dirty = value;
				}
			}
			
			private List<Report_List> _deleted = new List<Report_List>();
			
			public void EnrollInTransaction(Transaction transaction)
			{
				foreach (Report_List i in this.Values)
				{
					transaction.EnrollRecord(i);
				}
			}
			
			public new void Add(Report_List.PrimaryKey key, Report_List item)
			{
				base.Add(key, item);
				this._dirty = true;
			}
			
			public void Add(Report_List item)
			{
				base.Add(new Report_List.PrimaryKey(item), item);
				this._dirty = true;
			}
			
			public new void Clear()
			{
				this._deleted.AddRange(this.Values);
				this._dirty = true;
				base.Clear();
			}
			
			public new bool Remove(Report_List.PrimaryKey key)
			{
				if (!this.ContainsKey(key)) return false;
				this._deleted.Add(this[key]);
				this._dirty = true;
				return base.Remove(key);
			}
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public enum SQLColumns
		{
			_Id = 0,
			_RowVersion,
			Name,
			Description,
			Instructions,
			Attachment_Id,
			TimesAccessed,
			CreatedDate,
			CreatedBy,
			User_Id,
			IsFavorite,
			Tags,
			Groups
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public class ColumnInformation
		{
			
			public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false);
			
			public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false);
			
			public static readonly Column Name = new Column("Name", Datatype.NVarchar, false, 1, 100);
			
			public static readonly Column Description = new Column("Description", Datatype.NVarchar, true, 0, 2000);
			
			public static readonly Column Instructions = new Column("Instructions", Datatype.NVarchar, true, 0, 4000);
			
			public static readonly Column Attachment_Id = new Column("Attachment_Id", Datatype.UniqueIdentifier, true);
			
			public static readonly Column TimesAccessed = new Column("TimesAccessed", Datatype.Int, false);
			
			public static readonly Column CreatedDate = new Column("CreatedDate", Datatype.Date, false);
			
			public static readonly Column CreatedBy = new Column("CreatedBy", Datatype.NVarchar, false, 0, 128);
			
			public static readonly Column User_Id = new Column("User_Id", Datatype.UniqueIdentifier, true);
			
			public static readonly Column IsFavorite = new Column("IsFavorite", Datatype.Bit, true);
			
			public static readonly Column Tags = new Column("Tags", Datatype.NVarchar, true, 0, 4000);
			
			public static readonly Column Groups = new Column("Groups", Datatype.NVarchar, true, 0, 4000);
			
			public static Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
			}
			
			public static Column GetFromEnum(SQLColumns column)
			{
				switch (column)
				{
					case SQLColumns._Id:
						return _Id;
					case SQLColumns._RowVersion:
						return _RowVersion;
					case SQLColumns.Name:
						return Name;
					case SQLColumns.Description:
						return Description;
					case SQLColumns.Instructions:
						return Instructions;
					case SQLColumns.Attachment_Id:
						return Attachment_Id;
					case SQLColumns.TimesAccessed:
						return TimesAccessed;
					case SQLColumns.CreatedDate:
						return CreatedDate;
					case SQLColumns.CreatedBy:
						return CreatedBy;
					case SQLColumns.User_Id:
						return User_Id;
					case SQLColumns.IsFavorite:
						return IsFavorite;
					case SQLColumns.Tags:
						return Tags;
					case SQLColumns.Groups:
						return Groups;
					default:
						throw new InvalidOperationException("Unknown SQL column Name");
				}
			}
			
			public static Column GetFromIndexedEnum(IndexedSQLColumns column)
			{
				switch (column)
				{
					case IndexedSQLColumns._Id:
						return _Id;
					case IndexedSQLColumns.Name:
						return Name;
					case IndexedSQLColumns.Description:
						return Description;
					case IndexedSQLColumns.Instructions:
						return Instructions;
					case IndexedSQLColumns.CreatedDate:
						return CreatedDate;
					case IndexedSQLColumns.CreatedBy:
						return CreatedBy;
					case IndexedSQLColumns.User_Id:
						return User_Id;
					case IndexedSQLColumns.IsFavorite:
						return IsFavorite;
					case IndexedSQLColumns.Tags:
						return Tags;
					case IndexedSQLColumns.Groups:
						return Groups;
					default:
						throw new InvalidOperationException("Unknown indexed SQL column Name");
				}
			}
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public class PrimaryKey : GuidRecord.PrimaryKey
		{
			
			public PrimaryKey(Report_List.PrimaryKey other)
				: base(other)
			{
			}
			
			public PrimaryKey(Report_List item)
				: base(item)
			{
			}
			
			public PrimaryKey(Guid id)
				: base(id)
			{
			}
			
			public static implicit operator Report_List.PrimaryKey(Guid id)
			{
				return new Report_List.PrimaryKey(id);
			}
			
			public static implicit operator Guid(Report_List.PrimaryKey key)
			{
				return key.Id;
			}
			
			public static implicit operator Report_List.PrimaryKey(Report_List item)
			{
				return new Report_List.PrimaryKey(item._Id);
			}
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("Name", "Sage.GeneratedORM.Common.Report_List.Name cannot be null.");
				}
				if (value.Length < 1)
				{
					throw new ArgumentOutOfRangeException("Name", "Sage.GeneratedORM.Common.Report_List.Name.Length cannot be less than 1.");
				}
				if (value.Length > 100)
				{
					throw new ArgumentOutOfRangeException("Name", "Sage.GeneratedORM.Common.Report_List.Name.Length cannot be greater than 100.");
				}
				this._Name = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((value != null) && (value.Length > 2000))
				{
					throw new ArgumentOutOfRangeException("Description", "Sage.GeneratedORM.Common.Report_List.Description.Length cannot be greater than 2000.");
				}
				this._Description = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public string Instructions
		{
			get
			{
				return this._Instructions;
			}
			set
			{
				if ((value != null) && (value.Length > 4000))
				{
					throw new ArgumentOutOfRangeException("Instructions", "Sage.GeneratedORM.Common.Report_List.Instructions.Length cannot be greater than 4000.");
				}
				this._Instructions = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public Guid? Attachment_Id
		{
			get
			{
				return this._Attachment_Id;
			}
			set
			{
				this._Attachment_Id = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public int TimesAccessed
		{
			get
			{
				return this._TimesAccessed;
			}
			set
			{
				this._TimesAccessed = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public DateTime CreatedDate
		{
			get
			{
				return this._CreatedDate;
			}
			set
			{
				this._CreatedDate = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public string CreatedBy
		{
			get
			{
				return this._CreatedBy;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("CreatedBy", "Sage.GeneratedORM.Common.Report_List.CreatedBy cannot be null.");
				}
				if (value.Length > 128)
				{
					throw new ArgumentOutOfRangeException("CreatedBy", "Sage.GeneratedORM.Common.Report_List.CreatedBy.Length cannot be greater than 128.");
				}
				this._CreatedBy = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public Guid? User_Id
		{
			get
			{
				return this._User_Id;
			}
			set
			{
				this._User_Id = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public bool? IsFavorite
		{
			get
			{
				return this._IsFavorite;
			}
			set
			{
				this._IsFavorite = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public string Tags
		{
			get
			{
				return this._Tags;
			}
			set
			{
				if ((value != null) && (value.Length > 4000))
				{
					throw new ArgumentOutOfRangeException("Tags", "Sage.GeneratedORM.Common.Report_List.Tags.Length cannot be greater than 4000.");
				}
				this._Tags = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public string Groups
		{
			get
			{
				return this._Groups;
			}
			set
			{
				if ((value != null) && (value.Length > 4000))
				{
					throw new ArgumentOutOfRangeException("Groups", "Sage.GeneratedORM.Common.Report_List.Groups.Length cannot be greater than 4000.");
				}
				this._Groups = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public static Report_List.PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, int skip = 0, int take = 2147483647)
		{
			Report_List.PrimaryKeyContainer list = new Report_List.PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[Common].[Report_List¦S]"))
				{
					if (reader.HasRows)
					{
						Read(reader, list);
					}
				}
			}
			list._Dirty = false;
			return list;
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public static List<Report_List> SelectList(Transaction transaction, int skip = 0, int take = 2147483647)
		{
			List<Report_List> list = new List<Report_List>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[Common].[Report_List¦S]"))
				{
					if (reader.HasRows)
					{
						Read(reader, list);
					}
				}
			}
			return list;
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public static Report_List SelectOne_By_Id(Transaction transaction, Guid id)
		{
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);
				using (var reader = command.ExecuteStoredProcedure("[Common].[Report_List¦B¦_Id]"))
				{
					if (reader.HasRows && reader.Read())
					{
						Report_List value = new Report_List();
						Read(reader, value);
						return value;
					}
				}
			}
			return null;
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public static Report_List.PrimaryKeyContainer Select_By_Description(Transaction transaction, string Description, int skip = 0, int take = 2147483647)
		{
			Report_List.PrimaryKeyContainer list = new Report_List.PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Description", Description);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[Common].[Report_List¦B¦Description]"))
				{
					if (reader.HasRows)
					{
						Read(reader, list);
					}
				}
			}
			return list;
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public static Report_List.PrimaryKeyContainer Select_By_Instructions(Transaction transaction, string Instructions, int skip = 0, int take = 2147483647)
		{
			Report_List.PrimaryKeyContainer list = new Report_List.PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Instructions", Instructions);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[Common].[Report_List¦B¦Instructions]"))
				{
					if (reader.HasRows)
					{
						Read(reader, list);
					}
				}
			}
			return list;
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public static Report_List.PrimaryKeyContainer Select_By_CreatedDate(Transaction transaction, DateTime CreatedDate, int skip = 0, int take = 2147483647)
		{
			Report_List.PrimaryKeyContainer list = new Report_List.PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("CreatedDate", CreatedDate);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[Common].[Report_List¦B¦CreatedDate]"))
				{
					if (reader.HasRows)
					{
						Read(reader, list);
					}
				}
			}
			return list;
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public static Report_List.PrimaryKeyContainer Select_By_CreatedBy(Transaction transaction, string CreatedBy, int skip = 0, int take = 2147483647)
		{
			Report_List.PrimaryKeyContainer list = new Report_List.PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("CreatedBy", CreatedBy);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[Common].[Report_List¦B¦CreatedBy]"))
				{
					if (reader.HasRows)
					{
						Read(reader, list);
					}
				}
			}
			return list;
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public static Report_List.PrimaryKeyContainer Select_By_User_Id(Transaction transaction, Guid? User_Id, int skip = 0, int take = 2147483647)
		{
			Report_List.PrimaryKeyContainer list = new Report_List.PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("User_Id", User_Id);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[Common].[Report_List¦B¦User_Id]"))
				{
					if (reader.HasRows)
					{
						Read(reader, list);
					}
				}
			}
			return list;
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public static Report_List.PrimaryKeyContainer Select_By_IsFavorite(Transaction transaction, bool? IsFavorite, int skip = 0, int take = 2147483647)
		{
			Report_List.PrimaryKeyContainer list = new Report_List.PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("IsFavorite", IsFavorite);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[Common].[Report_List¦B¦IsFavorite]"))
				{
					if (reader.HasRows)
					{
						Read(reader, list);
					}
				}
			}
			return list;
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public static Report_List.PrimaryKeyContainer Select_By_Tags(Transaction transaction, string Tags, int skip = 0, int take = 2147483647)
		{
			Report_List.PrimaryKeyContainer list = new Report_List.PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Tags", Tags);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[Common].[Report_List¦B¦Tags]"))
				{
					if (reader.HasRows)
					{
						Read(reader, list);
					}
				}
			}
			return list;
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public static Report_List.PrimaryKeyContainer Select_By_Groups(Transaction transaction, string Groups, int skip = 0, int take = 2147483647)
		{
			Report_List.PrimaryKeyContainer list = new Report_List.PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Groups", Groups);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[Common].[Report_List¦B¦Groups]"))
				{
					if (reader.HasRows)
					{
						Read(reader, list);
					}
				}
			}
			return list;
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public static Report_List SelectOne_By_Name(Transaction transaction, string Name)
		{
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Name", Name);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using (var reader = command.ExecuteStoredProcedure("[Common].[Report_List¦B¦Name]"))
				{
					if (reader.HasRows && reader.Read())
					{
						Report_List value = new Report_List();
						Read(reader, value);
						return value;
					}
				}
			}
			return null;
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public static List<Report_List> SelectList_By_Description(Transaction transaction, string Description, int skip = 0, int take = 2147483647)
		{
			List<Report_List> list = new List<Report_List>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Description", Description);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[Common].[Report_List¦B¦Description]"))
				{
					if (reader.HasRows)
					{
						Read(reader, list);
					}
				}
			}
			return list;
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public static List<Report_List> SelectList_By_Instructions(Transaction transaction, string Instructions, int skip = 0, int take = 2147483647)
		{
			List<Report_List> list = new List<Report_List>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Instructions", Instructions);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[Common].[Report_List¦B¦Instructions]"))
				{
					if (reader.HasRows)
					{
						Read(reader, list);
					}
				}
			}
			return list;
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public static List<Report_List> SelectList_By_CreatedDate(Transaction transaction, DateTime CreatedDate, int skip = 0, int take = 2147483647)
		{
			List<Report_List> list = new List<Report_List>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("CreatedDate", CreatedDate);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[Common].[Report_List¦B¦CreatedDate]"))
				{
					if (reader.HasRows)
					{
						Read(reader, list);
					}
				}
			}
			return list;
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public static List<Report_List> SelectList_By_CreatedBy(Transaction transaction, string CreatedBy, int skip = 0, int take = 2147483647)
		{
			List<Report_List> list = new List<Report_List>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("CreatedBy", CreatedBy);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[Common].[Report_List¦B¦CreatedBy]"))
				{
					if (reader.HasRows)
					{
						Read(reader, list);
					}
				}
			}
			return list;
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public static List<Report_List> SelectList_By_User_Id(Transaction transaction, Guid? User_Id, int skip = 0, int take = 2147483647)
		{
			List<Report_List> list = new List<Report_List>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("User_Id", User_Id);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[Common].[Report_List¦B¦User_Id]"))
				{
					if (reader.HasRows)
					{
						Read(reader, list);
					}
				}
			}
			return list;
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public static List<Report_List> SelectList_By_IsFavorite(Transaction transaction, bool? IsFavorite, int skip = 0, int take = 2147483647)
		{
			List<Report_List> list = new List<Report_List>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("IsFavorite", IsFavorite);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[Common].[Report_List¦B¦IsFavorite]"))
				{
					if (reader.HasRows)
					{
						Read(reader, list);
					}
				}
			}
			return list;
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public static List<Report_List> SelectList_By_Tags(Transaction transaction, string Tags, int skip = 0, int take = 2147483647)
		{
			List<Report_List> list = new List<Report_List>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Tags", Tags);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[Common].[Report_List¦B¦Tags]"))
				{
					if (reader.HasRows)
					{
						Read(reader, list);
					}
				}
			}
			return list;
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public static List<Report_List> SelectList_By_Groups(Transaction transaction, string Groups, int skip = 0, int take = 2147483647)
		{
			List<Report_List> list = new List<Report_List>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Groups", Groups);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[Common].[Report_List¦B¦Groups]"))
				{
					if (reader.HasRows)
					{
						Read(reader, list);
					}
				}
			}
			return list;
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public class WhereTerm : Sage.SQL.WhereTerm
		{
			
			public WhereTerm(string column, string op, params object[] values)
				: base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, Report_List.CastColumn((Report_List.IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{
			}
			
			public WhereTerm(string column, ComparisonOperator op, params object[] values)
				: base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, Report_List.CastColumn((Report_List.IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{
			}
			
			public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
				: base(column.ToString(), op, Report_List.CastColumn(column, values))
			{
			}
			
			public WhereTerm(Column column, ComparisonOperator op, params object[] values)
				: base(column, op, values)
			{
			}
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public class WhereTerms : List<Report_List.WhereTerm>
		{
			
			private DyadicOperator dyadic = DyadicOperator.And;
			
			private List<Report_List.WhereTerms> innerTerms = new List<Report_List.WhereTerms>();
			
			public WhereTerms()
			{
			}
			
			public WhereTerms(string dyadicOperator)
			{
				this.dyadic = (DyadicOperator)dyadicOperator;
			}
			
			public WhereTerms(DyadicOperator dyadicOperator)
			{
				this.dyadic = dyadicOperator;
			}
			
			public void Add(string columnName, string op, params object[] values)
			{
				this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values);
			}

			public void Add(string columnName, ComparisonOperator op, params object[] values)
			{
				this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
			}
			
			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values);
			}
			
			public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
			}
			
			public void Add(IndexedSQLColumns column, string op, params object[] values)
			{
				this.Add(column, (ComparisonOperator)op, false, values);
			}
			
			public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
			{
				this.Add(column, op, false, values);
			}
			
			public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
			{
				this.Add(column, (ComparisonOperator)op, caseSensitive, values);
			}
			
			public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				WhereTerm term = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
				term.CaseSensitive = caseSensitive;
				base.Add(term);
			}
			
			public void Add(WhereTerms inner)
			{
				this.innerTerms.Add(inner);
			}
			
			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				WhereTerms or = new WhereTerms(DyadicOperator.Or);
				foreach (IndexedSQLColumns column in columns)
				{
					or.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				this.Add(or);
			}
			
			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				WhereTerms or = new WhereTerms(DyadicOperator.Or);
				foreach (string column in columns)
				{
					or.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				this.Add(or);
			}
			
			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				WhereTerms or = new WhereTerms(DyadicOperator.Or);
				foreach (IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
				{
					or.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				this.Add(or);
			}
			
			public override string ToString()
			{
				if (this.Count == 0 && this.innerTerms.Count == 0)
				{
					return string.Empty;
				}
				
				return string.Format("WHERE (({0}))", this.CreateClause());
			}
			
			public string CreateClause()
			{
				List<string> parts = new List<string>();
				
				foreach (WhereTerm term in this)
				{
					parts.Add(term.ToString());
				}
				
				foreach (WhereTerms inner in this.innerTerms)
				{
					parts.Add(inner.CreateClause());
				}
				
				return string.Format("(({0}))", string.Join(string.Format(") {0} (", this.dyadic), parts));
			}

			public void BindParameters(Command command)
			{
				foreach (Report_List.WhereTerm term in this)
				{
					term.BindParameters(command);
				}
				
				foreach (Report_List.WhereTerms inner in this.innerTerms)
				{
					inner.BindParameters(command);
				}
			}
			
			public bool NeedsDateNow()
			{
				foreach (Report_List.WhereTerm whereTerm in this)
				{
					if (whereTerm.NeedsDateNowDeclaration())
					{
						return true;
					}
				}
				
				foreach (Report_List.WhereTerms whereTerms in this.innerTerms)
				{
					if (whereTerms.NeedsDateNow())
					{
						return true;
					}
				}
				
				return false;
			}
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			
			public OrderByTerm(string columnName, string direction)
				: base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
			{
			}
			
			public OrderByTerm(SQLColumns column, string direction)
				: base(column.ToString(), direction)
			{
			}
			
			public OrderByTerm(string columnName, OrderByDirection direction)
				: base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
			{
			}
			
			public OrderByTerm(SQLColumns column, OrderByDirection direction)
				: base(column.ToString(), direction)
			{
			}
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public class OrderByTerms : List<Report_List.OrderByTerm>
		{
			
			public OrderByTerms()
			{
				this.Skip = 0;
				this.Take = Int32.MaxValue;
				this.TotalRowCount = 0;
			}
			
			public OrderByTerms(int skip, int take)
			{
				this.Skip = skip;
				this.Take = take;
			}
			
			public int Skip { get; set; }
			
			public int Take { get; protected set; }
			
			public long TotalRowCount { get; set; }
			
			public void Add(string columnName)
			{
				base.Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
			}
			
			public void Add(string columnName, string direction)
			{
				base.Add(new OrderByTerm(columnName, direction));
			}

			public void Add(SQLColumns column, string direction = "ASC")
			{
				base.Add(new OrderByTerm(column, direction));
			}
			
			public void Add(string columnName, OrderByDirection direction)
			{
				base.Add(new OrderByTerm(columnName, direction));
			}
			
			public void Add(SQLColumns column, OrderByDirection direction)
			{
				base.Add(new OrderByTerm(column, direction));
			}
			
			public override string ToString()
			{
				if (this.Count == 0)
				{
					return string.Empty;
				}
				
				string order = string.Format("ORDER BY {0}", string.Join(", ", this));
				
				if (this.Skip != 0 || this.Take != Int32.MaxValue)
				{
					order += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, this.Take);
				}
				
				return order;
			}
		}
		
		[DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			
			public readonly List<Report_List> list = new List<Report_List>();
			
			public static implicit operator List<Report_List>(EnhancedList eList)
			{
				return eList.list;
			}
			
			public EnhancedList()
			{
			}
			
			public EnhancedList(int capacity)
			{
				this.list.Capacity = capacity;
			}
			
			public EnhancedList(List<Report_List> other)
			{
				this.list = other;
			}
			
			public long TotalRowCount { get; set; }
			
			#region IList<Report_List>
			
			public void Add(Report_List item)
			{
				this.list.Add(item);
			}
			
			public void AddRange(IEnumerable<Report_List> items)
			{
				this.list.AddRange(items);
			}
			
			public int BinarySearch(Report_List item)
			{
				return this.list.BinarySearch(item);
			}
			
			public int BinarySearch(Report_List item, IComparer<Report_List> comparer)
			{
				return this.list.BinarySearch(item, comparer);
			}
			
			public int BinarySearch(Int32 index, Int32 count, Report_List item, IComparer<Report_List> comparer)
			{
				return this.list.BinarySearch(index, count, item, comparer);
			}
			
			public Int32 Capacity
			{
				get
				{
					return this.list.Capacity;
				}
				set
				{
					this.list.Capacity = value;
				}
			}
			
			public void Clear()
			{
				this.list.Clear();
			}
			
			public bool Contains(Report_List item)
			{
				return this.list.Contains(item);
			}
			
			public void CopyTo(Report_List[] array)
			{
				this.list.CopyTo(array);
			}
			
			public void CopyTo(Report_List[] array, Int32 arrayIndex)
			{
				this.list.CopyTo(array, arrayIndex);
			}
			
			public void CopyTo(Int32 index, Report_List[] array, Int32 arrayIndex, Int32 count)
			{
				this.list.CopyTo(index, array, arrayIndex, count);
			}
			
			public int Count
			{
				get
				{
					return this.list.Count;
				}
			}
			
			public bool Exists(Predicate<Report_List> match)
			{
				return this.list.Exists(match);
			}
			
			public Report_List Find(Predicate<Report_List> match)
			{
				return this.list.Find(match);
			}
			
			public List<Report_List> FindAll(Predicate<Report_List> match)
			{
				return this.list.FindAll(match);
			}
			
			public int FindIndex(Predicate<Report_List> match)
			{
				return this.list.FindIndex(match);
			}
			
			public int FindIndex(int startIndex, Predicate<Report_List> match)
			{
				return this.list.FindIndex(startIndex, match);
			}
			
			public int FindIndex(int startIndex, int count, Predicate<Report_List> match)
			{
				return this.list.FindIndex(startIndex, count, match);
			}
			
			public Report_List FindLast(Predicate<Report_List> match)
			{
				return this.list.FindLast(match);
			}
			
			public Int32 FindLastIndex(Predicate<Report_List> match)
			{
				return this.list.FindLastIndex(match);
			}
			
			public Int32 FindLastIndex(Int32 startIndex, Predicate<Report_List> match)
			{
				return this.list.FindLastIndex(startIndex, match);
			}
			
			public Int32 FindLastIndex(Int32 startIndex, Int32 count, Predicate<Report_List> match)
			{
				return this.list.FindLastIndex(startIndex, count, match);
			}
			
			public void ForEach(Action<Report_List> action)
			{
				this.list.ForEach(action);
			}
			
			public List<Report_List>.Enumerator GetEnumerator()
			{
				return this.list.GetEnumerator();
			}
			
			public List<Report_List> GetRange(Int32 index, Int32 count)
			{
				return this.list.GetRange(index, count);
			}
			
			public Int32 IndexOf(Report_List item)
			{
				return this.list.IndexOf(item);
			}
			
			public Int32 IndexOf(Report_List item, Int32 index)
			{
				return this.list.IndexOf(item, index);
			}
			
			public Int32 IndexOf(Report_List item, Int32 index, Int32 count)
			{
				return this.list.IndexOf(item, index, count);
			}
			
			public void Insert(Int32 index, Report_List item)
			{
				this.list.Insert(index, item);
			}
			
			public void InsertRange(Int32 index, IEnumerable<Report_List> collection)
			{
				this.list.InsertRange(index, collection);
			}
			
			public Int32 LastIndexOf(Report_List item)
			{
				return this.list.LastIndexOf(item);
			}
			
			public Int32 LastIndexOf(Report_List item, Int32 index)
			{
				return this.list.LastIndexOf(item, index);
			}
			
			public Int32 LastIndexOf(Report_List item, Int32 index, Int32 count)
			{
				return this.list.LastIndexOf(item, index, count);
			}
			
			public bool Remove(Report_List item)
			{
				return this.list.Remove(item);
			}
			
			public Int32 RemoveAll(Predicate<Report_List> match)
			{
				return this.list.RemoveAll(match);
			}
			
			public void RemoveAt(Int32 index)
			{
				this.list.RemoveAt(index);
			}
			
			public void RemoveRange(Int32 index, Int32 count)
			{
				this.list.RemoveRange(index, count);
			}
			
			public void Reverse()
			{
				this.list.Reverse();
			}
			
			public void Reverse(Int32 index, Int32 count)
			{
				this.list.Reverse(index, count);
			}
			
			public void Sort()
			{
				this.list.Sort();
			}
			
			public void Sort(Comparison<Report_List> comparison)
			{
				this.list.Sort(comparison);
			}
			
			public void Sort(IComparer<Report_List> comparer)
			{
				this.list.Sort(comparer);
			}
			
			public void Sort(Int32 index, Int32 count, IComparer<Report_List> comparer)
			{
				this.list.Sort(index, count, comparer);
			}
			
			public Report_List[] ToArray()
			{
				return this.list.ToArray();
			}
			
			public void TrimExcess()
			{
				this.list.TrimExcess();
			}
			
			public bool TrueForAll(Predicate<Report_List> match)
			{
				return this.list.TrueForAll(match);
			}
			#endregion IList<Report_List>
		}

		[GeneratedCode("Thoth", "1.0.0.0")]
		public class SubTable : Table
		{
			public SubTable(string name)
				: base(name)
			{
			}

			public static implicit operator SubTable(string subTableName)
			{
				return new SubTable(subTableName);
			}
		}

		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public enum IndexedSQLColumns
		{
			_Id = 0,
			Name,
			Description,
			Instructions,
			CreatedDate,
			CreatedBy,
			User_Id,
			IsFavorite,
			Tags,
			Groups
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public static Report_List.EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			if (orderBy == null)
			{
				orderBy = new OrderByTerms();
				orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
			}
			
			return new EnhancedList(Report_List.SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public static Report_List.EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
		{
			Regex splitter = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
			
			List<string> criterion =
			(
				from Match m in splitter.Matches(criteria)
				where m.Groups["match"].Success
				select m.Groups["match"].Value).ToList();
			
			WhereTerms searchTerms = new WhereTerms(DyadicOperator.Or);
			foreach (IndexedSQLColumns column in searchColumns)
			{
				WhereTerms columnSearch = new WhereTerms(DyadicOperator.And);
				foreach (string criterionPart in criterion.Where(x => !string.IsNullOrEmpty(x)))
				{
					columnSearch.Add(column, ComparisonOperator.Contains, criterionPart);
				}
				searchTerms.Add(columnSearch);
			}
			
			WhereTerms combinedTerms = new WhereTerms(DyadicOperator.And);
			if (whereTerms != null && !string.IsNullOrEmpty(whereTerms.ToString()))
			{
				combinedTerms.Add(whereTerms);
			}
			if (searchColumns.Count > 0 && criterion.Any(x => !string.IsNullOrEmpty(x)))
			{
				combinedTerms.Add(searchTerms);
			}
			
			return SelectEnhancedList_WithCriteriaOrderBy(transaction, combinedTerms, orderBy);
		}
			
		[GeneratedCode("Thoth", "1.0.0.0")]
		public static Report_List.PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			Report_List.PrimaryKeyContainer list = new Report_List.PrimaryKeyContainer();
			
			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}
				
				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, Int32.MaxValue);
					orderBy.Add("_Id");
				}

				bool getTotalCount = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;
				
				whereTerms.BindParameters(command);
				
				string dateNowDeclaration = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					dateNowDeclaration = $"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				string totalCountQuery = string.Empty;
				if (getTotalCount)
				{
					totalCountQuery = $"SELECT COUNT_BIG(*) FROM [Common].[Report_List] {whereTerms};";
				}

				string query = $@"{dateNowDeclaration}
{totalCountQuery}
DECLARE @_Ids [Common].[Report_List.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Common].[Report_List] {whereTerms} {orderBy};
EXEC [Common].[Report_List¦B¦_Ids] @_Ids;";

				query = transaction.Connection.Database.AdjustCollation(query);

				using (Reader reader = command.ExecuteQuery(query))
				{
					if (getTotalCount)
					{
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
                        if (reader.NextResult() && reader.HasRows)
                        {
                            Read(reader, list);
                        }
					}
					else
					{
						if (reader.HasRows)
						{
							Read(reader, list);
						}
						orderBy.TotalRowCount = list.Count;
					}
				}
			}
			
			return list;
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public static List<Report_List> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			List<Report_List> list = new List<Report_List>();
			
			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}
				
				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, Int32.MaxValue);
					orderBy.Add("_Id");
				}

				bool getTotalCount = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;
				
				whereTerms.BindParameters(command);
				
				string dateNowDeclaration = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					dateNowDeclaration = $"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				string totalCountQuery = string.Empty;
				if (getTotalCount)
				{
					totalCountQuery = $"SELECT COUNT_BIG(*) FROM [Common].[Report_List] {whereTerms};";
				}

				string query = $@"{dateNowDeclaration}
{totalCountQuery}
DECLARE @_Ids [Common].[Report_List.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Common].[Report_List] {whereTerms} {orderBy};
EXEC [Common].[Report_List¦B¦_Ids] @_Ids;";

				query = transaction.Connection.Database.AdjustCollation(query);

				using (Reader reader = command.ExecuteQuery(query))
				{
					if (getTotalCount)
					{
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
                        if (reader.NextResult() && reader.HasRows)
                        {
                            Read(reader, list);
                        }
					}
					else
					{
						if (reader.HasRows)
						{
							Read(reader, list);
						}
						orderBy.TotalRowCount = list.Count;
					}
				}
			}
			
			return list;
		}

		[GeneratedCode("Thoth", "1.0.0.0")]
		public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}

				whereTerms.BindParameters(command);
				
				string query = $"SELECT COUNT_BIG(*) FROM [Common].[Report_List] {whereTerms};";
				if (whereTerms.NeedsDateNow())
					query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
				
				query = transaction.Connection.Database.AdjustCollation(query);

				return (long)command.ExecuteScalar(query);
			}
		}

		[GeneratedCode("Thoth", "1.0.0.0")]
		public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}

				whereTerms.BindParameters(command);
				
				string query = $"IF (EXISTS(SELECT * FROM [Common].[Report_List] {whereTerms})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);";
				if (whereTerms.NeedsDateNow())
					query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
				
				query = transaction.Connection.Database.AdjustCollation(query);

				return (bool)command.ExecuteScalar(query);
			}
		}

		[GeneratedCode("Thoth", "1.0.0.0")]
		public static void Read(Reader reader, Report_List item, ref int columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			item.Name = reader.GetString(columnIndex++);
			if (!reader.IsDBNull(columnIndex))
			{
				item.Description = reader.GetString(columnIndex);
			}
			else
			{
				item.Description = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Instructions = reader.GetString(columnIndex);
			}
			else
			{
				item.Instructions = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Attachment_Id = reader.GetGuid(columnIndex);
			}
			else
			{
				item.Attachment_Id = null;
			}
			columnIndex++;
			item.TimesAccessed = reader.GetInt32(columnIndex++);
			item.CreatedDate = reader.GetDateTime(columnIndex++);
			item.CreatedBy = reader.GetString(columnIndex++);
			if (!reader.IsDBNull(columnIndex))
			{
				item.User_Id = reader.GetGuid(columnIndex);
			}
			else
			{
				item.User_Id = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.IsFavorite = reader.GetBoolean(columnIndex);
			}
			else
			{
				item.IsFavorite = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Tags = reader.GetString(columnIndex);
			}
			else
			{
				item.Tags = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Groups = reader.GetString(columnIndex);
			}
			else
			{
				item.Groups = null;
			}
			columnIndex++;

			reader.Command.Transaction.EnrollRecord(item);
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public static void Read(Reader reader, Report_List item)
		{			int columnIndex = 0;
			Report_List.Read(reader, item, ref columnIndex);
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public static void Read(Reader reader, PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				Report_List item = new Report_List();
				item.Database = reader.Command.Transaction.Connection.Database;
				Report_List.Read(reader, item, ref columnIndex);
				result.Add(item._Id, item);
			}
			result._Dirty = false;
		}
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public static void Read(Reader reader, List<Report_List> orderedResult)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				Report_List item = new Report_List();
				item.Database = reader.Command.Transaction.Connection.Database;
				Report_List.Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}

#pragma warning disable 219
		[GeneratedCode("Thoth", "1.0.0.0")]
		private static object[] CastColumn(IndexedSQLColumns column, object[] values)
		{
			List<Object> castedValues = new List<Object>(values.Length);
			foreach (var item in values)
			{
				switch (column)
				{
					case IndexedSQLColumns.Name:
						castedValues.Add(Convert.ToString(item));
						continue;
					case IndexedSQLColumns.Description:
						castedValues.Add(Convert.ToString(item));
						continue;
					case IndexedSQLColumns.Instructions:
						castedValues.Add(Convert.ToString(item));
						continue;
					case IndexedSQLColumns.CreatedDate:
						castedValues.Add(Convert.ToDateTime(item));
						continue;
					case IndexedSQLColumns.CreatedBy:
						castedValues.Add(Convert.ToString(item));
						continue;
					case IndexedSQLColumns.User_Id:
						castedValues.Add(Guid.Parse(item.ToString()));
						continue;
					case IndexedSQLColumns.IsFavorite:
						castedValues.Add(Convert.ToBoolean(item));
						continue;
					case IndexedSQLColumns.Tags:
						castedValues.Add(Convert.ToString(item));
						continue;
					case IndexedSQLColumns.Groups:
						castedValues.Add(Convert.ToString(item));
						continue;
				}
				castedValues.Add(item);
			}
			return castedValues.ToArray();
		}
#pragma warning restore 219
		
#pragma warning disable 219
		[GeneratedCode("Thoth", "1.0.0.0")]
		private static object[] CastColumn(SQLColumns column, object[] values)
		{
			List<Object> castedValues = new List<Object>(values.Length);
			foreach (var item in values)
			{
				switch (column)
				{
					case SQLColumns._Id:
						castedValues.Add(Guid.Parse(item.ToString()));
						continue;
					case SQLColumns.Name:
						castedValues.Add(Convert.ToString(item));
						continue;
					case SQLColumns.Description:
						castedValues.Add(Convert.ToString(item));
						continue;
					case SQLColumns.Instructions:
						castedValues.Add(Convert.ToString(item));
						continue;
					case SQLColumns.Attachment_Id:
						castedValues.Add(Guid.Parse(item.ToString()));
						continue;
					case SQLColumns.TimesAccessed:
						castedValues.Add(Convert.ToInt32(item));
						continue;
					case SQLColumns.CreatedDate:
						castedValues.Add(Convert.ToDateTime(item));
						continue;
					case SQLColumns.CreatedBy:
						castedValues.Add(Convert.ToString(item));
						continue;
					case SQLColumns.User_Id:
						castedValues.Add(Guid.Parse(item.ToString()));
						continue;
					case SQLColumns.IsFavorite:
						castedValues.Add(Convert.ToBoolean(item));
						continue;
					case SQLColumns.Tags:
						castedValues.Add(Convert.ToString(item));
						continue;
					case SQLColumns.Groups:
						castedValues.Add(Convert.ToString(item));
						continue;
				}
				castedValues.Add(item);
			}
			return castedValues.ToArray();
		}
#pragma warning restore 219
		
		[GeneratedCode("Thoth", "1.0.0.0")]
		public Report_List()
		{
		}
	}
}
