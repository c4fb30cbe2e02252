/*
 * Describes a read-only record type through a static column-name list, a key that wraps a Guid,
 * and two collections that hold records. Keys convert implicitly from a Guid or a record and back
 * to a Guid, so callers can index the keyed container with whichever they hold. The keyed
 * container sets its own dirty flag on each Add, Remove and Clear, and it moves removed records
 * into a side list so they stay reachable after leaving the dictionary. Its dirty state combines
 * that flag with each record's own flag. Looking up column metadata by name goes through enum
 * parsing, so a name must match a member of that enum.
 */
using System;
using System.CodeDom.Compiler;

namespace Sage.ALLAREL.dbo
{	
	// Built off of the Thoth template file: Objects.cs.t4
	
	/// <summary>
	///  Object GLM_MASTER__FISCAL_CONTROLS_VIEW for Table GSDATA_Master
	/// </summary>
	/// <remarks>
	/// This class is a read only view based on a system of joining and views rather than an existing
	/// or editable table that exists on the system.
	/// </remarks>
	public partial class GLM_MASTER__FISCAL_CONTROLS_VIEW : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
	{


		public GLM_MASTER__FISCAL_CONTROLS_VIEW(){}

        // Meta tables.SUDs have a permission based off of the class namespace and name
        private static readonly string[] metaDataTaskPermissions = { "Sage.SUDA.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW¦UnitTest", "MP > Mobile Projects" };

#region metaDataProperies
		
		/// <summary>
		/// A fixed, ordered list of the view's column names, starting with the identity and
		/// row-version columns and followed by the data columns. The auto-property initializer
		/// builds the array once, when the type is initialized, and every read returns that same
		/// array instance.
		/// </summary>
		public static string[] SQLColumnNames { get; } = {
			"_Id"
			,"_RowVersion"
			,"Fiscal_Entity"
			,"Offsetting_Entries_Active"
			,"Offsetting_Entries_Base"
			,"Ret_Earn_Account"
			,"Suspense_Account"
			,"Force_Zero_Proof"
			,"Account_Entry"
			,"Automatic_Close"
			,"Store_Historical_Activity"
			,"Delete_Allocation_File"
			,"Delete_Summarize_File"
			,"Change_entry_not_from_GL"
			,"Use_Control_Acct_Types"
			,"Allow_entry_closed_period"
			,"Summarize_By"
			,"Budget_Default_Columns"
			,"Last_Batch"
			,"Period_Ending_Date"
			,"Period_Code"
			,"Fiscal_Ending_Date"
			,"AP_Bank"
			,"Approval"
			,"Federal_ID"
			,"Foreign_Entity"
			,"ABN"
			,"Balance_Sheet_Level"
			,"Property_Control"
			,"Using_Partners"
			,"Using_13_Periods"
			,"Fiscal_Yr_Begin_2_Yrs_Ago"
			,"Period_End_1__2_Yrs_Ago"
			,"Period_End_2__2_Yrs_Ago"
			,"Period_End_3__2_Yrs_Ago"
			,"Period_End_4__2_Yrs_Ago"
			,"Period_End_5__2_Yrs_Ago"
			,"Period_End_6__2_Yrs_Ago"
			,"Period_End_7__2_Yrs_Ago"
			,"Period_End_8__2_Yrs_Ago"
			,"Period_End_9__2_Yrs_Ago"
			,"Period_End_10__2_Yrs_Ago"
			,"Period_End_11__2_Yrs_Ago"
			,"Period_End_12__2_Yrs_Ago"
			,"Period_End_13__2_Yrs_Ago"
			,"Period_End_1__1_Yr_Ago"
			,"Period_End_2__1_Yr_Ago"
			,"Period_End_3__1_Yr_Ago"
			,"Period_End_4__1_Yr_Ago"
			,"Period_End_5__1_Yr_Ago"
			,"Period_End_6__1_Yr_Ago"
			,"Period_End_7__1_Yr_Ago"
			,"Period_End_8__1_Yr_Ago"
			,"Period_End_9__1_Yr_Ago"
			,"Period_End_10__1_Yr_Ago"
			,"Period_End_11__1_Yr_Ago"
			,"Period_End_12__1_Yr_Ago"
			,"Period_End_13__1_Yr_Ago"
			,"Period_End_1__Current"
			,"Period_End_2__Current"
			,"Period_End_3__Current"
			,"Period_End_4__Current"
			,"Period_End_5__Current"
			,"Period_End_6__Current"
			,"Period_End_7__Current"
			,"Period_End_8__Current"
			,"Period_End_9__Current"
			,"Period_End_10__Current"
			,"Period_End_11__Current"
			,"Period_End_12__Current"
			,"Period_End_13__Current"
			,"Period_End_1__Future"
			,"Period_End_2__Future"
			,"Period_End_3__Future"
			,"Period_End_4__Future"
			,"Period_End_5__Future"
			,"Period_End_6__Future"
			,"Period_End_7__Future"
			,"Period_End_8__Future"
			,"Period_End_9__Future"
			,"Period_End_10__Future"
			,"Period_End_11__Future"
			,"Period_End_12__Future"
			,"Period_End_13__Future"
			,"Period_1_Closed"
			,"Period_2_Closed"
			,"Period_3_Closed"
			,"Period_4_Closed"
			,"Period_5_Closed"
			,"Period_6_Closed"
			,"Period_7_Closed"
			,"Period_8_Closed"
			,"Period_9_Closed"
			,"Period_10_Closed"
			,"Period_11_Closed"
			,"Period_12_Closed"
			,"Period_13_Closed"
			,"Period_14_Closed"
			,"Period_15_Closed"
			,"Period_16_Closed"
			,"Period_17_Closed"
			,"Period_18_Closed"
			,"Period_19_Closed"
			,"Period_20_Closed"
			,"Period_21_Closed"
			,"Period_22_Closed"
			,"Period_23_Closed"
			,"Period_24_Closed"
			,"Period_25_Closed"
			,"Period_26_Closed"
			,"Partner_1"
			,"Partner_1_Percent"
			,"Partner_1_Ret_Earn"
			,"Partner_2"
			,"Partner_2_Percent"
			,"Partner_2_Ret_Earn"
			,"Partner_3"
			,"Partner_3_Percent"
			,"Partner_3_Ret_Earn"
			,"Partner_4"
			,"Partner_4_Percent"
			,"Partner_4_Ret_Earn"
			,"Partner_5"
			,"Partner_5_Percent"
			,"Partner_5_Ret_Earn"
			,"Partner_6"
			,"Partner_6_Percent"
			,"Partner_6_Ret_Earn"
			,"Partner_7"
			,"Partner_7_Percent"
			,"Partner_7_Ret_Earn"
			,"Partner_8"
			,"Partner_8_Percent"
			,"Partner_8_Ret_Earn"
			,"Partner_9"
			,"Partner_9_Percent"
			,"Partner_9_Ret_Earn"
			,"Partner_10"
			,"Partner_10_Percent"
			,"Partner_10_Ret_Earn"
			,"Partner_11"
			,"Partner_11_Percent"
			,"Partner_11_Ret_Earn"
			,"Partner_12"
			,"Partner_12_Percent"
			,"Partner_12_Ret_Earn"
			,"Partner_13"
			,"Partner_13_Percent"
			,"Partner_13_Ret_Earn"
			,"Partner_14"
			,"Partner_14_Percent"
			,"Partner_14_Ret_Earn"
			,"Partner_15"
			,"Partner_15_Percent"
			,"Partner_15_Ret_Earn"
			,"Partner_16"
			,"Partner_16_Percent"
			,"Partner_16_Ret_Earn"
			,"Partner_17"
			,"Partner_17_Percent"
			,"Partner_17_Ret_Earn"
			,"Partner_18"
			,"Partner_18_Percent"
			,"Partner_18_Ret_Earn"
			,"Partner_19"
			,"Partner_19_Percent"
			,"Partner_19_Ret_Earn"
			,"Partner_20"
			,"Partner_20_Percent"
			,"Partner_20_Ret_Earn"
			,"Partner_21"
			,"Partner_21_Percent"
			,"Partner_21_Ret_Earn"
			,"Partner_22"
			,"Partner_22_Percent"
			,"Partner_22_Ret_Earn"
			,"Partner_23"
			,"Partner_23_Percent"
			,"Partner_23_Ret_Earn"
			,"Partner_24"
			,"Partner_24_Percent"
			,"Partner_24_Ret_Earn"
			,"Partner_25"
			,"Partner_25_Percent"
			,"Partner_25_Ret_Earn"
			,"Partner_26"
			,"Partner_26_Percent"
			,"Partner_26_Ret_Earn"
			,"Partner_27"
			,"Partner_27_Percent"
			,"Partner_27_Ret_Earn"
			,"Partner_28"
			,"Partner_28_Percent"
			,"Partner_28_Ret_Earn"
			,"Partner_29"
			,"Partner_29_Percent"
			,"Partner_29_Ret_Earn"
			,"Partner_30"
			,"Partner_30_Percent"
			,"Partner_30_Ret_Earn"
			,"Partner_31"
			,"Partner_31_Percent"
			,"Partner_31_Ret_Earn"
			,"Partner_32"
			,"Partner_32_Percent"
			,"Partner_32_Ret_Earn"
			,"Partner_33"
			,"Partner_33_Percent"
			,"Partner_33_Ret_Earn"
			,"Partner_34"
			,"Partner_34_Percent"
			,"Partner_34_Ret_Earn"
			,"Partner_35"
			,"Partner_35_Percent"
			,"Partner_35_Ret_Earn"
			,"Partner_36"
			,"Partner_36_Percent"
			,"Partner_36_Ret_Earn"
			,"Partner_37"
			,"Partner_37_Percent"
			,"Partner_37_Ret_Earn"
			,"Partner_38"
			,"Partner_38_Percent"
			,"Partner_38_Ret_Earn"
			,"Partner_39"
			,"Partner_39_Percent"
			,"Partner_39_Ret_Earn"
			,"Partner_40"
			,"Partner_40_Percent"
			,"Partner_40_Ret_Earn"
			,"Partner_41"
			,"Partner_41_Percent"
			,"Partner_41_Ret_Earn"
			,"Partner_42"
			,"Partner_42_Percent"
			,"Partner_42_Ret_Earn"
			,"Partner_43"
			,"Partner_43_Percent"
			,"Partner_43_Ret_Earn"
			,"Partner_44"
			,"Partner_44_Percent"
			,"Partner_44_Ret_Earn"
			,"Partner_45"
			,"Partner_45_Percent"
			,"Partner_45_Ret_Earn"
			,"Partner_46"
			,"Partner_46_Percent"
			,"Partner_46_Ret_Earn"
			,"Partner_47"
			,"Partner_47_Percent"
			,"Partner_47_Ret_Earn"
			,"Partner_48"
			,"Partner_48_Percent"
			,"Partner_48_Ret_Earn"
			,"Partner_49"
			,"Partner_49_Percent"
			,"Partner_49_Ret_Earn"
			,"Partner_50"
			,"Partner_50_Percent"
			,"Partner_50_Ret_Earn"
			,"Partner_51"
			,"Partner_51_Percent"
			,"Partner_51_Ret_Earn"
			,"Partner_52"
			,"Partner_52_Percent"
			,"Partner_52_Ret_Earn"
			,"Partner_53"
			,"Partner_53_Percent"
			,"Partner_53_Ret_Earn"
			,"Partner_54"
			,"Partner_54_Percent"
			,"Partner_54_Ret_Earn"
			,"Partner_55"
			,"Partner_55_Percent"
			,"Partner_55_Ret_Earn"
			,"Partner_56"
			,"Partner_56_Percent"
			,"Partner_56_Ret_Earn"
			,"Partner_57"
			,"Partner_57_Percent"
			,"Partner_57_Ret_Earn"
			,"Partner_58"
			,"Partner_58_Percent"
			,"Partner_58_Ret_Earn"
			,"Partner_59"
			,"Partner_59_Percent"
			,"Partner_59_Ret_Earn"
			,"Partner_60"
			,"Partner_60_Percent"
			,"Partner_60_Ret_Earn"
			,"Partner_61"
			,"Partner_61_Percent"
			,"Partner_61_Ret_Earn"
			,"Partner_62"
			,"Partner_62_Percent"
			,"Partner_62_Ret_Earn"
			,"Partner_63"
			,"Partner_63_Percent"
			,"Partner_63_Ret_Earn"
			,"Partner_64"
			,"Partner_64_Percent"
			,"Partner_64_Ret_Earn"
			,"Partner_65"
			,"Partner_65_Percent"
			,"Partner_65_Ret_Earn"
			,"Partner_66"
			,"Partner_66_Percent"
			,"Partner_66_Ret_Earn"
			,"Partner_67"
			,"Partner_67_Percent"
			,"Partner_67_Ret_Earn"
			,"Partner_68"
			,"Partner_68_Percent"
			,"Partner_68_Ret_Earn"
			,"Partner_69"
			,"Partner_69_Percent"
			,"Partner_69_Ret_Earn"
			,"Partner_70"
			,"Partner_70_Percent"
			,"Partner_70_Ret_Earn"
			,"Partner_71"
			,"Partner_71_Percent"
			,"Partner_71_Ret_Earn"
			,"Partner_72"
			,"Partner_72_Percent"
			,"Partner_72_Ret_Earn"
			,"Partner_73"
			,"Partner_73_Percent"
			,"Partner_73_Ret_Earn"
			,"Partner_74"
			,"Partner_74_Percent"
			,"Partner_74_Ret_Earn"
			,"Partner_75"
			,"Partner_75_Percent"
			,"Partner_75_Ret_Earn"
			,"Partner_76"
			,"Partner_76_Percent"
			,"Partner_76_Ret_Earn"
			,"Partner_77"
			,"Partner_77_Percent"
			,"Partner_77_Ret_Earn"
			,"Partner_78"
			,"Partner_78_Percent"
			,"Partner_78_Ret_Earn"
			,"Partner_79"
			,"Partner_79_Percent"
			,"Partner_79_Ret_Earn"
			,"Partner_80"
			,"Partner_80_Percent"
			,"Partner_80_Ret_Earn"
			,"Partner_81"
			,"Partner_81_Percent"
			,"Partner_81_Ret_Earn"
			,"Partner_82"
			,"Partner_82_Percent"
			,"Partner_82_Ret_Earn"
			,"Partner_83"
			,"Partner_83_Percent"
			,"Partner_83_Ret_Earn"
			,"Partner_84"
			,"Partner_84_Percent"
			,"Partner_84_Ret_Earn"
			,"Partner_85"
			,"Partner_85_Percent"
			,"Partner_85_Ret_Earn"
			,"Partner_86"
			,"Partner_86_Percent"
			,"Partner_86_Ret_Earn"
			,"Partner_87"
			,"Partner_87_Percent"
			,"Partner_87_Ret_Earn"
			,"Partner_88"
			,"Partner_88_Percent"
			,"Partner_88_Ret_Earn"
			,"Partner_89"
			,"Partner_89_Percent"
			,"Partner_89_Ret_Earn"
			,"Partner_90"
			,"Partner_90_Percent"
			,"Partner_90_Ret_Earn"
			,"Partner_91"
			,"Partner_91_Percent"
			,"Partner_91_Ret_Earn"
			,"Partner_92"
			,"Partner_92_Percent"
			,"Partner_92_Ret_Earn"
			,"Partner_93"
			,"Partner_93_Percent"
			,"Partner_93_Ret_Earn"
			,"Partner_94"
			,"Partner_94_Percent"
			,"Partner_94_Ret_Earn"
			,"Partner_95"
			,"Partner_95_Percent"
			,"Partner_95_Ret_Earn"
			,"Partner_96"
			,"Partner_96_Percent"
			,"Partner_96_Ret_Earn"
			,"Partner_97"
			,"Partner_97_Percent"
			,"Partner_97_Ret_Earn"
			,"Partner_98"
			,"Partner_98_Percent"
			,"Partner_98_Ret_Earn"
			,"Partner_99"
			,"Partner_99_Percent"
			,"Partner_99_Ret_Earn"
			,"Partner_100"
			,"Partner_100_Percent"
			,"Partner_100_Ret_Earn"
			,"DP_Process_Status"
			,"GL_RS_Enabled"
		
		};


		
		/// <summary>
		/// Identifies a record by its Guid. All three constructors pass their argument to the base
		/// key, and the conversions below let a Guid or a record stand wherever a key is expected.
		/// </summary>
		public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey {
			public PrimaryKey(PrimaryKey other) : base (other) {}
			public PrimaryKey(GLM_MASTER__FISCAL_CONTROLS_VIEW item) : base (item) { }
			public PrimaryKey(System.Guid id) : base (id){}
			/// <summary>
			/// Lets a bare Guid be used as a dictionary key, for example container[someGuid], by
			/// building a new key around it.
			/// </summary>
			public static implicit operator PrimaryKey(System.Guid id) {
				return new PrimaryKey(id);
			}
			/// <summary>
			/// Reads back the wrapped Guid. A null key reference makes this conversion throw
			/// NullReferenceException instead of producing an empty Guid.
			/// </summary>
			public static implicit operator System.Guid(PrimaryKey key) {
				return key.Id;
			}
			/// <summary>
			/// Builds the key from the record's _Id property, not through the record constructor
			/// above. A null record throws NullReferenceException here.
			/// </summary>
			public static implicit operator PrimaryKey(GLM_MASTER__FISCAL_CONTROLS_VIEW item) {
				return new PrimaryKey(item._Id);
			}
		}
			
		/// <summary>
		/// Holds records keyed by their primary key in sorted order. SortedDictionary compares keys
		/// with the default comparer, so both the ordering and the check for duplicate keys depend
		/// on how the base key type compares.
		/// </summary>
		public class PrimaryKeyContainer : System.Collections.Generic.SortedDictionary<PrimaryKey, GLM_MASTER__FISCAL_CONTROLS_VIEW> {
			/// <summary>
			/// The container-level change flag. It is set by structural changes (add, remove,
			/// clear), not by edits to a record's fields; the _Dirty property combines the two.
			/// </summary>
			bool _dirty = false;
			/// <summary>
			/// Collects records taken out through Remove or Clear, so they can still be reached
			/// after they leave the dictionary. Inside this class it is only appended to, and the
			/// same record can appear more than once if it is re-added and removed again.
			/// </summary>
			System.Collections.Generic.List<GLM_MASTER__FISCAL_CONTROLS_VIEW> _deleted = new System.Collections.Generic.List<GLM_MASTER__FISCAL_CONTROLS_VIEW>();
			public PrimaryKeyContainer() : base() {}
			/// <summary>
			/// Returns a new list of the values in key order. Adding or removing items later does
			/// not change a list that was already returned.
			/// </summary>
			public System.Collections.Generic.List<GLM_MASTER__FISCAL_CONTROLS_VIEW> ToList() { return System.Linq.Enumerable.ToList(Values); }
			public int? TotalCount { get; set; }
			/// <summary>
			/// Reports true if any held record is dirty, and otherwise returns the container's own
			/// flag. Setting it to false resets only the container flag: if one record still has
			/// _Dirty true, the getter keeps returning true.
			/// </summary>
			public bool _Dirty { 
				get { 
					foreach (var record in Values)
						if (record._Dirty) return  true;
					return _dirty;
				} 
				set { _dirty = value; } 
			}
			/// <summary>
			/// Enrolls every record still in the dictionary into the given transaction, in key
			/// order. Records in the deleted list are not enrolled by this method.
			/// </summary>
			public void EnrollInTransaction(Sage.SQL.Transaction transaction) { 
				foreach (var x in Values)
					transaction.EnrollRecord(x);
			}
			/// <summary>
			/// Hides the base Add so that adding marks the container dirty. Calls made through a
			/// SortedDictionary or IDictionary reference reach the base method and skip the flag. A
			/// duplicate key makes base.Add throw ArgumentException before the flag is set.
			/// </summary>
			new public void Add(PrimaryKey key, GLM_MASTER__FISCAL_CONTROLS_VIEW item) {
				base.Add(key, item);
				_dirty = true;
			}
			public void Add(GLM_MASTER__FISCAL_CONTROLS_VIEW item) { 
				// Derives the key from the record itself, so the caller does not need its Guid.
				// This routes through the Add above, which carries the same duplicate-key rule.
				Add(new PrimaryKey(item), item); 
				_dirty = true;
			}
			new public void Clear() {
				// The values are copied into the deleted list before base.Clear runs, because
				// after the clear they would be gone. An already empty container still becomes
				// dirty.
				_deleted.AddRange(Values);
				_dirty = true;
				base.Clear();
			}
			new public bool Remove(PrimaryKey key) {
				// An absent key returns false and nothing is marked deleted or dirty. A present
				// key is copied into the deleted list first, then taken out of the dictionary, so
				// the caller can still reach it for persistence.
				if (!ContainsKey(key)) return false;
				_deleted.Add(this[key]);
				_dirty = true;
				// The key was checked above, so this returns true in practice.
				return base.Remove(key);
			}
		}
        
        /// <summary>
        /// Wraps a List of records instead of deriving from it, and adds TotalRowCount, a number
        /// the caller sets separately from Count. The debugger shows both numbers side by side.
        /// </summary>
        [System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList {
            /// <summary>
            /// The public backing list. Because it is readonly, only the constructors can replace
            /// it, but callers can still change its contents directly.
            /// </summary>
            public readonly System.Collections.Generic.List<GLM_MASTER__FISCAL_CONTROLS_VIEW> list = new System.Collections.Generic.List<GLM_MASTER__FISCAL_CONTROLS_VIEW>();
            public EnhancedList() { }
            /// <summary>
            /// Sets the initial capacity only. A negative value makes List throw
            /// ArgumentOutOfRangeException.
            /// </summary>
            public EnhancedList(int capacity) { list.Capacity = capacity; }
            /// <summary>
            /// Adopts the caller's list as-is without copying it, so later changes through either
            /// reference show up in both. The argument must not be null, or every member that uses
            /// list will throw.
            /// </summary>
            public EnhancedList(System.Collections.Generic.List<GLM_MASTER__FISCAL_CONTROLS_VIEW> other) { list = other; }
            
            public void Add(GLM_MASTER__FISCAL_CONTROLS_VIEW item) { list.Add(item); }
            public void AddRange(System.Collections.Generic.IEnumerable<GLM_MASTER__FISCAL_CONTROLS_VIEW> items) { list.AddRange(items); }
            /// <summary>
            /// Needs the list to be already sorted by the same ordering. It uses the default
            /// comparer, which throws InvalidOperationException if the record type does not
            /// implement IComparable. For a missing item it returns the bitwise complement of the
            /// insertion point: insertion at index 2 gives -3.
            /// </summary>
            public int BinarySearch(GLM_MASTER__FISCAL_CONTROLS_VIEW item) { return list.BinarySearch(item); }
            public int BinarySearch(GLM_MASTER__FISCAL_CONTROLS_VIEW item, System.Collections.Generic.IComparer<GLM_MASTER__FISCAL_CONTROLS_VIEW> comparer) { return list.BinarySearch(item, comparer); }
            public int BinarySearch(int index, int count, GLM_MASTER__FISCAL_CONTROLS_VIEW item, System.Collections.Generic.IComparer<GLM_MASTER__FISCAL_CONTROLS_VIEW> comparer) { return list.BinarySearch(index, count, item, comparer); }
            public int Capacity { get { return list.Capacity; } set { list.Capacity = value; } }
            public void Clear() { list.Clear(); }
            public bool Contains(GLM_MASTER__FISCAL_CONTROLS_VIEW item) { return list.Contains(item); }
            public void CopyTo(GLM_MASTER__FISCAL_CONTROLS_VIEW[] array) { list.CopyTo(array); }
            public void CopyTo(GLM_MASTER__FISCAL_CONTROLS_VIEW[] array, int arrayIndex) { list.CopyTo(array, arrayIndex); }
            public void CopyTo(int index, GLM_MASTER__FISCAL_CONTROLS_VIEW[] array, int arrayIndex, int count) { list.CopyTo(index, array, arrayIndex, count); }
            public int Count { get { return list.Count; } }
            public bool Exists(System.Predicate<GLM_MASTER__FISCAL_CONTROLS_VIEW> match) { return list.Exists(match); }
            public GLM_MASTER__FISCAL_CONTROLS_VIEW Find(System.Predicate<GLM_MASTER__FISCAL_CONTROLS_VIEW> match) { return list.Find(match); }
            public System.Collections.Generic.List<GLM_MASTER__FISCAL_CONTROLS_VIEW> FindAll(System.Predicate<GLM_MASTER__FISCAL_CONTROLS_VIEW> match) { return list.FindAll(match); }
            public int FindIndex(System.Predicate<GLM_MASTER__FISCAL_CONTROLS_VIEW> match) { return list.FindIndex(match); }
            public int FindIndex(int startIndex, System.Predicate<GLM_MASTER__FISCAL_CONTROLS_VIEW> match) { return list.FindIndex(startIndex, match); }
            public int FindIndex(int startIndex, int count, System.Predicate<GLM_MASTER__FISCAL_CONTROLS_VIEW> match) { return list.FindIndex(startIndex, count, match); }
            public GLM_MASTER__FISCAL_CONTROLS_VIEW FindLast(System.Predicate<GLM_MASTER__FISCAL_CONTROLS_VIEW> match) { return list.FindLast(match); }
            public int FindLastIndex(System.Predicate<GLM_MASTER__FISCAL_CONTROLS_VIEW> match) { return list.FindLastIndex(match); }
            public int FindLastIndex(int startIndex, System.Predicate<GLM_MASTER__FISCAL_CONTROLS_VIEW> match) { return list.FindLastIndex(startIndex, match); }
            public int FindLastIndex(int startIndex, int count, System.Predicate<GLM_MASTER__FISCAL_CONTROLS_VIEW> match) { return list.FindLastIndex(startIndex, count, match); }
            public void ForEach(System.Action<GLM_MASTER__FISCAL_CONTROLS_VIEW> action) { list.ForEach(action); }
            /// <summary>
            /// Returns the List's struct enumerator, which lets foreach work on this type even
            /// though it implements no collection interface. Changing the list during that loop
            /// makes the next step throw InvalidOperationException.
            /// </summary>
            public System.Collections.Generic.List<GLM_MASTER__FISCAL_CONTROLS_VIEW>.Enumerator GetEnumerator() { return list.GetEnumerator(); }
            public System.Collections.Generic.List<GLM_MASTER__FISCAL_CONTROLS_VIEW> GetRange(int index, int count) { return list.GetRange(index, count); }
            public int IndexOf(GLM_MASTER__FISCAL_CONTROLS_VIEW item) { return list.IndexOf(item); }
            public int IndexOf(GLM_MASTER__FISCAL_CONTROLS_VIEW item, int index) { return list.IndexOf(item, index); }
            public int IndexOf(GLM_MASTER__FISCAL_CONTROLS_VIEW item, int index, int count) { return list.IndexOf(item, index, count); }
            public void Insert(int index, GLM_MASTER__FISCAL_CONTROLS_VIEW item) { list.Insert(index, item); }
            public void InsertRange(int index, System.Collections.Generic.IEnumerable<GLM_MASTER__FISCAL_CONTROLS_VIEW> collection) { list.InsertRange(index, collection); }
            public int LastIndexOf(GLM_MASTER__FISCAL_CONTROLS_VIEW item) { return list.LastIndexOf(item); }
            public int LastIndexOf(GLM_MASTER__FISCAL_CONTROLS_VIEW item, int index) { return list.LastIndexOf(item, index); }
            public int LastIndexOf(GLM_MASTER__FISCAL_CONTROLS_VIEW item, int index, int count) { return list.LastIndexOf(item, index, count); }
            public bool Remove(GLM_MASTER__FISCAL_CONTROLS_VIEW item) { return list.Remove(item); }
            public int RemoveAll(System.Predicate<GLM_MASTER__FISCAL_CONTROLS_VIEW> match) { return list.RemoveAll(match); }
            public void RemoveAt(int index) { list.RemoveAt(index); }
            public void RemoveRange(int index, int count) { list.RemoveRange(index, count); }
            public void Reverse() { list.Reverse(); }
            public void Reverse(int index, int count) { list.Reverse(index, count); }
            /// <summary>
            /// Uses the default comparer, so it has the same IComparable requirement as the
            /// parameterless BinarySearch. The overloads below avoid that requirement by taking a
            /// comparison or a comparer.
            /// </summary>
            public void Sort() { list.Sort(); }
            public void Sort(System.Comparison<GLM_MASTER__FISCAL_CONTROLS_VIEW> comparison) { list.Sort(comparison); }
            public void Sort(System.Collections.Generic.IComparer<GLM_MASTER__FISCAL_CONTROLS_VIEW> comparer) { list.Sort(comparer); }
            public void Sort(int index, int count, System.Collections.Generic.IComparer<GLM_MASTER__FISCAL_CONTROLS_VIEW> comparer) { list.Sort(index, count, comparer); }
            public GLM_MASTER__FISCAL_CONTROLS_VIEW[] ToArray() { return list.ToArray(); }
            public void TrimExcess() { list.TrimExcess(); }
            public bool TrueForAll(System.Predicate<GLM_MASTER__FISCAL_CONTROLS_VIEW> match) { return list.TrueForAll(match); }
            /// <summary>
            /// Returns the inner list itself, not a copy, so changes to the converted list show up
            /// in this wrapper. Converting a null wrapper throws NullReferenceException.
            /// </summary>
            public static implicit operator System.Collections.Generic.List<GLM_MASTER__FISCAL_CONTROLS_VIEW>(EnhancedList eList) { return eList.list; }
            /// <summary>
            /// Independent of Count and 0 unless assigned. It can record a total larger than the
            /// number of rows actually held, such as 500 against a Count of 50.
            /// </summary>
            public long TotalRowCount { get; set; }
        }

        public partial class ColumnInformation {
			/// <summary>
			/// Turns a column name into the enum value with Enum.Parse, then looks up the column
			/// from that value. With ignoreCase false the name must match an enum member's case
			/// exactly; a name that matches no member throws ArgumentException, and null throws
			/// ArgumentNullException. Enum.Parse also accepts numeric strings, so "3" becomes the
			/// enum value 3 even if no member is named "3".
			/// </summary>
			public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false) {
				return GetFromEnum((SQLColumns)System.Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
			}
		}

		#endregion


	}

}
