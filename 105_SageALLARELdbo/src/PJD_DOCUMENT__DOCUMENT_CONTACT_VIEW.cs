/*
 * Maps the rows of [dbo].[PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW] onto an in-memory record with one
 * nullable property per column, and offers static queries that fill such records from a reader.
 * Queries either call named stored procedures or run SQL text that WhereTerms and OrderByTerms
 * render and bind. Every path ends in the Read overloads, which consume columns strictly in
 * SQLColumns order and enroll each record in the reader's transaction. PrimaryKeyContainer keys
 * loaded records by Guid and keeps a dirty flag and a deleted list. EnhancedList pairs one page of
 * records with the total count that paginated queries report through OrderByTerms.TotalRowCount.
 * Filters accept only the three IndexedSQLColumns, while ordering accepts any of the 38
 * SQLColumns.
 */
namespace Sage.ALLAREL.dbo
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Linq;
	using System.Text;
    using System.Text.RegularExpressions;
	using System.CodeDom.Compiler;
	using Sage.PersistentStorage.Interfaces;
	using Sage.SQL;
	using Sage.Threading.Tasks;
	using Newtonsoft.Json;

	/// <summary>
	/// Record for one row. Every property setter stamps the inherited _Modified with the UTC time.
	/// The inherited _Id and _RowVersion are filled first by Read, from columns 0 and 1.
	/// </summary>
	[ GeneratedCode("Thoth", "1.0.0.0") ]
	public class PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW : GuidRecord, IPOCOCommon 
	{
		#region Column Information
		/// <summary>
		/// Private task-permission strings kept with this record type. The first joins a qualified
		/// type name and a label with the same ¦ separator that the procedure names below use.
		/// </summary>
		private static readonly string[] metaDataTaskPermissions = new string[] { "Sage.SUDA.dbo.PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW¦UnitTest", "MP > Change Requests" };
		/// <summary> The names of all SQL columns in the targeted table</summary>
		public static string[] SQLColumnNames { get; } = new string[] { "_Id", "_RowVersion", "Change_Order_Index", "Change_Request_Detail_Index", "Change_Request_Index", "Commitment_CO_Detail_Index", "Commitment_CO_Index", "Contact_ID", "Contact_name", "Type", "Contact_Usage", "Correspondence_ID", "Date_Stamp", "Display_Sequence", "Document_Index", "Document_Index_CAST", "Document_Type", "Drawing_Index", "Equipment_Key_Index", "Event_Key_Index", "Extra_Key_Index", "FR_Key_Index", "FR_SUB_Key_Index", "Job_Index", "Labor_Key_Index", "Material_Key_Index", "Meeting_Minutes_Attendee_Index", "Meeting_Minutes_Index", "Meeting_Minutes_Item_Index", "Operator_Stamp", "RFI_Index", "Row_ID", "Row_Version", "Submittal_Index", "Time_Stamp", "Transmittal_Index", "Visitor_Key_Index", "Work_Act_Key_Index" };
		/// <summary> All SQL columns of the targeted table.</summary>
		public enum SQLColumns : int
		{
			/// <summary>
			/// Each value equals the column's position in SQLColumnNames and the ordinal at which
			/// Read consumes it from a row starting at column 0. So
			/// SQLColumnNames[(int)SQLColumns.Document_Index] is "Document_Index", at index 14.
			/// </summary>
			_Id = 0,
			/// <summary>
			/// Read fetches _RowVersion as an 8-byte array, unlike the text column Row_Version at
			/// 32.
			/// </summary>
			_RowVersion = 1,
			Change_Order_Index = 2,
			Change_Request_Detail_Index = 3,
			Change_Request_Index = 4,
			Commitment_CO_Detail_Index = 5,
			Commitment_CO_Index = 6,
			Contact_ID = 7,
			Contact_name = 8,
			Type = 9,
			Contact_Usage = 10,
			Correspondence_ID = 11,
			Date_Stamp = 12,
			Display_Sequence = 13,
			Document_Index = 14,
			/// <summary>
			/// Document_Index_CAST is an Int column read with GetInt32, kept apart from the decimal
			/// Document_Index at 14.
			/// </summary>
			Document_Index_CAST = 15,
			Document_Type = 16,
			Drawing_Index = 17,
			Equipment_Key_Index = 18,
			Event_Key_Index = 19,
			Extra_Key_Index = 20,
			FR_Key_Index = 21,
			FR_SUB_Key_Index = 22,
			Job_Index = 23,
			Labor_Key_Index = 24,
			Material_Key_Index = 25,
			Meeting_Minutes_Attendee_Index = 26,
			Meeting_Minutes_Index = 27,
			Meeting_Minutes_Item_Index = 28,
			Operator_Stamp = 29,
			RFI_Index = 30,
			Row_ID = 31,
			Row_Version = 32,
			Submittal_Index = 33,
			Time_Stamp = 34,
			Transmittal_Index = 35,
			Visitor_Key_Index = 36,
			/// <summary>
			/// The last value, 37, gives 38 columns in all, and Read advances columnIndex by
			/// exactly 38 per record.
			/// </summary>
			Work_Act_Key_Index = 37,
		}
		/// <summary> The indexed SQL columns of the targeted table.</summary>
		public enum IndexedSQLColumns : int
		{
			/// <summary>
			/// Numbering here is independent of SQLColumns: Change_Request_Index is 1 here but 4
			/// there. Convert between the two enums by name, never by casting the number.
			/// </summary>
			_Id = 0,
			Change_Request_Index = 1,
			/// <summary>
			/// These three are the only names the WhereTerm string constructors and the WhereTerms
			/// Add overloads accept. IsPropertyIndexedInSQL returns true for two of them and false
			/// for _Id.
			/// </summary>
			Document_Index = 2,
		}
		/// <summary>Columns for the associated TypedTable</summary>
		public class ColumnInformation
		{
			/// <summary> Backing for the _Id column, and also contains column metadata.</summary>
			public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false);
			/// <summary> Backing for the _RowVersion column, and also contains column metadata.</summary>
			public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false);
			/// <summary> Backing for the Change_Order_Index column, and also contains column metadata.</summary>
			public static readonly Column Change_Order_Index = new Column("Change_Order_Index", Datatype.Decimal, true);
			/// <summary> Backing for the Change_Request_Detail_Index column, and also contains column metadata.</summary>
			public static readonly Column Change_Request_Detail_Index = new Column("Change_Request_Detail_Index", Datatype.Decimal, true);
			/// <summary> Backing for the Change_Request_Index column, and also contains column metadata.</summary>
			public static readonly Column Change_Request_Index = new Column("Change_Request_Index", Datatype.Decimal, true);
			/// <summary> Backing for the Commitment_CO_Detail_Index column, and also contains column metadata.</summary>
			public static readonly Column Commitment_CO_Detail_Index = new Column("Commitment_CO_Detail_Index", Datatype.Decimal, true);
			/// <summary> Backing for the Commitment_CO_Index column, and also contains column metadata.</summary>
			public static readonly Column Commitment_CO_Index = new Column("Commitment_CO_Index", Datatype.Decimal, true);
			/// <summary> Backing for the Contact_ID column, and also contains column metadata.</summary>
			public static readonly Column Contact_ID = new Column("Contact_ID", Datatype.NVarchar, true);
			/// <summary> Backing for the Contact_name column, and also contains column metadata.</summary>
			public static readonly Column Contact_name = new Column("Contact_name", Datatype.NVarchar, true);
			/// <summary> Backing for the Type column, and also contains column metadata.</summary>
			public static readonly Column Type = new Column("Type", Datatype.NVarchar, true);
			/// <summary> Backing for the Contact_Usage column, and also contains column metadata.</summary>
			public static readonly Column Contact_Usage = new Column("Contact_Usage", Datatype.NVarchar, true);
			/// <summary> Backing for the Correspondence_ID column, and also contains column metadata.</summary>
			public static readonly Column Correspondence_ID = new Column("Correspondence_ID", Datatype.Decimal, true);
			/// <summary> Backing for the Date_Stamp column, and also contains column metadata.</summary>
			public static readonly Column Date_Stamp = new Column("Date_Stamp", Datatype.Date, true);
			/// <summary> Backing for the Display_Sequence column, and also contains column metadata.</summary>
			public static readonly Column Display_Sequence = new Column("Display_Sequence", Datatype.Bigint, true);
			/// <summary> Backing for the Document_Index column, and also contains column metadata.</summary>
			public static readonly Column Document_Index = new Column("Document_Index", Datatype.Decimal, true);
			/// <summary> Backing for the Document_Index_CAST column, and also contains column metadata.</summary>
			public static readonly Column Document_Index_CAST = new Column("Document_Index_CAST", Datatype.Int, true);
			/// <summary> Backing for the Document_Type column, and also contains column metadata.</summary>
			public static readonly Column Document_Type = new Column("Document_Type", Datatype.NVarchar, true);
			/// <summary> Backing for the Drawing_Index column, and also contains column metadata.</summary>
			public static readonly Column Drawing_Index = new Column("Drawing_Index", Datatype.Decimal, true);
			/// <summary> Backing for the Equipment_Key_Index column, and also contains column metadata.</summary>
			public static readonly Column Equipment_Key_Index = new Column("Equipment_Key_Index", Datatype.Decimal, true);
			/// <summary> Backing for the Event_Key_Index column, and also contains column metadata.</summary>
			public static readonly Column Event_Key_Index = new Column("Event_Key_Index", Datatype.Decimal, true);
			/// <summary> Backing for the Extra_Key_Index column, and also contains column metadata.</summary>
			public static readonly Column Extra_Key_Index = new Column("Extra_Key_Index", Datatype.Decimal, true);
			/// <summary> Backing for the FR_Key_Index column, and also contains column metadata.</summary>
			public static readonly Column FR_Key_Index = new Column("FR_Key_Index", Datatype.Decimal, true);
			/// <summary> Backing for the FR_SUB_Key_Index column, and also contains column metadata.</summary>
			public static readonly Column FR_SUB_Key_Index = new Column("FR_SUB_Key_Index", Datatype.Decimal, true);
			/// <summary> Backing for the Job_Index column, and also contains column metadata.</summary>
			public static readonly Column Job_Index = new Column("Job_Index", Datatype.Decimal, true);
			/// <summary> Backing for the Labor_Key_Index column, and also contains column metadata.</summary>
			public static readonly Column Labor_Key_Index = new Column("Labor_Key_Index", Datatype.Decimal, true);
			/// <summary> Backing for the Material_Key_Index column, and also contains column metadata.</summary>
			public static readonly Column Material_Key_Index = new Column("Material_Key_Index", Datatype.Decimal, true);
			/// <summary> Backing for the Meeting_Minutes_Attendee_Index column, and also contains column metadata.</summary>
			public static readonly Column Meeting_Minutes_Attendee_Index = new Column("Meeting_Minutes_Attendee_Index", Datatype.Decimal, true);
			/// <summary> Backing for the Meeting_Minutes_Index column, and also contains column metadata.</summary>
			public static readonly Column Meeting_Minutes_Index = new Column("Meeting_Minutes_Index", Datatype.Decimal, true);
			/// <summary> Backing for the Meeting_Minutes_Item_Index column, and also contains column metadata.</summary>
			public static readonly Column Meeting_Minutes_Item_Index = new Column("Meeting_Minutes_Item_Index", Datatype.Decimal, true);
			/// <summary> Backing for the Operator_Stamp column, and also contains column metadata.</summary>
			public static readonly Column Operator_Stamp = new Column("Operator_Stamp", Datatype.NVarchar, true);
			/// <summary> Backing for the RFI_Index column, and also contains column metadata.</summary>
			public static readonly Column RFI_Index = new Column("RFI_Index", Datatype.Decimal, true);
			/// <summary> Backing for the Row_ID column, and also contains column metadata.</summary>
			public static readonly Column Row_ID = new Column("Row_ID", Datatype.NVarchar, true);
			/// <summary> Backing for the Row_Version column, and also contains column metadata.</summary>
			public static readonly Column Row_Version = new Column("Row_Version", Datatype.NVarchar, true);
			/// <summary> Backing for the Submittal_Index column, and also contains column metadata.</summary>
			public static readonly Column Submittal_Index = new Column("Submittal_Index", Datatype.Decimal, true);
			/// <summary> Backing for the Time_Stamp column, and also contains column metadata.</summary>
			public static readonly Column Time_Stamp = new Column("Time_Stamp", Datatype.Time, true);
			/// <summary> Backing for the Transmittal_Index column, and also contains column metadata.</summary>
			public static readonly Column Transmittal_Index = new Column("Transmittal_Index", Datatype.Decimal, true);
			/// <summary> Backing for the Visitor_Key_Index column, and also contains column metadata.</summary>
			public static readonly Column Visitor_Key_Index = new Column("Visitor_Key_Index", Datatype.Decimal, true);
			/// <summary> Backing for the Work_Act_Key_Index column, and also contains column metadata.</summary>
			public static readonly Column Work_Act_Key_Index = new Column("Work_Act_Key_Index", Datatype.Decimal, true);
			
			
			/// <summary>
			/// Enum.Parse throws ArgumentException for an unknown name and matches case exactly
			/// unless ignoreCase is true. A numeric string also parses: "14" yields Document_Index,
			/// while "99" reaches the default branch of GetFromEnum and throws
			/// InvalidOperationException.
			/// </summary>
			public static Column GetFromName(string columnName, bool ignoreCase = false) { return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase)); }
			/// <summary>
			/// Returns the shared static Column instance, so each call for the same column yields
			/// the same metadata object.
			/// </summary>
			public static Column GetFromEnum(SQLColumns column)
			{
				switch (column)
				{
					case SQLColumns._Id: return _Id;
					case SQLColumns._RowVersion: return _RowVersion;
					case SQLColumns.Change_Order_Index: return Change_Order_Index;
					case SQLColumns.Change_Request_Detail_Index: return Change_Request_Detail_Index;
					case SQLColumns.Change_Request_Index: return Change_Request_Index;
					case SQLColumns.Commitment_CO_Detail_Index: return Commitment_CO_Detail_Index;
					case SQLColumns.Commitment_CO_Index: return Commitment_CO_Index;
					case SQLColumns.Contact_ID: return Contact_ID;
					case SQLColumns.Contact_name: return Contact_name;
					case SQLColumns.Type: return Type;
					case SQLColumns.Contact_Usage: return Contact_Usage;
					case SQLColumns.Correspondence_ID: return Correspondence_ID;
					case SQLColumns.Date_Stamp: return Date_Stamp;
					case SQLColumns.Display_Sequence: return Display_Sequence;
					case SQLColumns.Document_Index: return Document_Index;
					case SQLColumns.Document_Index_CAST: return Document_Index_CAST;
					case SQLColumns.Document_Type: return Document_Type;
					case SQLColumns.Drawing_Index: return Drawing_Index;
					case SQLColumns.Equipment_Key_Index: return Equipment_Key_Index;
					case SQLColumns.Event_Key_Index: return Event_Key_Index;
					case SQLColumns.Extra_Key_Index: return Extra_Key_Index;
					case SQLColumns.FR_Key_Index: return FR_Key_Index;
					case SQLColumns.FR_SUB_Key_Index: return FR_SUB_Key_Index;
					case SQLColumns.Job_Index: return Job_Index;
					case SQLColumns.Labor_Key_Index: return Labor_Key_Index;
					case SQLColumns.Material_Key_Index: return Material_Key_Index;
					case SQLColumns.Meeting_Minutes_Attendee_Index: return Meeting_Minutes_Attendee_Index;
					case SQLColumns.Meeting_Minutes_Index: return Meeting_Minutes_Index;
					case SQLColumns.Meeting_Minutes_Item_Index: return Meeting_Minutes_Item_Index;
					case SQLColumns.Operator_Stamp: return Operator_Stamp;
					case SQLColumns.RFI_Index: return RFI_Index;
					case SQLColumns.Row_ID: return Row_ID;
					case SQLColumns.Row_Version: return Row_Version;
					case SQLColumns.Submittal_Index: return Submittal_Index;
					case SQLColumns.Time_Stamp: return Time_Stamp;
					case SQLColumns.Transmittal_Index: return Transmittal_Index;
					case SQLColumns.Visitor_Key_Index: return Visitor_Key_Index;
					case SQLColumns.Work_Act_Key_Index: return Work_Act_Key_Index;
					// Reached only by a cast number outside 0 to 37, since every named member has
					// its own case.
					default: throw new InvalidOperationException("Unknown SQL column Name");
				}
			}
			/// <summary>
			/// Covers just the three indexed columns and returns the same Column objects as
			/// GetFromEnum, so each column keeps a single metadata instance.
			/// </summary>
			public static Column GetFromIndexedEnum(IndexedSQLColumns column)
			{
				switch (column)
				{
					case IndexedSQLColumns._Id: return _Id;
					case IndexedSQLColumns.Change_Request_Index: return Change_Request_Index;
					case IndexedSQLColumns.Document_Index: return Document_Index;
					// Any cast number outside 0 to 2 lands here.
					default: throw new InvalidOperationException("Unknown indexed SQL column Name");
				}
			}
		}
		#endregion
		
		#region Record Primary Key and Container
		/// <summary> The strongly-typed primary key. </summary>
		public class PrimaryKey : GuidRecord.PrimaryKey
		{
			/// <summary> Copy constructor. </summary>
			public PrimaryKey(PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW.PrimaryKey other) : base(other) { }
			/// <summary> Creates a primary key for a given data item. </summary>
			public PrimaryKey(PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW item) : base(item) { }
			/// <summary> Top level constructor.</summary>
			public PrimaryKey(Guid id) : base(id) { }
			/// <summary> Automatic casting to a key value.</summary>
			public static implicit operator PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW.PrimaryKey(Guid id) { return new PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW.PrimaryKey(id); }
			/// <summary> Cast to key value.</summary>
			public static implicit operator System.Guid(PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW.PrimaryKey key) { return key.Id; }
			/// <summary> Implicit cast operator from data item to primary key.</summary>
			public static implicit operator PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW.PrimaryKey(PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW item) { return new PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW.PrimaryKey(item._Id); }
		}
		
		/// <summary> The strongly typed primary key-data item container. </summary>
		public class PrimaryKeyContainer : SortedDictionary<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW.PrimaryKey, PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW>
		{
			/// <summary> A list of deleted items that must be persisted to the database.</summary>
			private List<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> _deleted = new List<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW>();
			/// <summary>
			/// Container-level change flag, raised by Add, Clear and Remove; the _Dirty getter also
			/// consults each item's own flag.
			/// </summary>
			private bool _dirty;
			
			public PrimaryKeyContainer() : base() { }
			
			/// <summary>Returns the values in the container.</summary>
			public List<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> ToList() { return this.Values.ToList(); }

			/// <summary> Returns the row count for the Criteria Grid.</summary>
			public int? TotalCount { get; set; }
			/// <summary> Determines if the container or any of its contents need persisting.</summary>
			public bool _Dirty
			{
				// Returns true as soon as any held item is dirty, otherwise falls back to the
				// container flag. With three clean items and _dirty false it returns false. After
				// a Remove it returns true even though every remaining item is clean.
				get
				{
					foreach (PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW item in this.Values) { if (item._Dirty) return true; }
					return _dirty;
				}
				// Writing resets only the container flag: setting false while an item is still
				// dirty leaves the getter returning true.
				set
				{
					_dirty = value;
				}
			}
			/// <summary>
			/// Enrolls only the records currently held; records moved to the deleted list by Clear
			/// or Remove are not enrolled by this method.
			/// </summary>
			public void EnrollInTransaction(Transaction transaction)
			{
				foreach (PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW item in this.Values) { transaction.EnrollRecord(item); }
			}
			/// <summary>
			/// SortedDictionary.Add is not virtual, so a call made through a SortedDictionary
			/// reference reaches the base method and leaves _dirty untouched.
			/// </summary>
			public void Add(PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW.PrimaryKey key, PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW item)
			{
				// SortedDictionary throws ArgumentException for a key already present before the
				// flag is set, so a failed add leaves _dirty as it was.
				base.Add(key, item);
				_dirty = true;
			}
			/// <summary>
			/// Derives the key from the item through the PrimaryKey(item) constructor; a duplicate
			/// key throws as in the other overload.
			/// </summary>
			public void Add(PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW item)
			{
				base.Add(new PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW.PrimaryKey(item), item);
				_dirty = true;
			}
			/// <summary> Removes all items from the collection, and adds them to the deleted list. </summary>
			public new void Clear()
			{
				// Copies the values into the deleted list before base.Clear empties the
				// dictionary; reversing these two steps would record nothing. Because Clear is
				// declared with new, a call through a SortedDictionary or IDictionary reference
				// runs the base method and skips this bookkeeping.
				_deleted.AddRange(this.Values);
				_dirty = true;
				base.Clear();
			}
			/// <summary> Removes the item from the collection, and adds it to the deleted list. </summary>
			public new bool Remove(PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW.PrimaryKey key)
			{
				// A key that is not present returns false. In that case nothing is recorded as
				// deleted and the dirty flag does not change.
				if (!ContainsKey(key)) return false;
				// The item must be captured before base.Remove, after which it can no longer be
				// looked up by key.
				_deleted.Add(this[key]);
				_dirty = true;
				// Returns true here, since ContainsKey has already confirmed the key.
				return base.Remove(key);
			}
		}
		#endregion
		
		#region Business Properties
		/// <summary>
		/// Like every business property below, the setter stamps _Modified with DateTime.UtcNow on
		/// each assignment. This happens even when the value is unchanged, and also while Read is
		/// loading a row.
		/// </summary>
		private System.Nullable<decimal> _Change_Order_Index;
		public System.Nullable<decimal> Change_Order_Index
		{
			get
			{
				return _Change_Order_Index;
			}
			set
			{
				_Change_Order_Index = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		private System.Nullable<decimal> _Change_Request_Detail_Index;
		public System.Nullable<decimal> Change_Request_Detail_Index
		{
			get
			{
				return _Change_Request_Detail_Index;
			}
			set
			{
				_Change_Request_Detail_Index = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// One of the three indexed columns, with its own SelectOne_By_Change_Request_Index lookup
		/// and filter support in WhereTerms.
		/// </summary>
		private System.Nullable<decimal> _Change_Request_Index;
		public System.Nullable<decimal> Change_Request_Index
		{
			get
			{
				return _Change_Request_Index;
			}
			set
			{
				_Change_Request_Index = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		private System.Nullable<decimal> _Commitment_CO_Detail_Index;
		public System.Nullable<decimal> Commitment_CO_Detail_Index
		{
			get
			{
				return _Commitment_CO_Detail_Index;
			}
			set
			{
				_Commitment_CO_Detail_Index = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// Backing field shared by Commitment_CO_Index and its alias Commitmment_CO_Index, so both
		/// properties always read the same value.
		/// </summary>
		private System.Nullable<decimal> _Commitment_CO_Index;
		/// <summary>
		///  Excluded from JSON; mobile clients use the Commitmment_CO_Index alias instead.
		/// </summary>
		[JsonIgnore]
		public System.Nullable<decimal> Commitment_CO_Index
		{
			get
			{
				return _Commitment_CO_Index;
			}
			set
			{
				_Commitment_CO_Index = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// Misspelled alias of Commitment_CO_Index, used by mobile clients.
		/// </summary>
		public System.Nullable<decimal> Commitmment_CO_Index
		{
			// Reads through the main property rather than the field, so the alias can never drift
			// from it.
			get
			{
				return Commitment_CO_Index;
			}
			// Writes through the main setter, so an assignment to the alias, including one made by
			// JSON deserialization, stamps _Modified exactly once.
			set
			{
				Commitment_CO_Index = value;
			}
		}
		
		/// <summary>
		/// Strings map NVarchar columns; Read assigns null for DBNull, not an empty string.
		/// </summary>
		private string _Contact_ID;
		public string Contact_ID
		{
			get
			{
				return _Contact_ID;
			}
			set
			{
				_Contact_ID = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		private string _Contact_name;
		public string Contact_name
		{
			get
			{
				return _Contact_name;
			}
			set
			{
				_Contact_name = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		private string _Type;
		public string Type
		{
			get
			{
				return _Type;
			}
			set
			{
				_Type = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		private string _Contact_Usage;
		public string Contact_Usage
		{
			get
			{
				return _Contact_Usage;
			}
			set
			{
				_Contact_Usage = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		private System.Nullable<decimal> _Correspondence_ID;
		public System.Nullable<decimal> Correspondence_ID
		{
			get
			{
				return _Correspondence_ID;
			}
			set
			{
				_Correspondence_ID = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// Filled from the Date column via GetDateTime; CastColumn converts filter values for it
		/// with Convert.ToDateTime.
		/// </summary>
		private System.Nullable<DateTime> _Date_Stamp;
		public System.Nullable<DateTime> Date_Stamp
		{
			get
			{
				return _Date_Stamp;
			}
			set
			{
				_Date_Stamp = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// Int64 matches the Bigint column and the GetInt64 call in Read.
		/// </summary>
		private System.Nullable<Int64> _Display_Sequence;
		public System.Nullable<Int64> Display_Sequence
		{
			get
			{
				return _Display_Sequence;
			}
			set
			{
				_Display_Sequence = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// Indexed column with its own SelectOne_By_Document_Index lookup.
		/// </summary>
		private System.Nullable<decimal> _Document_Index;
		public System.Nullable<decimal> Document_Index
		{
			get
			{
				return _Document_Index;
			}
			set
			{
				_Document_Index = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// int matches the Int column read with GetInt32, and is stored separately from the decimal
		/// Document_Index.
		/// </summary>
		private System.Nullable<int> _Document_Index_CAST;
		public System.Nullable<int> Document_Index_CAST
		{
			get
			{
				return _Document_Index_CAST;
			}
			set
			{
				_Document_Index_CAST = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		private string _Document_Type;
		public string Document_Type
		{
			get
			{
				return _Document_Type;
			}
			set
			{
				_Document_Type = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		private System.Nullable<decimal> _Drawing_Index;
		public System.Nullable<decimal> Drawing_Index
		{
			get
			{
				return _Drawing_Index;
			}
			set
			{
				_Drawing_Index = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		private System.Nullable<decimal> _Equipment_Key_Index;
		public System.Nullable<decimal> Equipment_Key_Index
		{
			get
			{
				return _Equipment_Key_Index;
			}
			set
			{
				_Equipment_Key_Index = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		private System.Nullable<decimal> _Event_Key_Index;
		public System.Nullable<decimal> Event_Key_Index
		{
			get
			{
				return _Event_Key_Index;
			}
			set
			{
				_Event_Key_Index = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		private System.Nullable<decimal> _Extra_Key_Index;
		public System.Nullable<decimal> Extra_Key_Index
		{
			get
			{
				return _Extra_Key_Index;
			}
			set
			{
				_Extra_Key_Index = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		private System.Nullable<decimal> _FR_Key_Index;
		public System.Nullable<decimal> FR_Key_Index
		{
			get
			{
				return _FR_Key_Index;
			}
			set
			{
				_FR_Key_Index = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		private System.Nullable<decimal> _FR_SUB_Key_Index;
		public System.Nullable<decimal> FR_SUB_Key_Index
		{
			get
			{
				return _FR_SUB_Key_Index;
			}
			set
			{
				_FR_SUB_Key_Index = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		private System.Nullable<decimal> _Job_Index;
		public System.Nullable<decimal> Job_Index
		{
			get
			{
				return _Job_Index;
			}
			set
			{
				_Job_Index = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		private System.Nullable<decimal> _Labor_Key_Index;
		public System.Nullable<decimal> Labor_Key_Index
		{
			get
			{
				return _Labor_Key_Index;
			}
			set
			{
				_Labor_Key_Index = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		private System.Nullable<decimal> _Material_Key_Index;
		public System.Nullable<decimal> Material_Key_Index
		{
			get
			{
				return _Material_Key_Index;
			}
			set
			{
				_Material_Key_Index = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		private System.Nullable<decimal> _Meeting_Minutes_Attendee_Index;
		public System.Nullable<decimal> Meeting_Minutes_Attendee_Index
		{
			get
			{
				return _Meeting_Minutes_Attendee_Index;
			}
			set
			{
				_Meeting_Minutes_Attendee_Index = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		private System.Nullable<decimal> _Meeting_Minutes_Index;
		public System.Nullable<decimal> Meeting_Minutes_Index
		{
			get
			{
				return _Meeting_Minutes_Index;
			}
			set
			{
				_Meeting_Minutes_Index = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		private System.Nullable<decimal> _Meeting_Minutes_Item_Index;
		public System.Nullable<decimal> Meeting_Minutes_Item_Index
		{
			get
			{
				return _Meeting_Minutes_Item_Index;
			}
			set
			{
				_Meeting_Minutes_Item_Index = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		private string _Operator_Stamp;
		public string Operator_Stamp
		{
			get
			{
				return _Operator_Stamp;
			}
			set
			{
				_Operator_Stamp = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		private System.Nullable<decimal> _RFI_Index;
		public System.Nullable<decimal> RFI_Index
		{
			get
			{
				return _RFI_Index;
			}
			set
			{
				_RFI_Index = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// Row_ID and Row_Version are NVarchar text, distinct from the inherited 8-byte _RowVersion
		/// that Read fills from column 1.
		/// </summary>
		private string _Row_ID;
		public string Row_ID
		{
			get
			{
				return _Row_ID;
			}
			set
			{
				_Row_ID = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		private string _Row_Version;
		public string Row_Version
		{
			get
			{
				return _Row_Version;
			}
			set
			{
				_Row_Version = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		private System.Nullable<decimal> _Submittal_Index;
		public System.Nullable<decimal> Submittal_Index
		{
			get
			{
				return _Submittal_Index;
			}
			set
			{
				_Submittal_Index = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// Filled from the Time column via the reader's GetTimespan. CastColumn parses filter
		/// values with TimeSpan.Parse, so "01:30:00" becomes 1 hour 30 minutes.
		/// </summary>
		private System.Nullable<TimeSpan> _Time_Stamp;
		public System.Nullable<TimeSpan> Time_Stamp
		{
			get
			{
				return _Time_Stamp;
			}
			set
			{
				_Time_Stamp = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		private System.Nullable<decimal> _Transmittal_Index;
		public System.Nullable<decimal> Transmittal_Index
		{
			get
			{
				return _Transmittal_Index;
			}
			set
			{
				_Transmittal_Index = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		private System.Nullable<decimal> _Visitor_Key_Index;
		public System.Nullable<decimal> Visitor_Key_Index
		{
			get
			{
				return _Visitor_Key_Index;
			}
			set
			{
				_Visitor_Key_Index = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// Matches SQLColumns value 37, the final column Read consumes.
		/// </summary>
		private System.Nullable<decimal> _Work_Act_Key_Index;
		public System.Nullable<decimal> Work_Act_Key_Index
		{
			get
			{
				return _Work_Act_Key_Index;
			}
			set
			{
				_Work_Act_Key_Index = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		#endregion
		
		#region Select

		/// <summary>
		/// Gets the results from the database.
		/// </summary>
		/// <param name="transaction">Sage.SQL.Transaction. The transaction.</param> 
		/// <returns>PrimaryKeyContainer.</returns> 
		public static PrimaryKeyContainer Select(Transaction transaction,
			Int32 skip = 0, Int32 take = Int32.MaxValue)
		{
			// Starts empty; when the reader has no rows, this empty container is returned without
			// error.
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				// Declare parameters
				command.SetParameter("_Skip", skip);
				// The defaults, skip 0 and take Int32.MaxValue, ask the procedure for every row.
				command.SetParameter("_Take", take);
				// The using blocks dispose the reader and command before returning, so all records
				// must be fully read inside this block.
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW¦S]", null))
				{
					if (reader.HasRows)
					{
						// The container overload of Read adds each row by _Id, so two rows with
						// the same _Id throw ArgumentException.
						Read(reader, result);
					}
				}
			}
			// Marks the loaded container as unchanged; the getter still reports true if any item's
			// own flag is set.
			result._Dirty = false;
			return result;
		}

		/// <summary>
		/// Gets the results from the database as an ordered list.
		/// </summary>
		/// <param name="transaction">Sage.SQL.Transaction. The transaction.</param> 
		/// <returns>List of data items.</returns> 
		public static List<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> SelectList(Transaction transaction,
			Int32 skip = 0, Int32 take = Int32.MaxValue)
		{
			// A list keeps rows in the order the reader yields them; the keyed container cannot,
			// since it sorts by key.
			List<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> orderedResult = new List<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				// Declare parameters
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW¦S]", null))
				{
					if (reader.HasRows)
					{
						// The list overload of Read accepts repeated _Id values, unlike the
						// container overload.
						Read(reader, orderedResult);
					}
				}
			}
			return orderedResult;
		}

		/// <summary>
		/// Gets a single item by its primary key, or null when none is found.
		/// </summary>
		public static PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW SelectOne_By_Id(Transaction transaction, Guid id)
		{
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);
				// The if reads only once, so any rows after the first are ignored.
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW¦B¦_Id]", null))
				{
					if (reader.HasRows && reader.Read())
					{
						PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW item = new PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW();
						// Starts at column 0 and also enrolls the item in the reader's
						// transaction.
						Read(reader, item);
						return item;
					}
				}
			}
			// Null means no row matched, so callers must check before use.
			return null;
		}

		/// <summary>
		/// Gets the first item with the given Change_Request_Index, or null when none is found.
		/// </summary>
		public static PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW SelectOne_By_Change_Request_Index(Transaction transaction, System.Nullable<decimal> Change_Request_Index)
		{
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Change_Request_Index", Change_Request_Index);
				command.SetParameter("_Skip", 0);
				// Skip 0 with take 1 limits the result to one row. When several rows share the
				// index, the procedure decides which one comes first.
				command.SetParameter("_Take", 1);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW¦B¦Change_Request_Index]", null))
				{
					if (reader.HasRows && reader.Read())
					{
						PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW item = new PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW();
						Read(reader, item);
						return item;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Gets the first item with the given Document_Index, or null when none is found.
		/// </summary>
		public static PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW SelectOne_By_Document_Index(Transaction transaction, System.Nullable<decimal> Document_Index)
		{
			using (var command = transaction.CreateCommand())
			{
				// A null Document_Index is passed to the procedure as given.
				command.SetParameter("Document_Index", Document_Index);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW¦B¦Document_Index]", null))
				{
					if (reader.HasRows && reader.Read())
					{
						PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW item = new PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW();
						Read(reader, item);
						return item;
					}
				}
			}
			return null;
		}
		#region WhereTerms (alias for Where Clauses) and OrderByTerms (alias for Order By)
		#region Queries With Strongly-Typed Where and OrderBy Terms
		/// <summary>
		/// Gets the results from the database.
		/// </summary>
		/// <param name="transaction">Sage.SQL.Transaction. The transaction.</param>
		/// <param name="whereTerms">WhereTerms. The WHERE parameters.</param>
		/// <param name="orderBy">OrderByTerms. The ORDER BY and OFFSET FETCH parameters.</param>
		/// <returns>PrimaryKeyContainer.</returns>
		public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction,
			WhereTerms whereTerms, OrderByTerms orderBy)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				// Configure parameters
				if (whereTerms == null) { whereTerms = new WhereTerms(); }
				// A null orderBy becomes an unpaginated sort by _Id ascending. That local object
				// then receives TotalRowCount, which the caller cannot see because it passed null.
				if (orderBy == null) { orderBy = new OrderByTerms(0, int.MaxValue); orderBy.Add("_Id"); }
				// Paging is on when Skip is not 0 or Take is not Int32.MaxValue. Skip 20 with Take
				// 10 gives true; Skip 0 with Take Int32.MaxValue gives false.
				bool paginated = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
				// Binds every term's parameters, nested groups included, onto this command, so the
				// rendered WHERE text can refer to them.
				whereTerms.BindParameters(command);

				string nowClause = string.Empty;
				// Declares @Now and @NowDate only when some term, at any nesting depth, needs
				// them.
				if (whereTerms.NeedsDateNow())
				{
					nowClause = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				string countClause = string.Empty;
				// The count statement comes first so that it forms the first result set. It uses
				// the WHERE but no ORDER BY, so it counts every match, not just the page.
				if (paginated)
				{
					countClause = $"SELECT COUNT_BIG(*) FROM [dbo].[PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW] {whereTerms};";
				}

				// Example: Skip 20, Take 10 and 95 matches. Result set one holds 95, the insert
				// keeps the _Id values of matches 21 to 30 in the requested order, and the
				// procedure then runs with that id table. An OrderByTerms with Skip or Take set
				// but no terms renders as empty text, so no OFFSET applies, yet the count is still
				// emitted.
				string sql = $@"{nowClause}
{countClause}
DECLARE @_Ids [dbo].[PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW] {whereTerms} {orderBy};
EXEC [dbo].[PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW¦B¦_Ids] @_Ids;";

				// Runs on the fully assembled text, after both the WHERE and the ORDER BY have
				// been interpolated.
				sql = transaction.Connection.Database.AdjustCollation(sql);

				using (var reader = command.ExecuteQuery(sql))
				{
					if (paginated)
					{
						// Stores the COUNT_BIG value, read as Int64, in the orderBy object; this
						// is how callers learn the total.
						if (reader.HasRows && reader.Read()) { orderBy.TotalRowCount = reader.GetInt64(0); }
						// NextResult moves past the count to the rows. If it returns false, the
						// container stays empty.
						if (reader.NextResult() && reader.HasRows) { Read(reader, result); }
					}
					else { if (reader.HasRows) { Read(reader, result); } orderBy.TotalRowCount = result.Count;  }
				}
			}
			return result;
		}
		/// <summary>
		/// Runs the same SQL and paging as Select_WithCriteriaOrderBy, but returns a list in reader
		/// order instead of a container sorted by key.
		/// </summary>
		public static List<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			List<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> orderedResult = new List<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null) { whereTerms = new WhereTerms(); }
				if (orderBy == null) { orderBy = new OrderByTerms(0, int.MaxValue); orderBy.Add("_Id"); }
				bool paginated = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
				whereTerms.BindParameters(command);

				string nowClause = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					nowClause = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				string countClause = string.Empty;
				if (paginated)
				{
					countClause = $"SELECT COUNT_BIG(*) FROM [dbo].[PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW] {whereTerms};";
				}

				string sql = $@"{nowClause}
{countClause}
DECLARE @_Ids [dbo].[PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW] {whereTerms} {orderBy};
EXEC [dbo].[PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW¦B¦_Ids] @_Ids;";

				sql = transaction.Connection.Database.AdjustCollation(sql);
				using (var reader = command.ExecuteQuery(sql))
				{
					if (paginated)
					{
						if (reader.HasRows && reader.Read()) { orderBy.TotalRowCount = reader.GetInt64(0); }
						if (reader.NextResult() && reader.HasRows) { Read(reader, orderedResult); }
					}
					else { if (reader.HasRows) { Read(reader, orderedResult); } orderBy.TotalRowCount = orderedResult.Count; }
				}
			}
			return orderedResult;
		}
		/// <summary>
		/// Gets the results from the database.
		/// </summary>
		/// <param name="transaction">Sage.SQL.Transaction. The transaction.</param>
		/// <param name="whereTerms">WhereTerms. The WHERE parameters.</param>
		/// <param name="orderBy">OrderByTerms. The ORDER BY and OFFSET FETCH parameters.</param>
		/// <returns>EnhancedList.</returns>
		public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction,
			WhereTerms whereTerms, OrderByTerms orderBy)
		{
			// The default is created here rather than left to SelectList_WithCriteriaOrderBy. That
			// way this method holds the object that receives TotalRowCount and can copy the value
			// onto the EnhancedList.
			if (orderBy == null) { orderBy = new OrderByTerms(); orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending); }
			// The EnhancedList wraps the returned list itself; TotalRowCount is read only after
			// the query has set it.
			return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
		}
		#endregion
		#endregion

		/// <summary>
		/// Same as regular grid search, but returns an enhanced list
		/// </summary>
		public static EnhancedList GridSearch(Transaction transaction,
			WhereTerms whereTerms, OrderByTerms orderBy,
			List<IndexedSQLColumns> searchColumns, string criteria)
		{
			// Each match is either a run of characters that are neither whitespace nor double
			// quotes, or the text between a pair of quotes. The criteria pump "main valve" 12
			// yields pump, main valve and 12. A null criteria makes Matches throw
			// ArgumentNullException.
			var regex = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
			// A pair of adjacent quotes produces an empty match, which the IsNullOrEmpty filters
			// below discard.
			var terms = regex.Matches(criteria).Cast<Match>()
				.Where(m => m.Groups["match"].Success)
				.Select(m => m.Groups["match"].Value)
				.ToList();

			// Columns are joined by OR, and within each column all terms must match. With terms a
			// and b over two columns, the filter is (col1 contains a AND col1 contains b) OR (col2
			// contains a AND col2 contains b).
			WhereTerms inner = new WhereTerms(Sage.SQL.DyadicOperator.Or);
			foreach (var column in searchColumns)
			{
				WhereTerms innerInner = new WhereTerms(Sage.SQL.DyadicOperator.And);
				foreach (var term in terms.Where(x => !string.IsNullOrEmpty(x)))
				{
					// This Add overload builds the term from the Column object, so the text term
					// reaches the filter without being converted by CastColumn, even on a decimal
					// column.
					innerInner.Add(column, ComparisonOperator.Contains, term);
				}
				inner.Add(innerInner);
			}

			// Top-level AND group that joins the caller's filter and the search group.
			WhereTerms merged = new WhereTerms(Sage.SQL.DyadicOperator.And);
			// The caller's filter is combined with the search using AND, and only when it holds at
			// least one term, direct or nested through Add(WhereTerms). The search is added only
			// when it has a column and a term.
			if (whereTerms != null && whereTerms.ToString().Length > 0) { merged.Add(whereTerms); }
			if (searchColumns.Count > 0 && terms.Any(x => !string.IsNullOrEmpty(x))) { merged.Add(inner); }

			// When neither part was added, merged renders no WHERE and every row matches; a null
			// orderBy is defaulted in the callee.
			return SelectEnhancedList_WithCriteriaOrderBy(transaction, merged, orderBy);
		}
		
		/// <summary>
		/// Selects the count of rows from the database, filtered with the givern WHERE parameters.
		/// </summary>
		/// <param name="transaction">Sage.SQL.Transaction. The transaction.</param>
		/// <param name="whereTerms">WhereTerms. The WHERE parameters.</param>
		/// <returns>Int64. A count of rows that match the WHERE criteria.</returns>
		public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using (var command = transaction.CreateCommand())
			{
				// Configure parameters
				if (whereTerms == null) { whereTerms = new WhereTerms(); }
				whereTerms.BindParameters(command);
				// With no terms the WHERE is empty and the count covers every row.
				string sql = $"SELECT COUNT_BIG(*) FROM [dbo].[PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW] {whereTerms};";
				// Prepended here rather than interpolated, but with the same declarations as the
				// select methods.
				if (whereTerms.NeedsDateNow()) { sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql; }
				sql = transaction.Connection.Database.AdjustCollation(sql);
				// COUNT_BIG returns bigint, so the boxed scalar must be unboxed as Int64; unboxing
				// it as int would throw InvalidCastException.
				return (Int64)command.ExecuteScalar(sql);
			}
		}
		
		/// <summary>
		/// Determines if a row exists in the database, filtered with the givern WHERE parameters.
		/// </summary>
		/// <param name="transaction">Sage.SQL.Transaction. The transaction.</param>
		/// <param name="whereTerms">WhereTerms. The WHERE parameters.</param>
		/// <returns>Returns True if a row exists with the given WHERE parameters, False otherwise.</returns>
		public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using(var command = transaction.CreateCommand())
			{
				// Configure parameters
				if(whereTerms == null) { whereTerms = new WhereTerms(); }
				whereTerms.BindParameters(command);
				// EXISTS stops at the first match, and the CAST to bit comes back as a boxed bool,
				// which matches the unboxing below.
				string sql = $"IF (EXISTS(SELECT * FROM [dbo].[PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW] {whereTerms})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);";
				if(whereTerms.NeedsDateNow()) { sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql; }
				sql = transaction.Connection.Database.AdjustCollation(sql);
				return (bool)command.ExecuteScalar(sql);
			}
		}

/// <summary>
/// Returns the static array itself, so writing an element through this property also changes
/// SQLColumnNames for every caller.
/// </summary>
public string[] SQLColumnNamesList { get { return SQLColumnNames; } }

/// <summary>
/// Translates the one mobile alias back to its SQL column name; any other name, null included,
/// comes back unchanged.
/// </summary>
public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
{
	switch (mobilePropertyName)
	{
		case "Commitmment_CO_Index": return "Commitment_CO_Index";
		default: return mobilePropertyName;
	}
}

/// <summary>
/// Example: "Commitmment_CO_Index" maps to "Commitment_CO_Index" and returns false. Matching is
/// case-sensitive, and _Id returns false even though IndexedSQLColumns lists it.
/// </summary>
public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
{
	switch (GetSQLColumnNameFromMobilePropertyName(mobilePropertyName))
	{
		case "Change_Request_Index": return true;
		case "Document_Index": return true;
		default: return false;
	}
}
		#endregion

		#region Reader
		
		/// <summary>
		/// Reads data from a SQL Reader. Starts by assigning columnIndex = 0 and then increments as each 
		/// element of the data item is read. Used for composite SQL calls (those that call several procedures
		/// and return several tables).
		/// </summary>
		/// <param name="reader">Reader object to read from</param>
		/// <param name="item">data item object to read into</param>
		/// <param name="columnIndex">starting number for reading the columns (least likely to know this value)</param>
		public static void Read(Reader reader, PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW item, ref int columnIndex)
		{
			// _Id and _RowVersion are read without a DBNull check, matching their non-nullable
			// Column metadata.
			item._Id = reader.GetGuid(columnIndex++);
			// The 8 is the byte length requested from the reader for the row version.
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			// columnIndex++ sits after the if/else, so it advances for null and non-null values
			// alike. Moving it into one branch would shift every later column.
			if (!reader.IsDBNull(columnIndex)) { item.Change_Order_Index = reader.GetDecimal(columnIndex); } else { item.Change_Order_Index = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Change_Request_Detail_Index = reader.GetDecimal(columnIndex); } else { item.Change_Request_Detail_Index = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Change_Request_Index = reader.GetDecimal(columnIndex); } else { item.Change_Request_Index = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Commitment_CO_Detail_Index = reader.GetDecimal(columnIndex); } else { item.Commitment_CO_Detail_Index = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Commitment_CO_Index = reader.GetDecimal(columnIndex); } else { item.Commitment_CO_Index = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Contact_ID = reader.GetString(columnIndex); } else { item.Contact_ID = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Contact_name = reader.GetString(columnIndex); } else { item.Contact_name = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Type = reader.GetString(columnIndex); } else { item.Type = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Contact_Usage = reader.GetString(columnIndex); } else { item.Contact_Usage = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Correspondence_ID = reader.GetDecimal(columnIndex); } else { item.Correspondence_ID = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Date_Stamp = reader.GetDateTime(columnIndex); } else { item.Date_Stamp = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Display_Sequence = reader.GetInt64(columnIndex); } else { item.Display_Sequence = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Document_Index = reader.GetDecimal(columnIndex); } else { item.Document_Index = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Document_Index_CAST = reader.GetInt32(columnIndex); } else { item.Document_Index_CAST = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Document_Type = reader.GetString(columnIndex); } else { item.Document_Type = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Drawing_Index = reader.GetDecimal(columnIndex); } else { item.Drawing_Index = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Equipment_Key_Index = reader.GetDecimal(columnIndex); } else { item.Equipment_Key_Index = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Event_Key_Index = reader.GetDecimal(columnIndex); } else { item.Event_Key_Index = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Extra_Key_Index = reader.GetDecimal(columnIndex); } else { item.Extra_Key_Index = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.FR_Key_Index = reader.GetDecimal(columnIndex); } else { item.FR_Key_Index = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.FR_SUB_Key_Index = reader.GetDecimal(columnIndex); } else { item.FR_SUB_Key_Index = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Job_Index = reader.GetDecimal(columnIndex); } else { item.Job_Index = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Labor_Key_Index = reader.GetDecimal(columnIndex); } else { item.Labor_Key_Index = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Material_Key_Index = reader.GetDecimal(columnIndex); } else { item.Material_Key_Index = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Meeting_Minutes_Attendee_Index = reader.GetDecimal(columnIndex); } else { item.Meeting_Minutes_Attendee_Index = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Meeting_Minutes_Index = reader.GetDecimal(columnIndex); } else { item.Meeting_Minutes_Index = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Meeting_Minutes_Item_Index = reader.GetDecimal(columnIndex); } else { item.Meeting_Minutes_Item_Index = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Operator_Stamp = reader.GetString(columnIndex); } else { item.Operator_Stamp = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.RFI_Index = reader.GetDecimal(columnIndex); } else { item.RFI_Index = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Row_ID = reader.GetString(columnIndex); } else { item.Row_ID = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Row_Version = reader.GetString(columnIndex); } else { item.Row_Version = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Submittal_Index = reader.GetDecimal(columnIndex); } else { item.Submittal_Index = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Time_Stamp = reader.GetTimespan(columnIndex); } else { item.Time_Stamp = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Transmittal_Index = reader.GetDecimal(columnIndex); } else { item.Transmittal_Index = null; } columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Visitor_Key_Index = reader.GetDecimal(columnIndex); } else { item.Visitor_Key_Index = null; } columnIndex++;
			// At this point columnIndex has grown by 38. A caller that starts at 5 ends at 43 and
			// can go on reading further columns from the same row.
			if (!reader.IsDBNull(columnIndex)) { item.Work_Act_Key_Index = reader.GetDecimal(columnIndex); } else { item.Work_Act_Key_Index = null; } columnIndex++;
			// Enrolls the record in the transaction that owns the reader's command, so each record
			// read through these overloads joins that transaction.
			reader.Command.Transaction.EnrollRecord(item);
		}
		/// <summary>
		/// Reads data from a SQL Reader returning a single item. Assumes that SQL column order and item 
		/// property order match.
		/// </summary>
		/// <param name="reader">Reader object to read from</param>
		/// <param name="item">data item object to read into</param>
		public static void Read(Reader reader, PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW item)
		{
			// Always starts at column 0, so the row must begin with _Id.
			int columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}
		/// <summary>
		/// Reads data from a SQL Reader. Assumes that SQL column order and item property order match.
		/// </summary>
		/// <param name="reader">Reader object to read from</param>
		/// <param name="result">PrimaryKeyContainer object to add the resulting data items to.</param>
		public static void Read(Reader reader, PrimaryKeyContainer result)
		{
			// Creates one record per row until the reader is exhausted; callers in this class
			// check HasRows before calling.
			while (reader.Read())
			{
				// Reset for each row, since every row restarts at column 0.
				int columnIndex = 0;
				// Sets Database from the reader's connection before any column is read.
				PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW item = new PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW() { Database = reader.Command.Transaction.Connection.Database };
				Read(reader, item, ref columnIndex);
				// Uses the implicit Guid-to-PrimaryKey conversion. A repeated _Id throws
				// ArgumentException and abandons the rest of the result.
				result.Add(item._Id, item);
			}
			// Clears the container flag raised by the Add calls above; items keep their own flags.
			result._Dirty = false;
		}
		/// <summary>
		/// Same per-row steps as the container overload, but appends in reader order, accepts
		/// repeated _Id values and has no dirty flag to reset.
		/// </summary>
		public static void Read(Reader reader, List<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> orderedResult)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW item = new PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW() { Database = reader.Command.Transaction.Connection.Database };
				Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}
		#endregion
		
		#region Column Cast
		/// <summary>Casts column values to the type defined in the data model columns.</summary>
		private static object[] CastColumn(IndexedSQLColumns column, object[] values)
		{
			// Converts every value according to the single column given, and values keep their
			// positions in the array.
			List<object> result = new List<object>(values.Length);
			foreach (object value in values) { switch(column)
			{
				// For strings, Convert.ToDecimal uses the current culture, so "12.5" parses
				// differently or fails under a culture that uses a comma as the decimal separator.
				// A null value becomes 0.
				case IndexedSQLColumns.Change_Request_Index: result.Add(Convert.ToDecimal(value)); break;
				case IndexedSQLColumns.Document_Index: result.Add(Convert.ToDecimal(value)); break;
				// _Id is passed through as given.
				default: result.Add(value); break;
			} }
			return result.ToArray();
		}
		/// <summary>Casts column values to the type defined in the data model columns.</summary>
		private static object[] CastColumn(SQLColumns column, object[] values)
		{
			List<object> result = new List<object>(values.Length);
			foreach (object value in values) { switch (column)
			{
				// Parses the value's text form and throws FormatException when it is not a Guid; a
				// null value throws NullReferenceException.
				case SQLColumns._Id: result.Add(Guid.Parse(value.ToString())); break;
				case SQLColumns.Change_Order_Index: result.Add(Convert.ToDecimal(value)); break;
				case SQLColumns.Change_Request_Detail_Index: result.Add(Convert.ToDecimal(value)); break;
				case SQLColumns.Change_Request_Index: result.Add(Convert.ToDecimal(value)); break;
				case SQLColumns.Commitment_CO_Detail_Index: result.Add(Convert.ToDecimal(value)); break;
				case SQLColumns.Commitment_CO_Index: result.Add(Convert.ToDecimal(value)); break;
				// Convert.ToString turns null into an empty string, so a null filter value is
				// compared against empty text.
				case SQLColumns.Contact_ID: result.Add(Convert.ToString(value)); break;
				case SQLColumns.Contact_name: result.Add(Convert.ToString(value)); break;
				case SQLColumns.Type: result.Add(Convert.ToString(value)); break;
				case SQLColumns.Contact_Usage: result.Add(Convert.ToString(value)); break;
				case SQLColumns.Correspondence_ID: result.Add(Convert.ToDecimal(value)); break;
				// Convert.ToDateTime maps null to DateTime.MinValue.
				case SQLColumns.Date_Stamp: result.Add(Convert.ToDateTime(value)); break;
				case SQLColumns.Display_Sequence: result.Add(Convert.ToInt64(value)); break;
				case SQLColumns.Document_Index: result.Add(Convert.ToDecimal(value)); break;
				// Convert.ToInt32 rounds a double to the nearest even integer at .5, so 3.5
				// becomes 4. It throws FormatException on the string "3.5".
				case SQLColumns.Document_Index_CAST: result.Add(Convert.ToInt32(value)); break;
				case SQLColumns.Document_Type: result.Add(Convert.ToString(value)); break;
				case SQLColumns.Drawing_Index: result.Add(Convert.ToDecimal(value)); break;
				case SQLColumns.Equipment_Key_Index: result.Add(Convert.ToDecimal(value)); break;
				case SQLColumns.Event_Key_Index: result.Add(Convert.ToDecimal(value)); break;
				case SQLColumns.Extra_Key_Index: result.Add(Convert.ToDecimal(value)); break;
				case SQLColumns.FR_Key_Index: result.Add(Convert.ToDecimal(value)); break;
				case SQLColumns.FR_SUB_Key_Index: result.Add(Convert.ToDecimal(value)); break;
				case SQLColumns.Job_Index: result.Add(Convert.ToDecimal(value)); break;
				case SQLColumns.Labor_Key_Index: result.Add(Convert.ToDecimal(value)); break;
				case SQLColumns.Material_Key_Index: result.Add(Convert.ToDecimal(value)); break;
				case SQLColumns.Meeting_Minutes_Attendee_Index: result.Add(Convert.ToDecimal(value)); break;
				case SQLColumns.Meeting_Minutes_Index: result.Add(Convert.ToDecimal(value)); break;
				case SQLColumns.Meeting_Minutes_Item_Index: result.Add(Convert.ToDecimal(value)); break;
				case SQLColumns.Operator_Stamp: result.Add(Convert.ToString(value)); break;
				case SQLColumns.RFI_Index: result.Add(Convert.ToDecimal(value)); break;
				case SQLColumns.Row_ID: result.Add(Convert.ToString(value)); break;
				case SQLColumns.Row_Version: result.Add(Convert.ToString(value)); break;
				case SQLColumns.Submittal_Index: result.Add(Convert.ToDecimal(value)); break;
				// A null value throws NullReferenceException before parsing.
				case SQLColumns.Time_Stamp: result.Add(TimeSpan.Parse(value.ToString())); break;
				case SQLColumns.Transmittal_Index: result.Add(Convert.ToDecimal(value)); break;
				case SQLColumns.Visitor_Key_Index: result.Add(Convert.ToDecimal(value)); break;
				case SQLColumns.Work_Act_Key_Index: result.Add(Convert.ToDecimal(value)); break;
				// Among the named columns only _RowVersion reaches this branch, so its values pass
				// through unconverted.
				default: result.Add(value); break;
				} }
			return result.ToArray();
		}
		#endregion
		
		#region Composite/Chained Operations
		#region Wrappers for Indexed Columns
		/// <summary>
		/// Specifies a LHS:RHS pair of database column identifier, and comparison value(s). The equivalent of a single a|OP|A WHERE clause.
		/// </summary>
		public class WhereTerm : Sage.SQL.WhereTerm
		{
			/// <summary>
			/// The name must be one of the three IndexedSQLColumns, or Enum.Parse throws
			/// ArgumentException. It is parsed twice: once for the column text and once to choose
			/// the CastColumn branch. Example: ("Document_Index", "=", "42") passes the decimal 42
			/// on.
			/// </summary>
			public WhereTerm(string column, string op, params object[] values)
				: base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW.CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{ }
			public WhereTerm(string column, ComparisonOperator op, params object[] values) 
				: base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW.CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{ }
			/// <summary>
			/// Skips parsing but still converts the values through CastColumn.
			/// </summary>
			public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
				: base(column.ToString(), op, PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW.CastColumn(column, values))
			{ }
			/// <summary>
			/// Passes the values unconverted; WhereTerms.Add uses this overload.
			/// </summary>
			public WhereTerm(Sage.SQL.Column column, ComparisonOperator op, params object[] values)
				: base(column, op, values)
			{ }
		}
		/// <summary>
		/// Creates a WHERE clause composed of predicates with a single dyadic operator (typically AND). 
		/// WHERE p1 AND p2 AND p3 ... AND pn;
		/// and can be nested.
		/// </summary>
		public class WhereTerms : List<WhereTerm>
		{
			/// <summary>
			/// Nested groups, each rendered in its own parentheses after the direct terms and
			/// joined with this list's operator.
			/// </summary>
			private List<WhereTerms> innerTerms = new List<WhereTerms>();
			/// <summary>
			/// And applies when the parameterless constructor is used.
			/// </summary>
			private DyadicOperator dyadic = DyadicOperator.And;
			
			public WhereTerms() : base() { }
			public WhereTerms(string dyadicOperator)
			{
				// Relies on the library's explicit string conversion for DyadicOperator.
				dyadic = (DyadicOperator)dyadicOperator;
			}
			public WhereTerms(DyadicOperator dyadicOperator)
			{
				dyadic = dyadicOperator;
			}
			
			/// <summary>
			/// Every Add overload funnels into the last IndexedSQLColumns overload, with
			/// caseSensitive defaulting to false. A column name outside IndexedSQLColumns throws
			/// ArgumentException.
			/// </summary>
			public void Add(string columnName, string op, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values); }
			public void Add(string columnName, ComparisonOperator op, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values); }
			public void Add(string columnName, string op, bool caseSensitive, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values); }
			public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values); }
			public void Add(IndexedSQLColumns column, string op, params object[] values) { Add(column, (ComparisonOperator)op, false, values); }
			public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values) { Add(column, op, false, values); }
			public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values) { Add(column, (ComparisonOperator)op, caseSensitive, values); }
			/// <summary>
			/// Builds the term from the shared Column object, so the values are not converted by
			/// CastColumn; CaseSensitive is set after construction.
			/// </summary>
			public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values) { WhereTerm term = new  PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW.WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values); term.CaseSensitive = caseSensitive; Add(term); }

			/// <summary>
			/// A group with no terms renders as "(())", so add only groups that hold something, as
			/// GridSearch does.
			/// </summary>
			public void Add(WhereTerms inner) { innerTerms.Add(inner); }

			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				// This local shadows the field of the same name; Add(innerTerms) then stores the
				// local group in the field.
				WhereTerms innerTerms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach (IndexedSQLColumns column in columns)
				{
					innerTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(innerTerms);
			}
			
			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				WhereTerms innerTerms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach (string column in columns)
				{
					// Goes through the string Add overload, so a non-indexed name throws before
					// the group is added.
					innerTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(innerTerms);
			}
			
			/// <summary>
			/// Searches all three indexed columns, _Id included, with Contains joined by OR.
			/// </summary>
			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				WhereTerms innerTerms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach (IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
				{
					innerTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(innerTerms);
			}
			
			public override string ToString()
			{
				// Empty when there are no terms and no groups, so callers can interpolate it
				// straight into SQL and get no WHERE at all.
				if(Count == 0 && innerTerms.Count == 0) { return string.Empty; }
				return $"WHERE (({CreateClause()}))";
			}
			public string CreateClause()
			{
				List<string> merge = new List<string>();
				foreach (WhereTerm term in this) { merge.Add(term.ToString()); }
				foreach (WhereTerms term in innerTerms) { merge.Add(term.CreateClause()); }
				// Example: terms a and b with operator D give ((a) D (b)) here, and ToString turns
				// that into WHERE ((((a) D (b)))).
				return $"({"(" + string.Join($") {dyadic} (", merge) + ")"})";
			}
			public void BindParameters(Command command)
			{
				// Binds direct terms first, then each group recursively, in the same order
				// CreateClause renders them.
				foreach (WhereTerm term in this) { term.BindParameters(command); }
				foreach (WhereTerms inner in innerTerms) { inner.BindParameters(command); }
			}
			public bool NeedsDateNow()
			{
				// Returns at the first term, at any depth, that needs the @Now declaration.
				foreach(WhereTerm term in this) { if(term.NeedsDateNowDeclaration()) return true; }
				foreach (WhereTerms inner in innerTerms) { if (inner.NeedsDateNow()) return true; }
				return false;
			}
		}
		/// <summary>
		/// Specifies a column and a sort direction.
		/// </summary>
		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			/// <summary>
			/// Parses against SQLColumns, so ordering accepts any of the 38 columns, not only the
			/// indexed ones. A numeric string such as "14" parses and renders as Document_Index.
			/// </summary>
			public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
			public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction) { }
			public OrderByTerm(string columnName, OrderByDirection direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
			public OrderByTerm(SQLColumns column, OrderByDirection direction) : base(column.ToString(), direction) { }
		}
		/// <summary>
		/// Defines a list of OrderByTerms which specify the meaning of a SQL ORDER BY clause.
		/// </summary>
		public class OrderByTerms : List<OrderByTerm>
		{
			/// <summary>
			/// Number of rows to skip; any value other than 0 turns paging on.
			/// </summary>
			public int Skip { get; set; }
			/// <summary>
			/// Only the constructors in this class set Take, so a list built with the parameterless
			/// constructor keeps Int32.MaxValue.
			/// </summary>
			public int Take { get; protected set; }
			/// <summary>
			/// Output slot written by the WithCriteriaOrderBy queries: the COUNT_BIG value when
			/// paging, otherwise the number of rows read.
			/// </summary>
			public long TotalRowCount { get; set; }
			public OrderByTerms()
			{
				Skip = 0;
				Take = int.MaxValue;
				TotalRowCount = 0;
			}
			/// <summary>
			/// TotalRowCount stays at its default 0 until a query sets it.
			/// </summary>
			public OrderByTerms(int skip, int take) 
			{
				Skip = skip;
				Take = take;
			}
			/// <summary>
			/// A bare column name sorts ascending.
			/// </summary>
			public void Add(string columnName) { this.Add(new OrderByTerm(columnName, OrderByDirection.Ascending)); }
			public void Add(string columnName, string direction) { this.Add(new OrderByTerm(columnName, direction)); }
			/// <summary>
			/// The direction text defaults to "ASC".
			/// </summary>
			public void Add(SQLColumns column, string direction = "ASC") { this.Add(new OrderByTerm(column, direction)); }
			public void Add(string columnName, OrderByDirection direction) { this.Add(new OrderByTerm(columnName, direction)); }
			public void Add(SQLColumns column, OrderByDirection direction) { this.Add(new OrderByTerm(column, direction)); }
			public override string ToString()
			{
				// With no terms nothing is rendered, not even OFFSET, because SQL Server accepts
				// OFFSET only after ORDER BY.
				if (Count == 0) { return string.Empty; }
				string result = $"ORDER BY {string.Join<OrderByTerm>(", ", this.ToArray())}";
				// Example: two terms with Skip 20 and Take 10 give ORDER BY t1, t2 OFFSET 20 ROWS
				// FETCH NEXT 10 ROWS ONLY. With Skip 0 and Take Int32.MaxValue the suffix is left
				// off.
				if(Skip != 0 || Take != int.MaxValue) { result += $" OFFSET {Skip} ROWS FETCH NEXT {Take} ROWS ONLY"; }
				return result;
			}
		}
		#endregion
		#region Result List
		/// <summary>
		/// Provides a list and total count interface for the GridView
		/// </summary>
		[DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			/// <summary>
			/// The readonly field fixes the reference after construction, but anyone holding the
			/// list can still change its contents.
			/// </summary>
			public readonly List<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> list = new List<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW>();
			
			public EnhancedList() { }
			public EnhancedList(int capacity) { list.Capacity = capacity; }
			/// <summary>
			/// Stores the caller's list itself, not a copy, so later changes through either
			/// reference are visible to both.
			/// </summary>
			public EnhancedList(List<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> other) { list = other; }
			
			public void Add(PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW item) { list.Add(item); }
			public void AddRange(IEnumerable<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> items) { list.AddRange(items); }
			/// <summary>
			/// Without a comparer, BinarySearch and Sort use the default comparer and throw
			/// InvalidOperationException if the record type has no default comparison.
			/// </summary>
			public int BinarySearch(PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW item) { return list.BinarySearch(item); }
			public int BinarySearch(PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW item, IComparer<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> comparer) { return list.BinarySearch(item, comparer); }
			public int BinarySearch(Int32 index, Int32 count, PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW item, IComparer<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> comparer) { return list.BinarySearch(index, count, item, comparer); }
			public int Capacity { get { return list.Capacity; } set { list.Capacity = value; } }
			public void Clear() { list.Clear(); }
			public bool Contains(PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW item) { return list.Contains(item); }
			public void CopyTo(PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW[] array) { list.CopyTo(array); }
			public void CopyTo(PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW[] array, Int32 arrayIndex) { list.CopyTo(array, arrayIndex); }
			public void CopyTo(Int32 index, PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW[] array, Int32 arrayIndex, Int32 count) { list.CopyTo(index, array, arrayIndex, count); }
			public int Count { get { return list.Count; } }
			public bool Exists(Predicate<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> match) { return list.Exists(match); }
			public PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW Find(Predicate<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> match) { return list.Find(match); }
			public List<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> FindAll(Predicate<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> match) { return list.FindAll(match); }
			public int FindIndex(Predicate<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> match) { return list.FindIndex(match); }
			public int FindIndex(Int32 startIndex, Predicate<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> match) { return list.FindIndex(startIndex, match); }
			public int FindIndex(Int32 startIndex, Int32 count, Predicate<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> match) { return list.FindIndex(startIndex, count, match); }
			public PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW FindLast(Predicate<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> match) { return list.FindLast(match); }
			public int FindLastIndex(Predicate<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> match) { return list.FindLastIndex(match); }
			public int FindLastIndex(Int32 startIndex, Predicate<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> match) { return list.FindLastIndex(startIndex, match); }
			public int FindLastIndex(Int32 startIndex, Int32 count, Predicate<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> match) { return list.FindLastIndex(startIndex, count, match); }
			public void ForEach(Action<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> action) { list.ForEach(action); }
			/// <summary>
			/// Returns the list's struct enumerator, which lets foreach run directly over an
			/// EnhancedList.
			/// </summary>
			public List<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW>.Enumerator GetEnumerator() { return list.GetEnumerator(); }
			public List<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> GetRange(int index, int count) { return list.GetRange(index, count); }
			public int IndexOf(PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW item) { return list.IndexOf(item); }
			public int IndexOf(PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW item, Int32 index) { return list.IndexOf(item, index); }
			public int IndexOf(PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW item, Int32 index, Int32 count) { return list.IndexOf(item, index, count); }
			public void Insert(int index, PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW item) { list.Insert(index, item); }
			public void InsertRange(Int32 index, IEnumerable<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> collection) { list.InsertRange(index, collection); }
			public int LastIndexOf(PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW item) { return list.LastIndexOf(item); }
			public int LastIndexOf(PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW item, Int32 index) { return list.LastIndexOf(item, index); }
			public int LastIndexOf(PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW item, Int32 index, Int32 count) { return list.LastIndexOf(item, index, count); }
			public bool Remove(PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW item) { return list.Remove(item); }
			public int RemoveAll(Predicate<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> match) { return list.RemoveAll(match); }
			public void RemoveAt(int index) { list.RemoveAt(index); }
			public void RemoveRange(Int32 index, Int32 count) { list.RemoveRange(index, count); }
			public void Reverse() { list.Reverse(); }
			public void Reverse(Int32 index, Int32 count) { list.Reverse(index, count); }
			public void Sort() { list.Sort(); }
			public void Sort(Comparison<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> comparison) { list.Sort(comparison); }
			public void Sort(IComparer<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> comparer) { list.Sort(comparer); }
			public void Sort(Int32 index, Int32 count, IComparer<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> comparer) { list.Sort(index, count, comparer); }
			public PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW[] ToArray() { return list.ToArray(); }
			public void TrimExcess() { list.TrimExcess(); }
			public bool TrueForAll(Predicate<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> match) { return list.TrueForAll(match); }
			/// <summary>
			/// Hands back the inner list itself, so the converted value shares state with this
			/// object.
			/// </summary>
			public static implicit operator List<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW>(EnhancedList eList) { return eList.list; }
			/// <summary>
			/// Total matches across all pages, set separately from Count, which holds only the rows
			/// of this page.
			/// </summary>
			public long TotalRowCount { get; set; }
		}
		#endregion
		#region SubTable
		/// <summary>
		/// A named table handle; the implicit conversion lets a plain string stand wherever a
		/// SubTable is expected.
		/// </summary>
		public class SubTable : Sage.SQL.Table
		{
			public SubTable(string name) : base(name) { }
			public static implicit operator PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW.SubTable(string subTableName) { return new SubTable(subTableName); }
		}
		#endregion
		#endregion
	}
}
