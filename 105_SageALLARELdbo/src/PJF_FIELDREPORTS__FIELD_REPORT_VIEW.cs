namespace Sage.ALLAREL.dbo
{
	using System;
	using System.Collections.Generic;
	using System.CodeDom.Compiler;
	using System.Data;
	using System.Linq;
	using System.Runtime.InteropServices;
	using System.Text.RegularExpressions;
	using Newtonsoft.Json;
	using Sage.SQL;
	using Sage.ExtensionMethods;
	using Sage.PersistentStorage;
	using Sage.PersistentStorage.Interfaces;
	using Sage.Threading.Tasks;

	[GeneratedCode("Thoth", "1.0.0.0")]
	public class PJF_FIELDREPORTS__FIELD_REPORT_VIEW : Sage.SQL.GuidRecord, IPOCOCommon
	{
		#region Permissions

		/// <remarks/>
		static readonly string[] metaDataTaskPermissions = new string[] {
			 "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__FIELD_REPORT_VIEW¦UnitTest" // Resource Name for UnitTest
			,"MP > Field Reports" // Friendly Name for graphical user interfaces
		};

		#endregion Permissions

		#region Indexed Columns

		/// <inheritdoc />
		public enum IndexedSQLColumns
		{
			/// <inheritdoc cref="_Id"/>
			 _Id = 0
			/// <inheritdoc cref="Field_Report_Index"/>
			,Field_Report_Index = 1
			/// <inheritdoc cref="Job"/>
			,Job = 2
			/// <inheritdoc cref="Finalized"/>
			,Finalized = 3
			/// <inheritdoc cref="Description"/>
			,Description = 4
			/// <inheritdoc cref="Date"/>
			,Date = 5
			/// <inheritdoc cref="FR_Type"/>
			,FR_Type = 6
			/// <inheritdoc cref="Number"/>
			,Number = 7
			/// <inheritdoc cref="Created_By"/>
			,Created_By = 8
			/// <inheritdoc cref="Row_ID"/>
			,Row_ID = 9
		};

		#endregion Indexed Columns

		#region SQL

		/// <inheritdoc />
		public static string[] SQLColumnNames { get; } = new string[] {
			 "_Id"
			,"_RowVersion"
			,"Field_Report_Index"
			,"Job"
			,"Finalized"
			,"Description"
			,"Date"
			,"FR_Type"
			,"Number"
			,"Start_Logging"
			,"Created_By"
			,"Created_Date"
			,"Created_Time"
			,"Operator_Stamp"
			,"Date_Stamp"
			,"Time_Stamp"
			,"Row_ID"
			,"Row_Version"
		};

		/// <inheritdoc />
		public string[] SQLColumnNamesList => SQLColumnNames;

		/// <inheritdoc />
		public enum SQLColumns
		{
			/// <inheritdoc cref="_Id"/>
			 _Id = 0
			/// <inheritdoc cref="_RowVersion"/>
			,_RowVersion = 1
			/// <inheritdoc cref="Field_Report_Index"/>
			,Field_Report_Index = 2
			/// <inheritdoc cref="Job"/>
			,Job = 3
			/// <inheritdoc cref="Finalized"/>
			,Finalized = 4
			/// <inheritdoc cref="Description"/>
			,Description = 5
			/// <inheritdoc cref="Date"/>
			,Date = 6
			/// <inheritdoc cref="FR_Type"/>
			,FR_Type = 7
			/// <inheritdoc cref="Number"/>
			,Number = 8
			/// <inheritdoc cref="Start_Logging"/>
			,Start_Logging = 9
			/// <inheritdoc cref="Created_By"/>
			,Created_By = 10
			/// <inheritdoc cref="Created_Date"/>
			,Created_Date = 11
			/// <inheritdoc cref="Created_Time"/>
			,Created_Time = 12
			/// <inheritdoc cref="Operator_Stamp"/>
			,Operator_Stamp = 13
			/// <inheritdoc cref="Date_Stamp"/>
			,Date_Stamp = 14
			/// <inheritdoc cref="Time_Stamp"/>
			,Time_Stamp = 15
			/// <inheritdoc cref="Row_ID"/>
			,Row_ID = 16
			/// <inheritdoc cref="Row_Version"/>
			,Row_Version = 17
		};

		/// \remarks "Mapper method" <see href="#bm"/>
		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			switch (mobilePropertyName)
			{
				case "FieldReportIndex":
					return "Field_Report_Index";
				case "FRType":
					return "FR_Type";
				case "StartLogging":
					return "Start_Logging";
				case "CreatedBy":
					return "Created_By";
				case "CreatedDate":
					return "Created_Date";
				case "CreatedTime":
					return "Created_Time";
				case "OperatorStamp":
					return "Operator_Stamp";
				case "DateStamp":
					return "Date_Stamp";
				case "TimeStamp":
					return "Time_Stamp";
				default:
					// Return the one that was sent in, since it didn't match any of the other options...
					return mobilePropertyName;
			}
		}

		/// \remarks "Mapper method" <see href="#bn"/>
		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			var sqlColumnName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);

			switch (sqlColumnName)
			{
				case "Row_ID": // method row id index
					return true;
				case "Field_Report_Index": // column Field_Report_Index index
					return true;
				case "FR_Type": // column FR_Type index
					return true;
				case "Job": // column Job index, column Job, Date index
					return true;
				case "Number": // column Number, Date index
					return true;
				case "Finalized": // column Finalized, Date index
					return true;
				case "Description": // column Description, Date index
					return true;
				case "Created_By": // column Created_By, Date index
					return true;
				case "Date": // column Date index
					return true;
			}

			return false;
		}

		#endregion

		#region Properties

		private decimal? _Field_Report_Index;
		/// <inheritdoc cref="Field_Report_Index" />
		[JsonIgnore]
		public decimal? Field_Report_Index
		{
			get { return _Field_Report_Index; }
			set 
			{ 
 				_Field_Report_Index = value;
				_Modified = DateTime.UtcNow;
			}
		}

        /// <inheritdoc cref="Field_Report_Index" />
        public decimal? FieldReportIndex
        {
            get { return Field_Report_Index; }
            set { Field_Report_Index = value; }
        }

		private string _Job;
		/// <inheritdoc cref="Job" />
		public string Job
		{
			get { return _Job; }
			set 
			{ 
				if(value != null && value.Length > 15)
					throw new ArgumentOutOfRangeException("Job", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__FIELD_REPORT_VIEW.Job.Length cannot be greater than 15.");
 				_Job = value;
				_Modified = DateTime.UtcNow;
			}
		}

		private bool? _Finalized;
		/// <inheritdoc cref="Finalized" />
		public bool? Finalized
		{
			get { return _Finalized; }
			set 
			{ 
 				_Finalized = value;
				_Modified = DateTime.UtcNow;
			}
		}

		private string _Description;
		/// <inheritdoc cref="Description" />
		public string Description
		{
			get { return _Description; }
			set 
			{ 
				if(value != null && value.Length > 55)
					throw new ArgumentOutOfRangeException("Description", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__FIELD_REPORT_VIEW.Description.Length cannot be greater than 55.");
 				_Description = value;
				_Modified = DateTime.UtcNow;
			}
		}

		private DateTime? _Date;
		/// <inheritdoc cref="Date" />
		public DateTime? Date
		{
			get { return _Date; }
			set 
			{ 
 				_Date = value;
				_Modified = DateTime.UtcNow;
			}
		}

		private string _FR_Type;
		/// <inheritdoc cref="FR_Type" />
		[JsonIgnore]
		public string FR_Type
		{
			get { return _FR_Type; }
			set 
			{ 
				if(value != null && value.Length > 55)
					throw new ArgumentOutOfRangeException("FR_Type", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__FIELD_REPORT_VIEW.FR_Type.Length cannot be greater than 55.");
 				_FR_Type = value;
				_Modified = DateTime.UtcNow;
			}
		}

        /// <inheritdoc cref="FR_Type" />
        public string FRType
        {
            get { return FR_Type; }
            set { FR_Type = value; }
        }

		private string _Number;
		/// <inheritdoc cref="Number" />
		public string Number
		{
			get { return _Number; }
			set 
			{ 
				if(value != null && value.Length > 55)
					throw new ArgumentOutOfRangeException("Number", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__FIELD_REPORT_VIEW.Number.Length cannot be greater than 55.");
 				_Number = value;
				_Modified = DateTime.UtcNow;
			}
		}

		private bool? _Start_Logging;
		/// <inheritdoc cref="Start_Logging" />
		[JsonIgnore]
		public bool? Start_Logging
		{
			get { return _Start_Logging; }
			set 
			{ 
 				_Start_Logging = value;
				_Modified = DateTime.UtcNow;
			}
		}

        /// <inheritdoc cref="Start_Logging" />
        public bool? StartLogging
        {
            get { return Start_Logging; }
            set { Start_Logging = value; }
        }

		private string _Created_By;
		/// <inheritdoc cref="Created_By" />
		[JsonIgnore]
		public string Created_By
		{
			get { return _Created_By; }
			set 
			{ 
				if(value != null && value.Length > 25)
					throw new ArgumentOutOfRangeException("Created_By", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__FIELD_REPORT_VIEW.Created_By.Length cannot be greater than 25.");
 				_Created_By = value;
				_Modified = DateTime.UtcNow;
			}
		}

        /// <inheritdoc cref="Created_By" />
        public string CreatedBy
        {
            get { return Created_By; }
            set { Created_By = value; }
        }

		private DateTime? _Created_Date;
		/// <inheritdoc cref="Created_Date" />
		[JsonIgnore]
		public DateTime? Created_Date
		{
			get { return _Created_Date; }
			set 
			{ 
 				_Created_Date = value;
				_Modified = DateTime.UtcNow;
			}
		}

        /// <inheritdoc cref="Created_Date" />
        public DateTime? CreatedDate
        {
            get { return Created_Date; }
            set { Created_Date = value; }
        }

		private TimeSpan? _Created_Time;
		/// <inheritdoc cref="Created_Time" />
		[JsonIgnore]
		public TimeSpan? Created_Time
		{
			get { return _Created_Time; }
			set 
			{ 
 				_Created_Time = value;
				_Modified = DateTime.UtcNow;
			}
		}

        /// <inheritdoc cref="Created_Time" />
        public TimeSpan? CreatedTime
        {
            get { return Created_Time; }
            set { Created_Time = value; }
        }

		private string _Operator_Stamp;
		/// <inheritdoc cref="Operator_Stamp" />
		[JsonIgnore]
		public string Operator_Stamp
		{
			get { return _Operator_Stamp; }
			set 
			{ 
				if(value != null && value.Length > 25)
					throw new ArgumentOutOfRangeException("Operator_Stamp", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__FIELD_REPORT_VIEW.Operator_Stamp.Length cannot be greater than 25.");
 				_Operator_Stamp = value;
				_Modified = DateTime.UtcNow;
			}
		}

        /// <inheritdoc cref="Operator_Stamp" />
        public string OperatorStamp
        {
            get { return Operator_Stamp; }
            set { Operator_Stamp = value; }
        }

		private DateTime? _Date_Stamp;
		/// <inheritdoc cref="Date_Stamp" />
		[JsonIgnore]
		public DateTime? Date_Stamp
		{
			get { return _Date_Stamp; }
			set 
			{ 
 				_Date_Stamp = value;
				_Modified = DateTime.UtcNow;
			}
		}

        /// <inheritdoc cref="Date_Stamp" />
        public DateTime? DateStamp
        {
            get { return Date_Stamp; }
            set { Date_Stamp = value; }
        }

		private TimeSpan? _Time_Stamp;
		/// <inheritdoc cref="Time_Stamp" />
		[JsonIgnore]
		public TimeSpan? Time_Stamp
		{
			get { return _Time_Stamp; }
			set 
			{ 
 				_Time_Stamp = value;
				_Modified = DateTime.UtcNow;
			}
		}

        /// <inheritdoc cref="Time_Stamp" />
        public TimeSpan? TimeStamp
        {
            get { return Time_Stamp; }
            set { Time_Stamp = value; }
        }

		private string _Row_ID;
		/// <inheritdoc cref="Row_ID" />
		public string Row_ID
		{
			get { return _Row_ID; }
			set 
			{ 
				if(value != null && value.Length > 41)
					throw new ArgumentOutOfRangeException("Row_ID", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__FIELD_REPORT_VIEW.Row_ID.Length cannot be greater than 41.");
 				_Row_ID = value;
				_Modified = DateTime.UtcNow;
			}
		}

		private string _Row_Version;
		/// <inheritdoc cref="Row_Version" />
		public string Row_Version
		{
			get { return _Row_Version; }
			set 
			{ 
				if(value != null && value.Length > 25)
					throw new ArgumentOutOfRangeException("Row_Version", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__FIELD_REPORT_VIEW.Row_Version.Length cannot be greater than 25.");
 				_Row_Version = value;
				_Modified = DateTime.UtcNow;
			}
		}

		#endregion

		#region Table SubTable Methods

		/// <summary>
		/// Use this object to specify tables for methods that query multiple tables.
		/// The purpose is to allow schema version passing through the list and prevent a search for each table's schema.
		/// </summary>
		public class SubTable : Table
		{
			public SubTable(String name) : base(name) { }

			public static implicit operator SubTable(string subTableName)
			{
				return new SubTable(subTableName);
			}
		}

		#endregion

		#region Primary Key Class

		/// <summary>
		/// Represents the Primary Key of the record, which is the _Id of the record.
		/// </summary>
		public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
		{
			public PrimaryKey (PJF_FIELDREPORTS__FIELD_REPORT_VIEW.PrimaryKey other):base(other){ }
			public PrimaryKey(PJF_FIELDREPORTS__FIELD_REPORT_VIEW item): base(item) { }

			/// <inheritdoc />
			public PrimaryKey(System.Guid id) : base(id) {}

			/// <inheritdoc cref="PrimaryKey(System.Guid)" />
			public static implicit operator PJF_FIELDREPORTS__FIELD_REPORT_VIEW.PrimaryKey(System.Guid id)
			{
				return new PJF_FIELDREPORTS__FIELD_REPORT_VIEW.PrimaryKey(id);
			}

			/// <inheritdoc cref="PrimaryKey(System.Guid)" />
			public static implicit operator System.Guid(PJF_FIELDREPORTS__FIELD_REPORT_VIEW.PrimaryKey key)
			{
				return key.Id;
			}

			/// <inheritdoc cref="PrimaryKey(Sage.ALLAREL.dbo.PJF_FIELDREPORTS__FIELD_REPORT_VIEW)" />
			public static implicit operator PJF_FIELDREPORTS__FIELD_REPORT_VIEW.PrimaryKey(PJF_FIELDREPORTS__FIELD_REPORT_VIEW item)
			{
				return new PJF_FIELDREPORTS__FIELD_REPORT_VIEW.PrimaryKey(item._Id);
			}
		}

		#endregion

		#region PrimaryKeyContainer Class

		/// <inheritdoc cref="PJF_FIELDREPORTS__FIELD_REPORT_VIEW"/>
		public class PrimaryKeyContainer : SortedDictionary<PJF_FIELDREPORTS__FIELD_REPORT_VIEW.PrimaryKey, PJF_FIELDREPORTS__FIELD_REPORT_VIEW>
		{
			private bool _dirty;
			private List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> _deleted = new List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW>();

			/// <inheritdoc />
			public PrimaryKeyContainer() : base() {}

			/// <inheritdoc cref="ToList"/>
			public List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> ToList()
			{
				return this.Values.ToList();
			}

			/// <inheritdoc />
			public int? TotalCount { get; set; }

			/// <inheritdoc />
			public bool _Dirty
			{
				get
				{
					foreach (var record in this.Values)
					{
						if (record._Dirty)
							return true;
					}

					return _dirty;
				}

				set { _dirty = value; }
			}

			/// <inheritdoc />
			public void EnrollInTransaction(Sage.SQL.Transaction transaction)
			{
				foreach (var record in Values)
				{
					transaction.EnrollRecord(record);
				}
			}

			/// <inheritdoc />
			public new void Add(PJF_FIELDREPORTS__FIELD_REPORT_VIEW.PrimaryKey key, PJF_FIELDREPORTS__FIELD_REPORT_VIEW item)
			{
				base.Add(key, item);
				_dirty = true;
			}

			/// <inheritdoc />
			public void Add(PJF_FIELDREPORTS__FIELD_REPORT_VIEW item)
			{
				base.Add(new PJF_FIELDREPORTS__FIELD_REPORT_VIEW.PrimaryKey(item), item);
				_dirty = true;
			}

			/// <inheritdoc />
			public new void Clear()
			{
				_deleted.AddRange(Values);
				_dirty = true;
				base.Clear();
			}

			/// <inheritdoc />
			public new bool Remove(PJF_FIELDREPORTS__FIELD_REPORT_VIEW.PrimaryKey key)
			{
				if (!ContainsKey(key)) return false;
				_deleted.Add(this[key]);
				_dirty = true;
				return base.Remove(key);
			}
		}

		#endregion

		#region EnhancedList Class

		/// <inheritdoc cref="PJF_FIELDREPORTS__FIELD_REPORT_VIEW"/>
		[System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			/// <inheritdoc />
			public readonly List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> list = new List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW>();

			public EnhancedList() : base() {}

			public EnhancedList(int capacity)
			{
				list.Capacity = capacity;
			}

			/// <inheritdoc />
			public EnhancedList(List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> other)
			{
				list = other;
			}

			/// <inheritdoc cref="List{T}.Add" />
			public void Add(PJF_FIELDREPORTS__FIELD_REPORT_VIEW item){ list.Add(item); }

			/// <inheritdoc cref="List{T}.AddRange" />
			public void AddRange(IEnumerable<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> items){ list.AddRange(items); }

			/// <inheritdoc cref="List{T}.BinarySearch(PJF_FIELDREPORTS__FIELD_REPORT_VIEW)" />
			public int BinarySearch(PJF_FIELDREPORTS__FIELD_REPORT_VIEW item){ return list.BinarySearch(item); }

			/// <inheritdoc cref="List{T}.BinarySearch(PJF_FIELDREPORTS__FIELD_REPORT_VIEW, IComparer{PJF_FIELDREPORTS__FIELD_REPORT_VIEW})" />
			public int BinarySearch(PJF_FIELDREPORTS__FIELD_REPORT_VIEW item, IComparer<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> comparer){ return list.BinarySearch(item, comparer); }

			/// <inheritdoc cref="List{T}.BinarySearch(Int32, Int32, PJF_FIELDREPORTS__FIELD_REPORT_VIEW, IComparer{PJF_FIELDREPORTS__FIELD_REPORT_VIEW})" />
			public int BinarySearch(int index, int count, PJF_FIELDREPORTS__FIELD_REPORT_VIEW item, IComparer<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> comparer){ return list.BinarySearch(index, count, item, comparer); }

			/// <inheritdoc cref="List{T}.Capacity"/>
			public int Capacity { 
				get { return list.Capacity; }
				set { list.Capacity = value;}
			}

			/// <inheritdoc cref="List{T}.Clear" />
			public void Clear(){ list.Clear(); }

			/// <inheritdoc cref="List{T}.Contains"/>
			public bool Contains(PJF_FIELDREPORTS__FIELD_REPORT_VIEW item){ return list.Contains(item); }

			/// <inheritdoc cref="List{T}.CopyTo(PJF_FIELDREPORTS__FIELD_REPORT_VIEW[])" />
			public void CopyTo(PJF_FIELDREPORTS__FIELD_REPORT_VIEW[] array){ list.CopyTo(array); }

			/// <inheritdoc cref="List{T}.CopyTo(PJF_FIELDREPORTS__FIELD_REPORT_VIEW[], Int32)" />
			public void CopyTo(PJF_FIELDREPORTS__FIELD_REPORT_VIEW[] array, int arrayIndex){ list.CopyTo(array, arrayIndex); }

			/// <inheritdoc cref="List{T}.CopyTo(Int32, PJF_FIELDREPORTS__FIELD_REPORT_VIEW[], Int32, Int32)" />
			public void CopyTo(int index, PJF_FIELDREPORTS__FIELD_REPORT_VIEW[] array, int arrayIndex, int count){ list.CopyTo(index, array, arrayIndex, count); }

			/// <inheritdoc cref="List{T}.Count" />
			public int Count{ get { return list.Count; } }

			/// <inheritdoc cref="List{T}.Exists"/>
			public bool Exists(Predicate<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> match){ return list.Exists(match); }

			/// <inheritdoc cref="List{T}.Find"/>
			public PJF_FIELDREPORTS__FIELD_REPORT_VIEW Find(Predicate<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> match){ return list.Find(match); }

			/// <inheritdoc cref="List{T}.FindAll"/>
			public List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> FindAll(Predicate<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> match){ return list.FindAll(match); }

			/// <inheritdoc cref="List{T}.FindIndex(Predicate{PJF_FIELDREPORTS__FIELD_REPORT_VIEW})" />
			public int FindIndex(Predicate<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> match){ return list.FindIndex(match); }

			/// <inheritdoc cref="List{T}.FindIndex(Int32, Predicate{PJF_FIELDREPORTS__FIELD_REPORT_VIEW})" />
			public int FindIndex(int startIndex, Predicate<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> match){ return list.FindIndex(startIndex, match); }

			/// <inheritdoc cref="List{T}.FindIndex(Int32, Int32, Predicate{PJF_FIELDREPORTS__FIELD_REPORT_VIEW})" />
			public int FindIndex(int startIndex, int count, Predicate<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> match){ return list.FindIndex(startIndex, count, match); }

			/// <inheritdoc cref="List{T}.FindLast"/>
			public PJF_FIELDREPORTS__FIELD_REPORT_VIEW FindLast(Predicate<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> match){ return list.FindLast(match); }

			/// <inheritdoc cref="List{T}.FindLastIndex(Predicate{PJF_FIELDREPORTS__FIELD_REPORT_VIEW})" />
			public int FindLastIndex(Predicate<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> match){ return list.FindLastIndex(match); }

			/// <inheritdoc cref="List{T}.FindLastIndex(Int32, Predicate{PJF_FIELDREPORTS__FIELD_REPORT_VIEW})" />
			public int FindLastIndex(int startIndex, Predicate<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> match){ return list.FindLastIndex(startIndex, match); }

			/// <inheritdoc cref="List{T}.FindLastIndex(Int32, Int32, Predicate{PJF_FIELDREPORTS__FIELD_REPORT_VIEW})" />
			public int FindLastIndex(int startIndex, int count, Predicate<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> match){ return list.FindLastIndex(startIndex, count, match); }

			/// <inheritdoc cref="List{T}.ForEach" />
			public void ForEach(Action<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> action){ list.ForEach(action); }

			/// <inheritdoc cref="List{T}.GetEnumerator" />
			public List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW>.Enumerator GetEnumerator(){ return list.GetEnumerator(); }

			/// <inheritdoc cref="List{T}.GetRange" />
			public List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> GetRange(int index, int count){ return list.GetRange(index, count); }

			/// <inheritdoc cref="List{T}.IndexOf(PJF_FIELDREPORTS__FIELD_REPORT_VIEW)" />
			public int IndexOf(PJF_FIELDREPORTS__FIELD_REPORT_VIEW item){ return list.IndexOf(item); }

			/// <inheritdoc cref="List{T}.IndexOf(PJF_FIELDREPORTS__FIELD_REPORT_VIEW, Int32)" />
			public int IndexOf(PJF_FIELDREPORTS__FIELD_REPORT_VIEW item, int index){ return list.IndexOf(item, index); }

			/// <inheritdoc cref="List{T}.IndexOf(PJF_FIELDREPORTS__FIELD_REPORT_VIEW, Int32, Int32)" />
			public int IndexOf(PJF_FIELDREPORTS__FIELD_REPORT_VIEW item, int index, int count){ return list.IndexOf(item, index, count); }

			/// <inheritdoc cref="List{T}.Insert" />
			public void Insert(int index, PJF_FIELDREPORTS__FIELD_REPORT_VIEW item){ list.Insert(index, item); }

			/// <inheritdoc cref="List{T}.InsertRange" />
			public void InsertRange(int index, IEnumerable<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> collection){ list.InsertRange(index, collection); }

			/// <inheritdoc cref="List{T}.LastIndexOf(PJF_FIELDREPORTS__FIELD_REPORT_VIEW)" />
			public int LastIndexOf(PJF_FIELDREPORTS__FIELD_REPORT_VIEW item){ return list.LastIndexOf(item); }

			/// <inheritdoc cref="List{T}.LastIndexOf(PJF_FIELDREPORTS__FIELD_REPORT_VIEW, Int32)" />
			public int LastIndexOf(PJF_FIELDREPORTS__FIELD_REPORT_VIEW item, int index){ return list.LastIndexOf(item, index); }

			/// <inheritdoc cref="List{T}.LastIndexOf(PJF_FIELDREPORTS__FIELD_REPORT_VIEW, Int32, Int32)" />
			public int LastIndexOf(PJF_FIELDREPORTS__FIELD_REPORT_VIEW item, int index, int count){ return list.LastIndexOf(item, index, count); }

			/// <inheritdoc cref="List{T}.Remove"/>
			public bool Remove(PJF_FIELDREPORTS__FIELD_REPORT_VIEW item) { return list.Remove(item); }

			/// <inheritdoc cref="List{T}.RemoveAll" />
			public int RemoveAll(Predicate<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> match){ return list.RemoveAll(match); }

			/// <inheritdoc cref="List{T}.RemoveAt" />
			public void RemoveAt(int index){ list.RemoveAt(index); }

			/// <inheritdoc cref="List{T}.RemoveRange" />
			public void RemoveRange(int index, int count){ list.RemoveRange(index, count); }

			/// <inheritdoc cref="List{T}.Reverse()" />
			public void Reverse(){ list.Reverse(); }

			/// <inheritdoc cref="List{T}.Reverse(Int32, Int32)" />
			public void Reverse(int index, int count){ list.Reverse(index, count); }

			/// <inheritdoc cref="List{T}.Sort()" />
			public void Sort(){ list.Sort(); }

			/// <inheritdoc cref="List{T}.Sort(Comparison{PJF_FIELDREPORTS__FIELD_REPORT_VIEW})" />
			public void Sort(Comparison<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> comparison){ list.Sort(comparison); }

			/// <inheritdoc cref="List{T}.Sort(IComparer{PJF_FIELDREPORTS__FIELD_REPORT_VIEW})" />
			public void Sort(IComparer<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> comparer){ list.Sort(comparer); }

			/// <inheritdoc cref="List{T}.Sort(Int32, Int32, IComparer{PJF_FIELDREPORTS__FIELD_REPORT_VIEW})" />
			public void Sort(int index, int count, IComparer<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> comparer){ list.Sort(index, count, comparer); }

			/// <inheritdoc cref="List{T}.ToArray" />
			public PJF_FIELDREPORTS__FIELD_REPORT_VIEW[] ToArray(){ return list.ToArray(); }

			/// <inheritdoc cref="List{T}.TrimExcess" />
			public void TrimExcess(){ list.TrimExcess(); }

			/// <inheritdoc cref="List{T}.TrueForAll" />
			public bool TrueForAll(Predicate<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> match){ return list.TrueForAll(match); }

			public static implicit operator List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW>(EnhancedList eList)
			{
				return eList.list;
			}

			/// <summary>
			/// This property represents the total number of rows the search would have obtained if size and start 
			/// were not specified.
			/// </summary>
			public long TotalRowCount { get; set; }
		}

		#endregion

		#region Column Information Class

		/// <inheritdoc cref="PJF_FIELDREPORTS__FIELD_REPORT_VIEW"/>
		public class ColumnInformation
		{
			/// <inheritdoc cref="_Id"/>
			public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column(
				"_Id", // Name
				Sage.SQL.Datatype.UniqueIdentifier, // Type
				false, // Nullability
				default(int?), // Min
				default(int?), // Max
				default(int?), // Min Length
				default(int?), // Max Length
				default(decimal?), // Min Value
				default(decimal?) // Max Value
			);

			/// <inheritdoc cref="_RowVersion"/>
			public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column(
				"_RowVersion", // Name
				Sage.SQL.Datatype.VarBinary, // Type
				false, // Nullability
				default(int?), // Min
				default(int?), // Max
				default(int?), // Min Length
				default(int?), // Max Length
				default(decimal?), // Min Value
				default(decimal?) // Max Value
			);

			/// <inheritdoc cref="Field_Report_Index"/>
			public static readonly Sage.SQL.Column Field_Report_Index = new Sage.SQL.Column(
				"Field_Report_Index", // Name
				Sage.SQL.Datatype.Decimal, // Type
				true, // Nullability
				default(int?), // Min
				default(int?), // Max
				default(int?), // Min Length
				default(int?), // Max Length
				default(decimal?), // Min Value
				default(decimal?) // Max Value
			);

			/// <inheritdoc cref="Job"/>
			public static readonly Sage.SQL.Column Job = new Sage.SQL.Column(
				"Job", // Name
				Sage.SQL.Datatype.NVarchar, // Type
				true, // Nullability
				0, // Min
				15, // Max
				default(int?), // Min Length
				default(int?), // Max Length
				default(decimal?), // Min Value
				default(decimal?) // Max Value
			);

			/// <inheritdoc cref="Finalized"/>
			public static readonly Sage.SQL.Column Finalized = new Sage.SQL.Column(
				"Finalized", // Name
				Sage.SQL.Datatype.Bit, // Type
				true, // Nullability
				default(int?), // Min
				default(int?), // Max
				default(int?), // Min Length
				default(int?), // Max Length
				default(decimal?), // Min Value
				default(decimal?) // Max Value
			);

			/// <inheritdoc cref="Description"/>
			public static readonly Sage.SQL.Column Description = new Sage.SQL.Column(
				"Description", // Name
				Sage.SQL.Datatype.NVarchar, // Type
				true, // Nullability
				0, // Min
				55, // Max
				default(int?), // Min Length
				default(int?), // Max Length
				default(decimal?), // Min Value
				default(decimal?) // Max Value
			);

			/// <inheritdoc cref="Date"/>
			public static readonly Sage.SQL.Column Date = new Sage.SQL.Column(
				"Date", // Name
				Sage.SQL.Datatype.DateTime2, // Type
				true, // Nullability
				default(int?), // Min
				default(int?), // Max
				default(int?), // Min Length
				default(int?), // Max Length
				default(decimal?), // Min Value
				default(decimal?) // Max Value
			);

			/// <inheritdoc cref="FR_Type"/>
			public static readonly Sage.SQL.Column FR_Type = new Sage.SQL.Column(
				"FR_Type", // Name
				Sage.SQL.Datatype.NVarchar, // Type
				true, // Nullability
				0, // Min
				55, // Max
				default(int?), // Min Length
				default(int?), // Max Length
				default(decimal?), // Min Value
				default(decimal?) // Max Value
			);

			/// <inheritdoc cref="Number"/>
			public static readonly Sage.SQL.Column Number = new Sage.SQL.Column(
				"Number", // Name
				Sage.SQL.Datatype.NVarchar, // Type
				true, // Nullability
				0, // Min
				55, // Max
				default(int?), // Min Length
				default(int?), // Max Length
				default(decimal?), // Min Value
				default(decimal?) // Max Value
			);

			/// <inheritdoc cref="Start_Logging"/>
			public static readonly Sage.SQL.Column Start_Logging = new Sage.SQL.Column(
				"Start_Logging", // Name
				Sage.SQL.Datatype.Bit, // Type
				true, // Nullability
				default(int?), // Min
				default(int?), // Max
				default(int?), // Min Length
				default(int?), // Max Length
				default(decimal?), // Min Value
				default(decimal?) // Max Value
			);

			/// <inheritdoc cref="Created_By"/>
			public static readonly Sage.SQL.Column Created_By = new Sage.SQL.Column(
				"Created_By", // Name
				Sage.SQL.Datatype.NVarchar, // Type
				true, // Nullability
				0, // Min
				25, // Max
				default(int?), // Min Length
				default(int?), // Max Length
				default(decimal?), // Min Value
				default(decimal?) // Max Value
			);

			/// <inheritdoc cref="Created_Date"/>
			public static readonly Sage.SQL.Column Created_Date = new Sage.SQL.Column(
				"Created_Date", // Name
				Sage.SQL.Datatype.DateTime2, // Type
				true, // Nullability
				default(int?), // Min
				default(int?), // Max
				default(int?), // Min Length
				default(int?), // Max Length
				default(decimal?), // Min Value
				default(decimal?) // Max Value
			);

			/// <inheritdoc cref="Created_Time"/>
			public static readonly Sage.SQL.Column Created_Time = new Sage.SQL.Column(
				"Created_Time", // Name
				Sage.SQL.Datatype.Time, // Type
				true, // Nullability
				default(int?), // Min
				default(int?), // Max
				default(int?), // Min Length
				default(int?), // Max Length
				default(decimal?), // Min Value
				default(decimal?) // Max Value
			);

			/// <inheritdoc cref="Operator_Stamp"/>
			public static readonly Sage.SQL.Column Operator_Stamp = new Sage.SQL.Column(
				"Operator_Stamp", // Name
				Sage.SQL.Datatype.NVarchar, // Type
				true, // Nullability
				0, // Min
				25, // Max
				default(int?), // Min Length
				default(int?), // Max Length
				default(decimal?), // Min Value
				default(decimal?) // Max Value
			);

			/// <inheritdoc cref="Date_Stamp"/>
			public static readonly Sage.SQL.Column Date_Stamp = new Sage.SQL.Column(
				"Date_Stamp", // Name
				Sage.SQL.Datatype.DateTime2, // Type
				true, // Nullability
				default(int?), // Min
				default(int?), // Max
				default(int?), // Min Length
				default(int?), // Max Length
				default(decimal?), // Min Value
				default(decimal?) // Max Value
			);

			/// <inheritdoc cref="Time_Stamp"/>
			public static readonly Sage.SQL.Column Time_Stamp = new Sage.SQL.Column(
				"Time_Stamp", // Name
				Sage.SQL.Datatype.Time, // Type
				true, // Nullability
				default(int?), // Min
				default(int?), // Max
				default(int?), // Min Length
				default(int?), // Max Length
				default(decimal?), // Min Value
				default(decimal?) // Max Value
			);

			/// <inheritdoc cref="Row_ID"/>
			public static readonly Sage.SQL.Column Row_ID = new Sage.SQL.Column(
				"Row_ID", // Name
				Sage.SQL.Datatype.NVarchar, // Type
				true, // Nullability
				0, // Min
				41, // Max
				default(int?), // Min Length
				default(int?), // Max Length
				default(decimal?), // Min Value
				default(decimal?) // Max Value
			);

			/// <inheritdoc cref="Row_Version"/>
			public static readonly Sage.SQL.Column Row_Version = new Sage.SQL.Column(
				"Row_Version", // Name
				Sage.SQL.Datatype.NVarchar, // Type
				true, // Nullability
				0, // Min
				25, // Max
				default(int?), // Min Length
				default(int?), // Max Length
				default(decimal?), // Min Value
				default(decimal?) // Max Value
			);

			/// <summary>
			/// Get an instance of <see cref="Sage.SQL.Column"/> for a named column.
			/// </summary>
			/// <param name="columnName">The name of the column to return.</param>
			/// <param name="ignoreCase">Whether <paramref name="columnName"/> should be treated case-insensitively.</param>
			/// <returns>The <see cref="Sage.SQL.Column"/> that represents the column from SQL.</returns>
			public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
			{
				var column = (SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase);
				return GetFromEnum(column);
			}

			/// <summary>
			/// Get an instance of <see cref="Sage.SQL.Column"/> for a named column.
			/// </summary>
			/// <param name="column">The column to return.</param>
			/// <returns>The <see cref="Sage.SQL.Column"/> that represents the column from SQL.</returns>
			public static Sage.SQL.Column GetFromEnum(SQLColumns column)
			{
				switch(column)
				{
					case SQLColumns._Id: return _Id; // _Id
					case SQLColumns._RowVersion: return _RowVersion; // _RowVersion
					case SQLColumns.Field_Report_Index: return Field_Report_Index; // Field_Report_Index
					case SQLColumns.Job: return Job; // Job
					case SQLColumns.Finalized: return Finalized; // Finalized
					case SQLColumns.Description: return Description; // Description
					case SQLColumns.Date: return Date; // Date
					case SQLColumns.FR_Type: return FR_Type; // FR_Type
					case SQLColumns.Number: return Number; // Number
					case SQLColumns.Start_Logging: return Start_Logging; // Start_Logging
					case SQLColumns.Created_By: return Created_By; // Created_By
					case SQLColumns.Created_Date: return Created_Date; // Created_Date
					case SQLColumns.Created_Time: return Created_Time; // Created_Time
					case SQLColumns.Operator_Stamp: return Operator_Stamp; // Operator_Stamp
					case SQLColumns.Date_Stamp: return Date_Stamp; // Date_Stamp
					case SQLColumns.Time_Stamp: return Time_Stamp; // Time_Stamp
					case SQLColumns.Row_ID: return Row_ID; // Row_ID
					case SQLColumns.Row_Version: return Row_Version; // Row_Version
					default: throw new InvalidOperationException("Unknown SQL column Name");
				}
			}

			/// <summary>
			/// Get an instance of <see cref="Sage.SQL.Column"/> for a named column.
			/// </summary>
			/// <param name="column">The column to return.</param>
			/// <returns>The <see cref="Sage.SQL.Column"/> that represents the column from SQL.</returns>
			public static Sage.SQL.Column GetFromIndexedEnum(IndexedSQLColumns column)
			{
				switch(column)
				{
					case IndexedSQLColumns._Id: return _Id; // _Id
					case IndexedSQLColumns.Field_Report_Index: return Field_Report_Index; // Field_Report_Index
					case IndexedSQLColumns.Job: return Job; // Job
					case IndexedSQLColumns.Finalized: return Finalized; // Finalized
					case IndexedSQLColumns.Description: return Description; // Description
					case IndexedSQLColumns.Date: return Date; // Date
					case IndexedSQLColumns.FR_Type: return FR_Type; // FR_Type
					case IndexedSQLColumns.Number: return Number; // Number
					case IndexedSQLColumns.Created_By: return Created_By; // Created_By
					case IndexedSQLColumns.Row_ID: return Row_ID; // Row_ID
					default: throw new InvalidOperationException("Unknown indexed SQL column Name");
				}
			}
		}

		#endregion

		#region WhereTerm Classes

		private static object[] CastColumn(IndexedSQLColumns column, object[] values)
		{
			var castValues = new List<object>(values.Length);
			foreach(var value in values)
			{
				switch(column)
				{
					case IndexedSQLColumns.Field_Report_Index:
						castValues.Add(Convert.ToDecimal(value));
						continue;
					case IndexedSQLColumns.Job:
						castValues.Add(Convert.ToString(value));
						continue;
					case IndexedSQLColumns.Finalized:
						castValues.Add(Convert.ToBoolean(value));
						continue;
					case IndexedSQLColumns.Description:
						castValues.Add(Convert.ToString(value));
						continue;
					case IndexedSQLColumns.Date:
						castValues.Add(Convert.ToDateTime(value));
						continue;
					case IndexedSQLColumns.FR_Type:
						castValues.Add(Convert.ToString(value));
						continue;
					case IndexedSQLColumns.Number:
						castValues.Add(Convert.ToString(value));
						continue;
					case IndexedSQLColumns.Created_By:
						castValues.Add(Convert.ToString(value));
						continue;
					case IndexedSQLColumns.Row_ID:
						castValues.Add(Convert.ToString(value));
						continue;
					default:
						castValues.Add(value);
						continue;
				}
			}

			return castValues.ToArray();
		}

		private static object[] CastColumn(SQLColumns column, object[] values)
		{
			var castValues = new List<object>(values.Length);
			foreach(var value in values)
			{
				switch(column)
				{
					case SQLColumns._Id:
						castValues.Add(Guid.Parse(value.ToString()));
						continue;
					case SQLColumns.Field_Report_Index:
						castValues.Add(Convert.ToDecimal(value));
						continue;
					case SQLColumns.Job:
						castValues.Add(Convert.ToString(value));
						continue;
					case SQLColumns.Finalized:
						castValues.Add(Convert.ToBoolean(value));
						continue;
					case SQLColumns.Description:
						castValues.Add(Convert.ToString(value));
						continue;
					case SQLColumns.Date:
						castValues.Add(Convert.ToDateTime(value));
						continue;
					case SQLColumns.FR_Type:
						castValues.Add(Convert.ToString(value));
						continue;
					case SQLColumns.Number:
						castValues.Add(Convert.ToString(value));
						continue;
					case SQLColumns.Start_Logging:
						castValues.Add(Convert.ToBoolean(value));
						continue;
					case SQLColumns.Created_By:
						castValues.Add(Convert.ToString(value));
						continue;
					case SQLColumns.Created_Date:
						castValues.Add(Convert.ToDateTime(value));
						continue;
					case SQLColumns.Created_Time:
						castValues.Add(TimeSpan.Parse(value.ToString()));
						continue;
					case SQLColumns.Operator_Stamp:
						castValues.Add(Convert.ToString(value));
						continue;
					case SQLColumns.Date_Stamp:
						castValues.Add(Convert.ToDateTime(value));
						continue;
					case SQLColumns.Time_Stamp:
						castValues.Add(TimeSpan.Parse(value.ToString()));
						continue;
					case SQLColumns.Row_ID:
						castValues.Add(Convert.ToString(value));
						continue;
					case SQLColumns.Row_Version:
						castValues.Add(Convert.ToString(value));
						continue;
					default:
						castValues.Add(value);
						continue;
				}
			}

			return castValues.ToArray();
		}

		/// <inheritdoc cref="PJF_FIELDREPORTS__FIELD_REPORT_VIEW"/>
		public class WhereTerm : Sage.SQL.WhereTerm
		{
			/// <inheritdoc />
			public WhereTerm(string column, string op, params object[] values)
				: base(
					Enum.Parse(typeof(IndexedSQLColumns), column).ToString(),
					op,
					PJF_FIELDREPORTS__FIELD_REPORT_VIEW.CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)
				)
			{}

			/// <inheritdoc cref="WhereTerm(string, string, Object[])" />
			public WhereTerm(string column, ComparisonOperator op, params object[] values)
				: base(
					Enum.Parse(typeof(IndexedSQLColumns), column).ToString(),
					op,
					PJF_FIELDREPORTS__FIELD_REPORT_VIEW.CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)
				)
			{}

			/// <inheritdoc />
			public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
				: base(column.ToString(), op, PJF_FIELDREPORTS__FIELD_REPORT_VIEW.CastColumn(column, values))
			{}

			/// <inheritdoc />
			public WhereTerm(Sage.SQL.Column column, ComparisonOperator op, params object[] values) : base(column, op, values) {}
		}

		/// <inheritdoc cref="PJF_FIELDREPORTS__FIELD_REPORT_VIEW"/>
		public class WhereTerms : List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW.WhereTerm>
		{
			DyadicOperator dyadic = DyadicOperator.And;

			List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW.WhereTerms> innerTerms = new List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW.WhereTerms>();

			/// <inheritdoc />
			public WhereTerms() : base() {}

			/// <inheritdoc />
			public WhereTerms(string dyadicOperator)
			{
				this.dyadic = (DyadicOperator)dyadicOperator;
			}

			/// <inheritdoc cref="WhereTerms(string)" />
			public WhereTerms(DyadicOperator dyadicOperator)
			{
				this.dyadic = dyadicOperator;
			}

			/// <inheritdoc cref="List{T}.Add" />
			public void Add(string columnName, string op, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values);
			}

			/// <inheritdoc cref="List{T}.Add" />
			public void Add(string columnName, ComparisonOperator op, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
			}

			/// <inheritdoc cref="List{T}.Add" />
			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values);
			}

			/// <inheritdoc cref="List{T}.Add" />
			public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
			}


			/// <inheritdoc cref="List{T}.Add" />
			public void Add(IndexedSQLColumns column, string op, params object[] values)
			{
				Add(column, (ComparisonOperator)op, false, values);
			}

			/// <inheritdoc cref="List{T}.Add" />
			public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
			{
				Add(column, op, false, values);
			}

			/// <inheritdoc cref="List{T}.Add" />
			public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
			{
				Add(column, (ComparisonOperator)op, caseSensitive, values);
			}

			/// <inheritdoc cref="List{T}.Add" />
			public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				var wt = new WhereTerm(PJF_FIELDREPORTS__FIELD_REPORT_VIEW.ColumnInformation.GetFromIndexedEnum(column), op, values);
				wt.CaseSensitive = caseSensitive;
				base.Add(wt);
			}

			/// <inheritdoc cref="List{T}.Add" />
			public void Add(PJF_FIELDREPORTS__FIELD_REPORT_VIEW.WhereTerms inner)
			{
				innerTerms.Add(inner);
			}

			/// <inheritdoc />
			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				var inner = new WhereTerms(DyadicOperator.Or);
				foreach(var column in columns)
				{
					inner.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}

				this.Add(inner);
			}

			/// <inheritdoc cref="SearchColumns(string, bool, PJF_FIELDREPORTS__FIELD_REPORT_VIEW.IndexedSQLColumns[])" />
			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				var inner = new WhereTerms(DyadicOperator.Or);
				foreach(var column in columns)
				{
					inner.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}

				this.Add(inner);
			}

			/// <inheritdoc cref="SearchColumns(string, bool, PJF_FIELDREPORTS__FIELD_REPORT_VIEW.IndexedSQLColumns[])" />
			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				var inner = new WhereTerms(DyadicOperator.Or);
				foreach(var column in Enum.GetValues(typeof(IndexedSQLColumns)))
				{
					inner.Add((IndexedSQLColumns)column, ComparisonOperator.Contains, caseSensitive, criteria);
				}

				this.Add(inner);
			}

			/// <inheritdoc />
			public override string ToString()
			{
				if(this.Count == 0 && innerTerms.Count == 0)
					return string.Empty;

				return string.Format("WHERE (({0}))", this.CreateClause());
			}

			/// <inheritdoc />
			public string CreateClause()
			{
				var aggregate = new List<string>();

				foreach(var term in this)
				{
					aggregate.Add(term.ToString());
				}

				foreach(var inner in innerTerms)
				{
					aggregate.Add(inner.CreateClause());
				}

				return string.Format("(({0}))", string.Join(string.Format(") {0} ({1}", this.dyadic, string.Empty), aggregate));
			}

			/// <inheritdoc />
			public void BindParameters(Sage.SQL.Command command)
			{
				foreach(var term in this)
				{
					term.BindParameters(command);
				}

				foreach(var inner in innerTerms)
				{
					inner.BindParameters(command);
				}
			}

			/// <inheritdoc />
			public bool NeedsDateNow()
			{
				foreach(var term in this)
				{
					if(term.NeedsDateNowDeclaration())
						return true;
				}

				foreach(var inner in innerTerms)
				{
					if(inner.NeedsDateNow())
						return true;
				}

				return false;
			}
		}

		#endregion

		#region OrderByTerm Classes

		/// <inheritdoc cref="PJF_FIELDREPORTS__FIELD_REPORT_VIEW"/>
		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			/// <inheritdoc />
			public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) {}

			/// <inheritdoc cref="OrderByTerm(string, string)" />
			public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction) {}

			/// <inheritdoc cref="OrderByTerm(string, string)" />
			public OrderByTerm(string columnName, OrderByDirection direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) {}

			/// <inheritdoc cref="OrderByTerm(string, string)" />
			public OrderByTerm(SQLColumns column, OrderByDirection direction) : base(column.ToString(), direction) {}
		}

		/// <inheritdoc cref="PJF_FIELDREPORTS__FIELD_REPORT_VIEW"/>
		public class OrderByTerms : List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW.OrderByTerm>
		{
			/// <inheritdoc />
			public OrderByTerms() : base()
			{
				this.Skip = 0;
				this.Take = int.MaxValue;
				this.TotalRowCount = 0L;
			}

			/// <inheritdoc />
			public OrderByTerms(int skip, int take)
			{
				this.Skip = skip;
				this.Take = take;
			}

			/// <inheritdoc />
			public int Skip { get; set; }

			/// <inheritdoc />
			public int Take { get; protected set; }

			/// <inheritdoc />
			public long TotalRowCount { get; set; }

			/// <inheritdoc cref="List{T}.Add" />
			public void Add(string columnName)
			{
				this.Add(new PJF_FIELDREPORTS__FIELD_REPORT_VIEW.OrderByTerm(columnName, OrderByDirection.Ascending));
			}

			/// <inheritdoc cref="List{T}.Add" />
			public void Add(string columnName, string direction)
			{
				this.Add(new PJF_FIELDREPORTS__FIELD_REPORT_VIEW.OrderByTerm(columnName, direction));
			}

			/// <inheritdoc cref="List{T}.Add" />
			public void Add(SQLColumns column, string direction = "ASC")
			{
				this.Add(new OrderByTerm(column, direction));
			}

			/// <inheritdoc cref="List{T}.Add" />
			public void Add(string columnName, OrderByDirection direction)
			{
				this.Add(new PJF_FIELDREPORTS__FIELD_REPORT_VIEW.OrderByTerm(columnName, direction));
			}

			/// <inheritdoc cref="List{T}.Add" />
			public void Add(SQLColumns column, OrderByDirection direction)
			{
				this.Add(new PJF_FIELDREPORTS__FIELD_REPORT_VIEW.OrderByTerm(column, direction));
			}

			/// <inheritdoc />
			public override string ToString()
			{
				if(this.Count == 0)
					return string.Empty;

				var ret = string.Format("ORDER BY {0}", string.Join(", ", this));
				if(this.Skip != 0 || this.Take != int.MaxValue)
					ret += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);

				return ret;
			}
		}

		#endregion

		/// \remarks "Mapper method" <see href="#aphp"/>
		public static PrimaryKeyContainer Select(
			 Sage.SQL.Transaction transaction
			,int skip = 0
			,int take = int.MaxValue
			)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW¦S]"))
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
		/// \remarks "Mapper method" <see href="#aphp"/>
		public static List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> SelectList(
			 Sage.SQL.Transaction transaction
			,int skip = 0
			,int take = int.MaxValue
			)
		{
			var result = new List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW¦S]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		/// \remarks "Mapper method" <see href="#aqjq"/>
		public static PJF_FIELDREPORTS__FIELD_REPORT_VIEW SelectOne_By_Id(
			 Sage.SQL.Transaction transaction
			,System.Guid id
			)
		{
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW¦B¦_Id]"))
				{
					if (reader.HasRows && reader.Read())
					{
						var results = new PJF_FIELDREPORTS__FIELD_REPORT_VIEW();
						Read(reader, results); // read
						return results;
					}
				}
			}
			return null;
		}
		/// \remarks "Mapper method" <see href="#aqjq"/>
		public static List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> SelectList_By_Field_Report_Index(
			 Sage.SQL.Transaction transaction
			,decimal? Field_Report_Index
			,int skip = 0
			,int take = int.MaxValue
			)
		{
			var result = new List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Field_Report_Index", Field_Report_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW¦B¦Field_Report_Index]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		/// \remarks "Mapper method" <see href="#aqjq"/>
		public static PrimaryKeyContainer Select_By_Field_Report_Index(
			 Sage.SQL.Transaction transaction
			,decimal? Field_Report_Index
			,int skip = 0
			,int take = int.MaxValue
			)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Field_Report_Index", Field_Report_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW¦B¦Field_Report_Index]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		/// \remarks "Mapper method" <see href="#aqjq"/>
		public static List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> SelectList_By_FR_Type(
			 Sage.SQL.Transaction transaction
			,string FR_Type
			,int skip = 0
			,int take = int.MaxValue
			)
		{
			var result = new List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("FR_Type", FR_Type);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW¦B¦FR_Type]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		/// \remarks "Mapper method" <see href="#aqjq"/>
		public static PrimaryKeyContainer Select_By_FR_Type(
			 Sage.SQL.Transaction transaction
			,string FR_Type
			,int skip = 0
			,int take = int.MaxValue
			)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("FR_Type", FR_Type);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW¦B¦FR_Type]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		/// \remarks "Mapper method" <see href="#aqjq"/>
		public static List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> SelectList_By_Job(
			 Sage.SQL.Transaction transaction
			,string Job
			,int skip = 0
			,int take = int.MaxValue
			)
		{
			var result = new List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Job", Job);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW¦B¦Job]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		/// \remarks "Mapper method" <see href="#aqjq"/>
		public static PrimaryKeyContainer Select_By_Job(
			 Sage.SQL.Transaction transaction
			,string Job
			,int skip = 0
			,int take = int.MaxValue
			)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Job", Job);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW¦B¦Job]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		/// \remarks "Mapper method" <see href="#aqjq"/>
		public static List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> SelectList_By_Job_Date(
			 Sage.SQL.Transaction transaction
			,string Job
			,System.DateTime? Date
			,int skip = 0
			,int take = int.MaxValue
			)
		{
			var result = new List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Job", Job);
				command.SetParameter("Date", Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW¦B¦Job¦Date]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		/// \remarks "Mapper method" <see href="#aqjq"/>
		public static PrimaryKeyContainer Select_By_Job_Date(
			 Sage.SQL.Transaction transaction
			,string Job
			,System.DateTime? Date
			,int skip = 0
			,int take = int.MaxValue
			)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Job", Job);
				command.SetParameter("Date", Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW¦B¦Job¦Date]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		/// \remarks "Mapper method" <see href="#aqjq"/>
		public static List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> SelectList_By_Number_Date(
			 Sage.SQL.Transaction transaction
			,string Number
			,System.DateTime? Date
			,int skip = 0
			,int take = int.MaxValue
			)
		{
			var result = new List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Number", Number);
				command.SetParameter("Date", Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW¦B¦Number¦Date]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		/// \remarks "Mapper method" <see href="#aqjq"/>
		public static PrimaryKeyContainer Select_By_Number_Date(
			 Sage.SQL.Transaction transaction
			,string Number
			,System.DateTime? Date
			,int skip = 0
			,int take = int.MaxValue
			)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Number", Number);
				command.SetParameter("Date", Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW¦B¦Number¦Date]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		/// \remarks "Mapper method" <see href="#aqjq"/>
		public static List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> SelectList_By_Finalized_Date(
			 Sage.SQL.Transaction transaction
			,bool? Finalized
			,System.DateTime? Date
			,int skip = 0
			,int take = int.MaxValue
			)
		{
			var result = new List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Finalized", Finalized);
				command.SetParameter("Date", Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW¦B¦Finalized¦Date]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		/// \remarks "Mapper method" <see href="#aqjq"/>
		public static PrimaryKeyContainer Select_By_Finalized_Date(
			 Sage.SQL.Transaction transaction
			,bool? Finalized
			,System.DateTime? Date
			,int skip = 0
			,int take = int.MaxValue
			)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Finalized", Finalized);
				command.SetParameter("Date", Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW¦B¦Finalized¦Date]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		/// \remarks "Mapper method" <see href="#aqjq"/>
		public static List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> SelectList_By_Description_Date(
			 Sage.SQL.Transaction transaction
			,string Description
			,System.DateTime? Date
			,int skip = 0
			,int take = int.MaxValue
			)
		{
			var result = new List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Description", Description);
				command.SetParameter("Date", Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW¦B¦Description¦Date]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		/// \remarks "Mapper method" <see href="#aqjq"/>
		public static PrimaryKeyContainer Select_By_Description_Date(
			 Sage.SQL.Transaction transaction
			,string Description
			,System.DateTime? Date
			,int skip = 0
			,int take = int.MaxValue
			)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Description", Description);
				command.SetParameter("Date", Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW¦B¦Description¦Date]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		/// \remarks "Mapper method" <see href="#aqjq"/>
		public static List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> SelectList_By_Created_By_Date(
			 Sage.SQL.Transaction transaction
			,string Created_By
			,System.DateTime? Date
			,int skip = 0
			,int take = int.MaxValue
			)
		{
			var result = new List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Created_By", Created_By);
				command.SetParameter("Date", Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW¦B¦Created_By¦Date]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		/// \remarks "Mapper method" <see href="#aqjq"/>
		public static PrimaryKeyContainer Select_By_Created_By_Date(
			 Sage.SQL.Transaction transaction
			,string Created_By
			,System.DateTime? Date
			,int skip = 0
			,int take = int.MaxValue
			)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Created_By", Created_By);
				command.SetParameter("Date", Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW¦B¦Created_By¦Date]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		/// \remarks "Mapper method" <see href="#aqjq"/>
		public static List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> SelectList_By_Date(
			 Sage.SQL.Transaction transaction
			,System.DateTime? Date
			,int skip = 0
			,int take = int.MaxValue
			)
		{
			var result = new List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Date", Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW¦B¦Date]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		/// \remarks "Mapper method" <see href="#aqjq"/>
		public static PrimaryKeyContainer Select_By_Date(
			 Sage.SQL.Transaction transaction
			,System.DateTime? Date
			,int skip = 0
			,int take = int.MaxValue
			)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Date", Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW¦B¦Date]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		/// \remarks "Mapper method" <see href="#apip"/>
		public static PJF_FIELDREPORTS__FIELD_REPORT_VIEW SelectOne_By_Row_ID(
			 Sage.SQL.Transaction transaction
			,string Row_ID
			)
		{
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", Row_ID);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW¦B¦Row_ID]"))
				{
					if (reader.HasRows && reader.Read())
					{
						var results = new PJF_FIELDREPORTS__FIELD_REPORT_VIEW();
						Read(reader, results); // read
						return results;
					}
				}
			}
			return null;
		}
		/// \remarks "Mapper method" <see href="#apip"/>
		public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(
			 Sage.SQL.Transaction transaction
			,WhereTerms whereTerms
			,OrderByTerms orderBy
			)
		{
			if(orderBy == null)
			{
				orderBy = new OrderByTerms();
				orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
			}

			return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount, };
		}
		/// <summary>
		/// This method is geared toward user interfaces and provides a simple interface for searching the grid.
		/// The from items of the query default to:
		/// 
		/// FROM [dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW]
		/// 
		/// If they need to be adjusted, please use one of the other methods which allows for those adjustments.
		/// It is likely that you need to adjust the names of the searchColumns as well. Please supply the full 
		/// path names of the columns, including the Table names that are being utilized. If only one table is
		/// being utilized, then the table name prefix is not necessary.
		/// </summary>
		/// \remarks "Mapper method" <see href="#aqjq"/>
		public static EnhancedList GridSearch(
			 Sage.SQL.Transaction transaction
			,WhereTerms whereTerms
			,OrderByTerms orderBy
			,List<IndexedSQLColumns> searchColumns
			,string criteria
			)
		{
			// determine the matching text from the open caption "criteria".
			var regex = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
			List<string> matches = (from Match m in regex.Matches(criteria) where m.Groups["match"].Success select m.Groups["match"].Value).ToList();

			var columnSearch = new WhereTerms(DyadicOperator.Or);
			foreach(var column in searchColumns)
			{
				var searchColumn = new WhereTerms(DyadicOperator.And);
				foreach(var text in matches.Where(x => !string.IsNullOrEmpty(x)))
				{
					searchColumn.Add(column, ComparisonOperator.Contains, text);
				}

				columnSearch.Add(searchColumn);
			}

			WhereTerms finalWhereTerms = new WhereTerms(DyadicOperator.And);
			if(whereTerms != null && whereTerms.ToString().Length > 0)
				finalWhereTerms.Add(whereTerms);

			if(searchColumns.Count > 0 && matches.Any(x => !string.IsNullOrEmpty(x)))
				finalWhereTerms.Add(columnSearch);

			// execute command
			return SelectEnhancedList_WithCriteriaOrderBy(transaction, finalWhereTerms, orderBy);
		}
		/// \remarks "Mapper method" <see href="#apip"/>
		public static Guid Get_Id(
			 Sage.SQL.Transaction transaction
			,string rowId
			)
		{
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", rowId);
				return (System.Guid)command.ExecuteScalar("SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW] WHERE [Row_ID] = @Row_ID;");
			}
		}
		/// \remarks "Mapper method" <see href="#apip"/>
		public static long SelectCount_WithCriteria(
			 Sage.SQL.Transaction transaction
			,WhereTerms whereTerms
			)
		{
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null)
					whereTerms = new WhereTerms();

				whereTerms.BindParameters(command);

				var sql = string.Format(
					@"SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW] {0};"
					,whereTerms
				);
				if (whereTerms.NeedsDateNow())
					sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;

				sql = transaction.Connection.Database.AdjustCollation(sql);
				return (long)command.ExecuteScalar(sql);
			}
		}
		/// \remarks "Mapper method" <see href="#apip"/>
		public static bool RowExists_WithCriteria(
			 Sage.SQL.Transaction transaction
			,WhereTerms whereTerms
			)
		{
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null)
					whereTerms = new WhereTerms();

				whereTerms.BindParameters(command);

				var sql = string.Format(
					 "IF (EXISTS(SELECT * FROM [dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);"
					,whereTerms
				);
				if (whereTerms.NeedsDateNow())
					sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;

				sql = transaction.Connection.Database.AdjustCollation(sql);
				return (bool)command.ExecuteScalar(sql);
			}
		}
		/// \remarks "Mapper method" <see href="#apjn"/>
		public static void Read(
			 Sage.SQL.Reader reader
			,PJF_FIELDREPORTS__FIELD_REPORT_VIEW item
			)
		{
			var columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}
		/// \remarks "Mapper method" <see href="#apjn"/>
		public static void Read(
			 Sage.SQL.Reader reader
			,PJF_FIELDREPORTS__FIELD_REPORT_VIEW item
			,ref int columnIndex
			)
		{
			item._Id = reader.GetGuid(columnIndex++ /* _Id */);
			item._RowVersion = reader.GetByteArray(columnIndex++ /* _RowVersion */, 8);
			item.Field_Report_Index = reader.IsDBNull(columnIndex) ? null : new decimal?(reader.GetDecimal(columnIndex) /* Field_Report_Index */);
			columnIndex++;
			item.Job = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Finalized = reader.IsDBNull(columnIndex) ? null : new bool?(reader.GetBoolean(columnIndex) /* Finalized */);
			columnIndex++;
			item.Description = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Date = reader.IsDBNull(columnIndex) ? null : new DateTime?(reader.GetDateTime(columnIndex) /* Date */);
			columnIndex++;
			item.FR_Type = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Number = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Start_Logging = reader.IsDBNull(columnIndex) ? null : new bool?(reader.GetBoolean(columnIndex) /* Start_Logging */);
			columnIndex++;
			item.Created_By = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Created_Date = reader.IsDBNull(columnIndex) ? null : new DateTime?(reader.GetDateTime(columnIndex) /* Created_Date */);
			columnIndex++;
			item.Created_Time = reader.IsDBNull(columnIndex) ? null : new TimeSpan?(reader.GetTimespan(columnIndex) /* Created_Time */);
			columnIndex++;
			item.Operator_Stamp = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Date_Stamp = reader.IsDBNull(columnIndex) ? null : new DateTime?(reader.GetDateTime(columnIndex) /* Date_Stamp */);
			columnIndex++;
			item.Time_Stamp = reader.IsDBNull(columnIndex) ? null : new TimeSpan?(reader.GetTimespan(columnIndex) /* Time_Stamp */);
			columnIndex++;
			item.Row_ID = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Row_Version = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;

			reader.Command.Transaction.EnrollRecord(item);
		}
		/// \remarks "Mapper method" <see href="#apjn"/>
		public static void Read(
			 Sage.SQL.Reader reader
			,PJF_FIELDREPORTS__FIELD_REPORT_VIEW.PrimaryKeyContainer result
			)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				var item = new PJF_FIELDREPORTS__FIELD_REPORT_VIEW();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				result.Add(item._Id /* PK */, item);
			}

			result._Dirty = false;
		}
		/// <inheritdoc />
		public static void Read(
			 Sage.SQL.Reader reader
			,List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> orderedResult
			)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				var item = new PJF_FIELDREPORTS__FIELD_REPORT_VIEW();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}

		/// <inheritdoc />
		public static PJF_FIELDREPORTS__FIELD_REPORT_VIEW.PrimaryKeyContainer Select_WithCriteriaOrderBy(
			 Sage.SQL.Transaction transaction
			,WhereTerms whereTerms
			,OrderByTerms orderBy
			)
		{
			var result = new PJF_FIELDREPORTS__FIELD_REPORT_VIEW.PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null)
					whereTerms = new WhereTerms();

				if (orderBy == null)
				{
					orderBy = new OrderByTerms(skip: 0, take: int.MaxValue);
					orderBy.Add("_Id");
				}

				var needsTotalCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
				//  ^- does the sp require row count? 

				whereTerms.BindParameters(command);

				string decareNowSQL = string.Empty;
				if(whereTerms.NeedsDateNow())
					decareNowSQL = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

				// Get the total count if necessary
				string getCountSQL = string.Empty;
				if (needsTotalCount)
				{
					getCountSQL = string.Format(
						"SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW] {0};"
						, whereTerms
					);
				}

				// Copy IDs Into a Temp Table
				var sql = string.Format(
					"{2}\r\n{3}\r\n"
					+ "DECLARE @_Ids [dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW.Ids¦T];\r\n"
					+ "INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW] {0} {1};\r\n"
					+ "EXEC [dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW¦B¦_Ids] @_Ids;"
					, whereTerms, orderBy, decareNowSQL, getCountSQL
				);

				sql = transaction.Connection.Database.AdjustCollation(sql);
				using (var reader = command.ExecuteQuery(sql))
				{
					if (needsTotalCount)
					{
						// Read count first!
						if (reader.HasRows && reader.Read())
							orderBy.TotalRowCount = reader.GetInt64(0);

						// Read Results!!
						if (reader.NextResult() && reader.HasRows)
							Read(reader, result);
					}
					else
					{
						// No total Count read, just read results
						if (reader.HasRows)
							Read(reader, result);

						orderBy.TotalRowCount = result.Count;
					}
				}
			}
			return result;
		}

		/// <inheritdoc />
		public static List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> SelectList_WithCriteriaOrderBy(
			 Sage.SQL.Transaction transaction
			,WhereTerms whereTerms
			,OrderByTerms orderBy
			)
		{
			var result = new List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null)
					whereTerms = new WhereTerms();

				if (orderBy == null)
				{
					orderBy = new OrderByTerms(skip: 0, take: int.MaxValue);
					orderBy.Add("_Id");
				}

				var needsTotalCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
				//  ^- does the sp require row count? 

				whereTerms.BindParameters(command);

				string decareNowSQL = string.Empty;
				if(whereTerms.NeedsDateNow())
					decareNowSQL = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

				// Get the total count if necessary
				string getCountSQL = string.Empty;
				if (needsTotalCount)
				{
					getCountSQL = string.Format(
						"SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW] {0};"
						, whereTerms
					);
				}

				// Copy IDs Into a Temp Table
				var sql = string.Format(
					"{2}\r\n{3}\r\n"
					+ "DECLARE @_Ids [dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW.Ids¦T];\r\n"
					+ "INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW] {0} {1};\r\n"
					+ "EXEC [dbo].[PJF_FIELDREPORTS__FIELD_REPORT_VIEW¦B¦_Ids] @_Ids;"
					, whereTerms, orderBy, decareNowSQL, getCountSQL
				);

				sql = transaction.Connection.Database.AdjustCollation(sql);
				using (var reader = command.ExecuteQuery(sql))
				{
					if (needsTotalCount)
					{
						// Read count first!
						if (reader.HasRows && reader.Read())
							orderBy.TotalRowCount = reader.GetInt64(0);

						// Read Results!!
						if (reader.NextResult() && reader.HasRows)
							Read(reader, result);
					}
					else
					{
						// No total Count read, just read results
						if (reader.HasRows)
							Read(reader, result);

						orderBy.TotalRowCount = result.Count;
					}
				}
			}
			return result;
		}
	}
}
