/*
 * Supplies the keyed-storage and list types for records of this view, plus the fixed list of its
 * SQL column names. PrimaryKey wraps a Guid and converts implicitly to and from a Guid or a
 * record, so callers can pass either where a key is expected. PrimaryKeyContainer stores records
 * sorted by that key and, through its own Add, Clear and Remove, sets a container-level dirty flag
 * and keeps removed records in a deleted list. EnhancedList forwards most List operations to an
 * inner list and adds a TotalRowCount that is kept apart from Count. ColumnInformation.GetFromName
 * turns a column name into an enum value and hands it to GetFromEnum.
 */
using System;
using System.Linq;
using Sage.SQL;

namespace Sage.ALLAREL.dbo
{
	public partial class APM_MASTER__AP_CONTROLS_VIEW : GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
	{
		public APM_MASTER__AP_CONTROLS_VIEW()
		{
		}

		#region constants

		/// <summary>
		/// Private permission strings for this type; readonly fixes only the array reference, so
		/// its elements could still be replaced at runtime.
		/// </summary>
		private readonly static string[] metaDataTaskPermissions = { "Sage.SUDA.dbo.APM_MASTER__AP_CONTROLS_VIEW¦UnitTest", 
			"MP > Mobile Projects", "MP > Commitment COs" };

		/// <summary>
		/// Built once by the initializer; every read returns the same array instance, so a caller
		/// that writes to an element changes it for all later readers. The first two entries are
		/// the identity and row-version columns, followed by the view's own columns.
		/// </summary>
		public static string[] SQLColumnNames { get; } = {
			"_Id", "_RowVersion", "Year_Ending_Date", "Year_Ending_Date_1099", "Invoice_Selection_Order_1", "Invoice_Selection_Order_2",
			"Check_Printing_Order", "Reporting_Order_1", "Reporting_Order_2", "Reporting_Order_3", "Use_Pending_System", "Use_Approval_System",
			"s_By_GL_Entity_1099", "Prefix_Totals_OK_1099", "Include_Hist_in_Verify", "Bank_Acct_Assign_Method", "Default_Bank_Acct",
			"Discount_Usage", "Misc_Deduction_Level", "Include_Misc_Deduction_on_1099", "Round_Misc_Deduction_to_Dollar", "MD_GL_Opt",
			"Tax_Usage", "Tax_Entry_Method", "Default_Tax_Group", "Date_Received_Usage", "Payment_Date_Usage", "Accounting_Date_Usage",
			"Date_Calc_Base", "Pretax_at_invoice_level", "Use_Misc_Deduction2_feature", "Use_Invoice_Code_1", "Use_Invoice_Code_2",
			"Auto_Number_Base_Text", "Commitment_Amount_Warn_Optn", "Commitment_Amount_Tolerance", "Commitment_Units_Warn_Optn",
			"Commitment_Units_Tolerance", "Estim_Amount_Warn_Optn", "Estim_Amount_Tolerance", "PJ_Submittal_Warning",
			"Use_Commitment_Col_type_1", "Use_EQ_Info_Cols_type_1", "Use_JC_Info_Cols_type_1", "Use_BL_Info_Cols_type_1", "Use_PM_Chgbck_Col_type_1",
			"Use_GL_Prefix_Col_type_1", "Use_Payable_Col_type_1", "Use_Units_Col_type_1", "Use_Pretax_Col_type_1", "Use_Retainage_Col_type_1",
			"Use_Misc_Deduction_Col_type_1", "Use_Dist_Code_Col_type_1", "Use_Draw_Col_type_1", "Use_Misc_Entry_1_Col_type_1", "Use_Misc_Entry_2_Col_type_1",
			"Use_Meter_Col_type_1", "Use_Desc_Col_type_1", "Use_Authorization_Col_type_1", "Use_Default_Payment_Type_type_1",
			"Use_Commitment_Col_type_2", "Use_EQ_Info_Cols_type_2", "Use_JC_Info_Cols_type_2", "Use_BL_Info_Cols_type_2", "Use_PM_Chgbck_Col_type_2",
			"Use_GL_Prefix_Col_type_2", "Use_Payable_Col_type_2", "Use_Units_Col_type_2", "Use_Pretax_Col_type_2", "Use_Retainage_Col_type_2",
			"Use_Misc_Deduction_Col_type_2", "Use_Dist_Code_Col_type_2", "Use_Draw_Col_type_2", "Use_Misc_Entry_1_Col_type_2", "Use_Misc_Entry_2_Col_type_2",
			"Use_Meter_Col_type_2", "Use_Desc_Col_type_2", "Use_Authorization_Col_type_2", "Use_Default_Payment_Type_type_2",
			"Use_Commitment_Col_type_3", "Use_EQ_Info_Cols_type_3", "Use_JC_Info_Cols_type_3", "Use_BL_Info_Cols_type_3", "Use_PM_Chgbck_Col_type_3",
			"Use_GL_Prefix_Col_type_3", "Use_Payable_Col_type_3", "Use_Units_Col_type_3", "Use_Pretax_Col_type_3", "Use_Retainage_Col_type_3",
			"Use_Misc_Deduction_Col_type_3", "Use_Dist_Code_Col_type_3", "Use_Draw_Col_type_3", "Use_Misc_Entry_1_Col_type_3", "Use_Misc_Entry_2_Col_type_3",
			"Use_Meter_Col_type_3", "Use_Desc_Col_type_3", "Use_Authorization_Col_type_3", "Use_Default_Payment_Type_type_3",
			"Use_Commitment_Col_type_4", "Use_EQ_Info_Cols_type_4", "Use_JC_Info_Cols_type_4", "Use_BL_Info_Cols_type_4", "Use_PM_Chgbck_Col_type_4",
			"Use_GL_Prefix_Col_type_4", "Use_Payable_Col_type_4", "Use_Units_Col_type_4", "Use_Pretax_Col_type_4", "Use_Retainage_Col_type_4",
			"Use_Misc_Deduction_Col_type_4", "Use_Dist_Code_Col_type_4", "Use_Draw_Col_type_4", "Use_Misc_Entry_1_Col_type_4", "Use_Misc_Entry_2_Col_type_4",
			"Use_Meter_Col_type_4", "Use_Desc_Col_type_4", "Use_Authorization_Col_type_4", "Use_Default_Payment_Type_type_4",
			"Use_Commitment_Col_type_5", "Use_EQ_Info_Cols_type_5", "Use_JC_Info_Cols_type_5", "Use_BL_Info_Cols_type_5", "Use_PM_Chgbck_Col_type_5",
			"Use_GL_Prefix_Col_type_5", "Use_Payable_Col_type_5", "Use_Units_Col_type_5", "Use_Pretax_Col_type_5", "Use_Retainage_Col_type_5",
			"Use_Misc_Deduction_Col_type_5", "Use_Dist_Code_Col_type_5", "Use_Draw_Col_type_5", "Use_Misc_Entry_1_Col_type_5", "Use_Misc_Entry_2_Col_type_5",
			"Use_Meter_Col_type_5", "Use_Desc_Col_type_5", "Use_Authorization_Col_type_5", "Use_Default_Payment_Type_type_5",
			"Default_Misc_Entry_1", "Default_Misc_Entry_2", "Print_Check_Register", "Print_Invoices_on_Regstr", "Print_Stub_Carbons",
			"Using_Laser_Forms", "Using_MICR_Encoding", "Update_last_Check", "Update_Last_Quick_Check", "ManualQuick_Checks_Journal",
			"Use_Trust_Accounting", "Summarized_Desc", "Lien_Waiver_Accum", "AP_Payable_Account", "Credit_Card_Payable_Account",
			"Commitment_Payable_Acct", "PO_Payable_Account", "Retainage_Payable_Account", "Discount_Account", "Misc_Deduction_Account",
			"Misc_Deduction2_account", "Intercompany_Payable", "Intercompany_Receivable", "Invoice_Journal", "Check_Journal",
			"Reference_1_Contents", "Reference_2_Contents", "Description_Contents",
			"Pmt_Sel_Disp_Level", "Pmt_Sel_Disp_Items", "Pmt_Sel_Disp_Detail", "Pmt_Sel_Disp_Dist_Code", "Pmt_Sel_Disp_Account",
			"Pmt_Sel_Disp_Equipment", "Pmt_Sel_Disp_EQ_Cost_Code", "Pmt_Sel_Disp_Chargeback", "Pmt_Sel_Disp_Commitment", "Pmt_Sel_Disp_Job",
			"Pmt_Sel_Disp_Extra", "Pmt_Sel_Disp_Cost_Code", "Pmt_Sel_Disp_Category", "Pmt_Sel_Disp_Standard_Item", "Pmt_Sel_Disp_Draw",
			"App_Inv_Disp_Level", "App_Inv_Disp_Items", "App_Inv_Disp_Detail", "App_Inv_Disp_Dist_Code", "App_Inv_Disp_Account",
			"App_Inv_Disp_Equipment", "App_Inv_Disp_EQ_Cost_Code", "App_Inv_Disp_Chargeback", "App_Inv_Disp_Commitment", "App_Inv_Disp_Job",
			"App_Inv_Disp_Extra", "App_Inv_Disp_Cost_Code", "App_Inv_Disp_Category", "App_Inv_Disp_Standard_Item", "App_Inv_Disp_Draw",
			"Default_Chargeback_Date", "Chrgbk_Sttngs_Inv_Date_d", "Accnt_Date_on_Charges", "Markup_Display_Options", "Calc_Mrkup_on_Taxed_Amt",
			"Chrgbk_Sttngs_day_of_mnth", "Last_Electronic_Pmt_Date", "Last_Electronic_Pmt_Mod", "Destination_Name", "Destination_Routing_Num",
			"Origin_Type", "Origin_Name", "Origin_Routing_Num", "Generate_Unbalanced_File", "Elec_Pmt_Transfer_Type",
			"Electronic_Payment_Net", "Electronic_Payment_Credit", "Electronic_Payment_Debit", "Electronic_Pmt_Tran_type", "Bank_Assigned_ID",
			"CR_Compliance_Cutoff_Date", "Override_Vendor_LW", "Generate_Cond_LW", "Final_Cond_LW_Amount", "Conditional_LW_Thru_Date",
			"Generate_Uncond_LW", "Final_Uncond_LW_Amount", "Uncond_LW_Thru_Date", "Conditional_Partial_Fmt", "Conditional_Final_Format",
			"Unconditional_Partial_Fmt", "Unconditional_Final_Fmt", "Warn_LW_At_Invoice_Entry", "Warn_LW_At_Select_to_Pay", "Error_LW_At_Payment",
			"Warn_CR_At_Invoice_Entry", "Warn_CR_At_Select_to_Pay", "Error_CR_At_Payment", "Warn_Ins_At_Invoice_Entry", "Warn_Ins_At_Select_to_Pay",
			"Error_Ins_At_Payment", "Warn_Misc_At_Inv_Entry", "Warn_Misc_At_Sel_to_Pay", "Error_Misc_At_Payment" };

		#endregion
	
		#region fields



		#endregion

		#region Records and Collection Records

		/* -------------------------------------- */
		/* -- Primary Key sub-class            -- */
		/* -------------------------------------- */
		public new class PrimaryKey : GuidRecord.PrimaryKey
		{
			/// <summary>
			/// Copy constructor; copying the key state is left to the base key class.
			/// </summary>
			public PrimaryKey(PrimaryKey other) : base(other)
			{
			}
			
			public PrimaryKey(APM_MASTER__AP_CONTROLS_VIEW item) : base(item)
			{
			}
			
			/// <summary>
			/// Wraps an explicit Guid; the base key class holds it and exposes it as Id.
			/// </summary>
			public PrimaryKey(System.Guid id)
				:
				base(id)
			{
			}
			
			/// <summary>
			/// Creates a new key object on each conversion, so two conversions of the same Guid
			/// give two distinct instances.
			/// </summary>
			public static implicit operator APM_MASTER__AP_CONTROLS_VIEW.PrimaryKey(System.Guid id)
			{
				return new APM_MASTER__AP_CONTROLS_VIEW.PrimaryKey(id);
			}

			/// <summary>
			/// Reads key.Id, so a null key throws a NullReferenceException here.
			/// </summary>
			public static implicit operator System.Guid(APM_MASTER__AP_CONTROLS_VIEW.PrimaryKey key)
			{
				return key.Id;
			}

			/// <summary>
			/// Builds the key from item._Id; a null item throws before any key is made.
			/// </summary>
			public static implicit operator APM_MASTER__AP_CONTROLS_VIEW.PrimaryKey(APM_MASTER__AP_CONTROLS_VIEW item)
			{
				return new APM_MASTER__AP_CONTROLS_VIEW.PrimaryKey(item._Id);
			}
		}

		/* -------------------------------------- */
		/* -- Primary Key Container            -- */
		/* -------------------------------------- */
		public class PrimaryKeyContainer : System.Collections.Generic.SortedDictionary<APM_MASTER__AP_CONTROLS_VIEW.PrimaryKey, APM_MASTER__AP_CONTROLS_VIEW>
		{
			/// <summary>
			/// Receives records taken out through this class's Clear or Remove, in the order they
			/// were removed; Add never takes records back out of it.
			/// </summary>
			private System.Collections.Generic.List<APM_MASTER__AP_CONTROLS_VIEW> _deleted = new System.Collections.Generic.List<APM_MASTER__AP_CONTROLS_VIEW>();
			public PrimaryKeyContainer()
				:
				base()
			{ }

			/// <summary>
			/// Values of a SortedDictionary come in key order, so the new list is ordered by the
			/// default comparer of PrimaryKey; later changes to the list do not touch the
			/// container.
			/// </summary>
			public System.Collections.Generic.List<APM_MASTER__AP_CONTROLS_VIEW> ToList()
			{
				return this.Values.ToList<APM_MASTER__AP_CONTROLS_VIEW>();
			}

			/// <summary>
			/// Nullable so that an unknown total can be told apart from a known total of zero; no
			/// method here sets it.
			/// </summary>
			public System.Nullable<Int32> TotalCount { get; set; }

			/// <summary>
			/// Reports true if any stored record is dirty, even when the container's own flag is
			/// false. Setting false clears only the container flag, so the getter can still return
			/// true afterward while a child stays dirty.
			/// </summary>
			public bool _Dirty
			{
				get
				{
					foreach(var child in this.Values)
					{
						if(child._Dirty)
							return true;
					}
					return _dirty;
				}
				set
				{
					_dirty = value;
				}
			}
			private bool _dirty = false;

			/// <summary>
			/// Enrolls only the records now in the container; records held in the deleted list are
			/// not passed to the transaction.
			/// </summary>
			public void EnrollInTransaction(Transaction transaction)
			{
				foreach(var item in this.Values)
				{
					transaction.EnrollRecord(item);
				}
			}

			// Hook Dirty and Delete Trackers
			public new  void Add(PrimaryKey key, APM_MASTER__AP_CONTROLS_VIEW item)
			{
				// Hides the base Add, so the flag is set only when the call goes through a
				// PrimaryKeyContainer reference. A duplicate key makes the base Add throw
				// ArgumentException before the flag line runs, leaving the flag unchanged.
				base.Add(key, item);
				_dirty = true;
			}
			
			/// <summary>
			/// Builds the key from the record itself, so the same record added twice hits the
			/// duplicate-key exception of the base Add.
			/// </summary>
			public void Add(APM_MASTER__AP_CONTROLS_VIEW item)
			{
				base.Add(new PrimaryKey(item), item);
				_dirty = true;
			}
			
			/// <summary>
			/// Copying the values into the deleted list must come before base.Clear, since nothing
			/// is left to copy after the clear; an empty container still sets the flag.
			/// </summary>
			public new void Clear()
			{
				this._deleted.AddRange(this.Values);
				_dirty = true;
				base.Clear();
			}

			/// <summary>
			/// A missing key returns false, as the base method does, and leaves the deleted list
			/// and the flag as they were.
			/// </summary>
			public new bool Remove(PrimaryKey key)
			{
				// The record is read through the indexer before base.Remove runs, because
				// afterward the indexer would throw KeyNotFoundException for that key.
				if (!this.ContainsKey(key)) return false;
				this._deleted.Add(this[key]);
				_dirty = true;
				return base.Remove(key);
			}
		}

		/* -------------------------------------- */
		/* -- EnhancedList sub-class           -- */
		/* -------------------------------------- */
		[System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			/// <summary>
			/// Public and readonly, but the constructor taking a list replaces it, so an instance
			/// may share its storage with another owner.
			/// </summary>
			public readonly System.Collections.Generic.List<APM_MASTER__AP_CONTROLS_VIEW> list = new System.Collections.Generic.List<APM_MASTER__AP_CONTROLS_VIEW>();

			public EnhancedList()
			{}

			/// <summary>
			/// A negative capacity makes List throw ArgumentOutOfRangeException.
			/// </summary>
			public EnhancedList(int capacity)
			{
				list.Capacity = capacity;
			}

		 	/// <summary>
		 	/// Keeps the caller's list itself rather than a copy, so changes made through either
		 	/// reference show in both; a null argument leaves the inner list null, and later calls
		 	/// then throw.
		 	/// </summary>
		 	public EnhancedList(System.Collections.Generic.List<APM_MASTER__AP_CONTROLS_VIEW> other)
			{
				list = other;
			}

			public void Add(APM_MASTER__AP_CONTROLS_VIEW item)
			{
				list.Add(item);
			}

			public void AddRange(System.Collections.Generic.IEnumerable<APM_MASTER__AP_CONTROLS_VIEW> items)
			{
				list.AddRange(items);
			}

			/// <summary>
			/// Meaningful only if the list is already sorted by the same default ordering; when the
			/// item is absent it returns the bitwise complement of the insertion point, for example
			/// -3 when the item belongs at index 2.
			/// </summary>
			public int BinarySearch(APM_MASTER__AP_CONTROLS_VIEW item)
			{
				return list.BinarySearch(item);
			}

			public int BinarySearch(APM_MASTER__AP_CONTROLS_VIEW item, System.Collections.Generic.IComparer<APM_MASTER__AP_CONTROLS_VIEW> comparer)
			{
				return list.BinarySearch(item, comparer);
			}

			public int BinarySearch(int index, int count, APM_MASTER__AP_CONTROLS_VIEW item, System.Collections.Generic.IComparer<APM_MASTER__AP_CONTROLS_VIEW> comparer)
			{
				return list.BinarySearch(index, count, item, comparer);
			}


			/// <summary>
			/// Setting a value below Count throws ArgumentOutOfRangeException, and shrinking with
			/// TrimExcess is done only when enough space is unused.
			/// </summary>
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

			public bool Contains(APM_MASTER__AP_CONTROLS_VIEW item)
			{
				return list.Contains(item);
			}

			public void CopyTo(APM_MASTER__AP_CONTROLS_VIEW[] array)
			{
				list.CopyTo(array);
			}

			public void CopyTo(APM_MASTER__AP_CONTROLS_VIEW[] array, int arrayIndex)
			{
				list.CopyTo(array, arrayIndex);
			}

			public void CopyTo(int index, APM_MASTER__AP_CONTROLS_VIEW[] array, int arrayIndex, int count)
			{
				list.CopyTo(index, array, arrayIndex, count);
			}

			/// <summary>
			/// Number of records loaded into this list, which can differ from TotalRowCount.
			/// </summary>
			public int Count
			{
				get
				{
					return list.Count;
				}
			}

			public bool Exists(Predicate<APM_MASTER__AP_CONTROLS_VIEW> match)
			{
				return list.Exists(match);
			}

			public APM_MASTER__AP_CONTROLS_VIEW Find(Predicate<APM_MASTER__AP_CONTROLS_VIEW> match)
			{
				return list.Find(match);
			}

			public System.Collections.Generic.List<APM_MASTER__AP_CONTROLS_VIEW> FindAll(Predicate<APM_MASTER__AP_CONTROLS_VIEW> match)
			{
				return list.FindAll(match);
			}

			public int FindIndex(Predicate<APM_MASTER__AP_CONTROLS_VIEW> match)
			{
				return list.FindIndex(match);
			}

			public int FindIndex(int startIndex, Predicate<APM_MASTER__AP_CONTROLS_VIEW> match)
			{
				return list.FindIndex(startIndex, match);
			}

			public int FindIndex(int startIndex, int count, Predicate<APM_MASTER__AP_CONTROLS_VIEW> match)
			{
				return list.FindIndex(startIndex, count, match);
			}

			public APM_MASTER__AP_CONTROLS_VIEW FindLast(Predicate<APM_MASTER__AP_CONTROLS_VIEW> match)
			{
				return list.FindLast(match);
			}

			public int FindLastIndex(Predicate<APM_MASTER__AP_CONTROLS_VIEW> match)
			{
				return list.FindLastIndex(match);
			}

			public int FindLastIndex(int startIndex, Predicate<APM_MASTER__AP_CONTROLS_VIEW> match)
			{
				return list.FindLastIndex(startIndex, match);
			}

			public int FindLastIndex(int startIndex, int count, Predicate<APM_MASTER__AP_CONTROLS_VIEW> match)
			{
				return list.FindLastIndex(startIndex, count, match);
			}

			public void ForEach(Action<APM_MASTER__AP_CONTROLS_VIEW> action)
			{
				list.ForEach(action);
			}

			/// <summary>
			/// Returning List's struct enumerator lets foreach run directly over an EnhancedList;
			/// changing the list during that loop makes the enumerator throw
			/// InvalidOperationException.
			/// </summary>
			public System.Collections.Generic.List<APM_MASTER__AP_CONTROLS_VIEW>.Enumerator GetEnumerator()
			{
				return list.GetEnumerator();
			}

			public System.Collections.Generic.List<APM_MASTER__AP_CONTROLS_VIEW> GetRange(int index, int count)
			{
				return list.GetRange(index, count);
			}

			public int IndexOf(APM_MASTER__AP_CONTROLS_VIEW item)
			{
				return list.IndexOf(item);
			}

			public int IndexOf(APM_MASTER__AP_CONTROLS_VIEW item, int index)
			{
				return list.IndexOf(item, index);
			}

			public int IndexOf(APM_MASTER__AP_CONTROLS_VIEW item, int index, int count)
			{
				return list.IndexOf(item, index, count);
			}

			public void Insert(int index, APM_MASTER__AP_CONTROLS_VIEW item)
			{
				list.Insert(index, item);
			}

			public void InsertRange(int index, System.Collections.Generic.IEnumerable<APM_MASTER__AP_CONTROLS_VIEW> collection)
			{
				list.InsertRange(index, collection);
			}

			public int LastIndexOf(APM_MASTER__AP_CONTROLS_VIEW item)
			{
				return list.LastIndexOf(item);
			}

			public int LastIndexOf(APM_MASTER__AP_CONTROLS_VIEW item, int index)
			{
				return list.LastIndexOf(item, index);
			}

			public int LastIndexOf(APM_MASTER__AP_CONTROLS_VIEW item, int index, int count)
			{
				return list.LastIndexOf(item, index, count);
			}

			/// <summary>
			/// Uses the record's Equals and removes only the first match, returning false when
			/// nothing matched.
			/// </summary>
			public bool Remove(APM_MASTER__AP_CONTROLS_VIEW item)
			{
				return list.Remove(item);
			}

			public int RemoveAll(Predicate<APM_MASTER__AP_CONTROLS_VIEW> match)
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

			/// <summary>
			/// Uses the default comparer of the record type, so it throws InvalidOperationException
			/// if records cannot be compared; List.Sort is not stable, so equal records may change
			/// order.
			/// </summary>
			public void Sort()
			{
				list.Sort();
			}

			/// <summary>
			/// Same unstable sort, ordered by the supplied delegate, which must give a consistent
			/// ordering or List.Sort may throw.
			/// </summary>
			public void Sort(Comparison<APM_MASTER__AP_CONTROLS_VIEW> comparison)
			{
				list.Sort(comparison);
			}

			public void Sort(System.Collections.Generic.IComparer<APM_MASTER__AP_CONTROLS_VIEW> comparer)
			{
				list.Sort(comparer);
			}

			public void Sort(int index, int count, System.Collections.Generic.IComparer<APM_MASTER__AP_CONTROLS_VIEW> comparer)
			{
				list.Sort(index, count, comparer);
			}

			public APM_MASTER__AP_CONTROLS_VIEW[] ToArray()
			{
				return list.ToArray();
			}

			public void TrimExcess()
			{
				list.TrimExcess();
			}

			public bool TrueForAll(Predicate<APM_MASTER__AP_CONTROLS_VIEW> match)
			{
				return list.TrueForAll(match);
			}

			/// <summary>
			/// Hands out the inner list itself, not a copy, so edits to the result change this
			/// EnhancedList; a null argument throws here.
			/// </summary>
			public static implicit operator System.Collections.Generic.List<APM_MASTER__AP_CONTROLS_VIEW>(EnhancedList eList)
			{
				return eList.list;
			}
			/// <summary>
			/// Set by callers, never by these methods; the DebuggerDisplay attribute shows it next
			/// to Count.
			/// </summary>
			public long TotalRowCount { get; set; }
		}

		public partial class ColumnInformation
		{
			/// <summary>
			/// Gets the <see cref="Sage.SQL.Column" /> by name using <see cref="System.Enum" />.Parse().
			/// </summary>
			/// <param name="columnName">Name of the column.</param>
			/// <param name="ignoreCase">Should this ignore the case?</param>
			public static Column GetFromName(string columnName, bool ignoreCase = false)
			{
				// Enum.Parse throws ArgumentNullException for null and ArgumentException for a
				// name that matches no member; it also accepts a numeric string such as "3" even
				// if no member has that value, and that value is then passed on to GetFromEnum as
				// is.
				return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
			}
		}
		#endregion
	}
}
