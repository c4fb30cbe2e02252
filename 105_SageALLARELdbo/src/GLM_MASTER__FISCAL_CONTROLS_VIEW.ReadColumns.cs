/*
 * Fills an existing GLM_MASTER__FISCAL_CONTROLS_VIEW object from the current row of a Sage.SQL
 * Reader. Columns are read strictly by position, starting at the caller's columnIndex and moving
 * it past each column consumed, 412 in all. The first two columns are read without a null test.
 * Every later column is first tested with IsDBNull, then copied with a getter for its type or set
 * to null. Because columnIndex is passed by ref, the caller learns where this object's columns end
 * and can go on reading whatever follows in the same row. Once every field is set, the item is
 * enrolled with the transaction of the reader's command.
 */
using System;
using System.CodeDom.Compiler;
using System.Text;
using Sage.SQL;

namespace Sage.ALLAREL.dbo
{
	public partial class GLM_MASTER__FISCAL_CONTROLS_VIEW
	{
		/// <summary>
		/// Reads 412 consecutive columns, the first at the value columnIndex holds on entry (called
		/// start below), and leaves columnIndex at start + 412. With start = 0 it ends at 412; with
		/// start = 5 it ends at 417. The reader must already sit on a row, and the query behind it
		/// must supply the columns in exactly this order and with compatible types, because nothing
		/// here looks a column up by name. The item must not be null: the first assignment to one
		/// of its fields would throw NullReferenceException.
		/// </summary>
		public static void Read(Reader reader, GLM_MASTER__FISCAL_CONTROLS_VIEW item, ref int columnIndex)
{
// Column start is read with no IsDBNull test, so the row must carry a value here. The
// post-increment reads at the current index and only then advances to start + 1. The value goes
// straight into the backing field _Id instead of through a property.
item._Id = reader.GetGuid(columnIndex++);
// Column start + 1, again with no null test. The call passes 8 as the byte count to GetByteArray
// and stores the result in the backing field _RowVersion. After this line columnIndex is start +
// 2, where the null-tested columns begin.
item._RowVersion = reader.GetByteArray(columnIndex++, 8);
                                    // Column start + 2. From here on, every column uses the same
                                    // shape: test IsDBNull at the current index, read with a typed
                                    // getter only when a value is present, then advance once after
                                    // both branches. Reading at columnIndex without ++ inside the
                                    // branches keeps the single increment below as the only place
                                    // the position moves.
                                    if (!reader.IsDBNull(columnIndex))			                                    {
			                        	// GetString is reached only when IsDBNull has reported a
			                        	// value. The typed getter therefore never has to deal with
			                        	// a database null.
			                        	item.Fiscal_Entity = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            // The item is passed in, not created here, so it may
			                            // already hold values. Writing null on the null branch
			                            // makes sure a previous value of Fiscal_Entity cannot
			                            // survive into this row.
			                            item.Fiscal_Entity = null;
			                        }
			                        // This one increment serves both branches. If it were removed
			                        // or placed in only one branch, every later read would shift
			                        // by a column; for example, Offsetting_Entries_Active would
			                        // then test and read column start + 2 instead of start + 3.
			                        columnIndex++;
			                        
			                        // Column start + 3, read as bool with GetBoolean. The column
			                        // must hold a value the reader can return as bool whenever it
			                        // is not null.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Offsetting_Entries_Active = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            // default(Nullable<bool>) is a bool? with HasValue false,
			                            // not false. A caller can therefore tell a null column
			                            // apart from a stored false.
			                            item.Offsetting_Entries_Active = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // Column start + 4, copied as text with GetString; null
			                        // becomes a null string reference.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Offsetting_Entries_Base = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Offsetting_Entries_Base = null;
			                        }
			                        columnIndex++;
			                        
			                        // Column start + 5, a string column. With start = 0 this is
			                        // the sixth column of the row: the two unconditional ones plus
			                        // four null-tested ones come before it.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Ret_Earn_Account = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Ret_Earn_Account = null;
			                        }
			                        columnIndex++;
			                        
			                        // Column start + 6, read with GetString.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Suspense_Account = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Suspense_Account = null;
			                        }
			                        columnIndex++;
			                        
			                        // Column start + 7. It is read with GetString, so
			                        // Force_Zero_Proof holds text, not a bool like the flags that
			                        // follow.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Force_Zero_Proof = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Force_Zero_Proof = null;
			                        }
			                        columnIndex++;
			                        
			                        // Column start + 8, a string column. It is the last text
			                        // column before a run of seven bool columns (start + 9 to
			                        // start + 15).
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Account_Entry = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Account_Entry = null;
			                        }
			                        columnIndex++;
			                        
			                        // Column start + 9, first of seven consecutive GetBoolean
			                        // reads. Each of them leaves a null bool? when the column is
			                        // null.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Automatic_Close = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Automatic_Close = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // Column start + 10, read with GetBoolean.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Store_Historical_Activity = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Store_Historical_Activity = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // Column start + 11, read with GetBoolean.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Delete_Allocation_File = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Delete_Allocation_File = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // Column start + 12, read with GetBoolean.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Delete_Summarize_File = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Delete_Summarize_File = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // Column start + 13, read with GetBoolean.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Change_entry_not_from_GL = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Change_entry_not_from_GL = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // Column start + 14, read with GetBoolean.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Use_Control_Acct_Types = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Use_Control_Acct_Types = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // Column start + 15, the last of the seven bool columns that
			                        // began at start + 9.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Allow_entry_closed_period = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Allow_entry_closed_period = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // Column start + 16, read with GetInt32. The column must yield
			                        // a value that fits a 32-bit signed int, -2147483648 to
			                        // 2147483647.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Summarize_By = reader.GetInt32(columnIndex);
			                        }			
			                        else
			                        {
			                            // default(Nullable<int>) is an int? with no value, so a
			                            // null column stays distinguishable from a stored 0.
			                            item.Summarize_By = default(Nullable<int>);
			                        }
			                        columnIndex++;
			                        
			                        // Column start + 17, read with GetString.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Budget_Default_Columns = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Budget_Default_Columns = null;
			                        }
			                        columnIndex++;
			                        
			                        // Column start + 18, read with GetString.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Last_Batch = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Last_Batch = null;
			                        }
			                        columnIndex++;
			                        
			                        // Column start + 19, the first DateTime column, read with
			                        // GetDateTime. A null column leaves a DateTime? without a
			                        // value, not DateTime.MinValue.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_Ending_Date = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_Ending_Date = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // Column start + 20, read with GetByte. Non-null values are
			                        // limited to the byte range 0 to 255.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_Code = reader.GetByte(columnIndex);
			                        }			
			                        else
			                        {
			                            // default(Nullable<byte>) has no value, so a null column
			                            // differs from a stored 0.
			                            item.Period_Code = default(Nullable<byte>);
			                        }
			                        columnIndex++;
			                        
			                        // Column start + 21, read with GetDateTime.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Fiscal_Ending_Date = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Fiscal_Ending_Date = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // Column start + 22, read with GetString. This begins a run of
			                        // three text columns (start + 22 to start + 24).
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.AP_Bank = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.AP_Bank = null;
			                        }
			                        columnIndex++;
			                        
			                        // Column start + 23, read with GetString.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Approval = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Approval = null;
			                        }
			                        columnIndex++;
			                        
			                        // Column start + 24, read with GetString.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Federal_ID = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Federal_ID = null;
			                        }
			                        columnIndex++;
			                        
			                        // Column start + 25, read with GetBoolean. It sits between two
			                        // text columns, so the type changes at both start + 25 and
			                        // start + 26.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Foreign_Entity = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Foreign_Entity = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // Column start + 26, read with GetString.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.ABN = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.ABN = null;
			                        }
			                        columnIndex++;
			                        
			                        // Column start + 27, read with GetString.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Balance_Sheet_Level = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Balance_Sheet_Level = null;
			                        }
			                        columnIndex++;
			                        
			                        // Column start + 28, read with GetString.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Property_Control = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Property_Control = null;
			                        }
			                        columnIndex++;
			                        
			                        // Column start + 29, read with GetBoolean. Nothing in this
			                        // method makes the Partner columns further on depend on this
			                        // flag; they are read the same way whatever its value.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Using_Partners = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Using_Partners = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // Column start + 30, read with GetBoolean.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Using_13_Periods = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Using_13_Periods = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // Column start + 31, a DateTime. It directly precedes 52
			                        // DateTime columns in four groups of 13, occupying start + 32
			                        // to start + 83.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Fiscal_Yr_Begin_2_Yrs_Ago = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Fiscal_Yr_Begin_2_Yrs_Ago = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // First group of 13: Period_End_k__2_Yrs_Ago sits at start +
			                        // 31 + k. Here k = 1, so column start + 32.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_1__2_Yrs_Ago = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_1__2_Yrs_Ago = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 2 in the first group: 31 + 2 gives column start + 33.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_2__2_Yrs_Ago = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_2__2_Yrs_Ago = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 3 in the first group: column start + 34.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_3__2_Yrs_Ago = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_3__2_Yrs_Ago = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 4 in the first group: column start + 35.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_4__2_Yrs_Ago = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_4__2_Yrs_Ago = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 5 in the first group: column start + 36.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_5__2_Yrs_Ago = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_5__2_Yrs_Ago = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 6 in the first group: column start + 37.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_6__2_Yrs_Ago = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_6__2_Yrs_Ago = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 7 in the first group: column start + 38.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_7__2_Yrs_Ago = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_7__2_Yrs_Ago = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 8 in the first group: column start + 39.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_8__2_Yrs_Ago = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_8__2_Yrs_Ago = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 9 in the first group: column start + 40.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_9__2_Yrs_Ago = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_9__2_Yrs_Ago = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 10 in the first group: column start + 41.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_10__2_Yrs_Ago = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_10__2_Yrs_Ago = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 11 in the first group: column start + 42.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_11__2_Yrs_Ago = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_11__2_Yrs_Ago = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 12 in the first group: column start + 43.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_12__2_Yrs_Ago = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_12__2_Yrs_Ago = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 13, last of the first group: column start + 44. The next
			                        // group starts one column later.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_13__2_Yrs_Ago = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_13__2_Yrs_Ago = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // Second group of 13: Period_End_k__1_Yr_Ago sits at start +
			                        // 44 + k. Here k = 1, so column start + 45.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_1__1_Yr_Ago = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_1__1_Yr_Ago = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 2 in the second group: 44 + 2 gives column start + 46.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_2__1_Yr_Ago = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_2__1_Yr_Ago = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 3 in the second group: column start + 47.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_3__1_Yr_Ago = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_3__1_Yr_Ago = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 4 in the second group: column start + 48.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_4__1_Yr_Ago = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_4__1_Yr_Ago = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 5 in the second group: column start + 49.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_5__1_Yr_Ago = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_5__1_Yr_Ago = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 6 in the second group: column start + 50.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_6__1_Yr_Ago = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_6__1_Yr_Ago = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 7 in the second group: column start + 51.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_7__1_Yr_Ago = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_7__1_Yr_Ago = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 8 in the second group: column start + 52.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_8__1_Yr_Ago = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_8__1_Yr_Ago = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 9 in the second group: column start + 53.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_9__1_Yr_Ago = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_9__1_Yr_Ago = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 10 in the second group: column start + 54.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_10__1_Yr_Ago = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_10__1_Yr_Ago = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 11 in the second group: column start + 55.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_11__1_Yr_Ago = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_11__1_Yr_Ago = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 12 in the second group: column start + 56.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_12__1_Yr_Ago = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_12__1_Yr_Ago = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 13, last of the second group: column start + 57.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_13__1_Yr_Ago = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_13__1_Yr_Ago = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // Third group of 13: Period_End_k__Current sits at start + 57
			                        // + k. Here k = 1, so column start + 58.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_1__Current = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_1__Current = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 2 in the third group: 57 + 2 gives column start + 59.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_2__Current = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_2__Current = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 3 in the third group: column start + 60.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_3__Current = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_3__Current = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 4 in the third group: column start + 61.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_4__Current = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_4__Current = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 5 in the third group: column start + 62.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_5__Current = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_5__Current = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 6 in the third group: column start + 63.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_6__Current = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_6__Current = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 7 in the third group: column start + 64.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_7__Current = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_7__Current = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 8 in the third group: column start + 65.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_8__Current = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_8__Current = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 9 in the third group: column start + 66.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_9__Current = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_9__Current = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 10 in the third group: column start + 67.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_10__Current = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_10__Current = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 11 in the third group: column start + 68.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_11__Current = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_11__Current = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 12 in the third group: column start + 69.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_12__Current = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_12__Current = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 13, last of the third group: column start + 70.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_13__Current = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_13__Current = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // Fourth group of 13: Period_End_k__Future sits at start + 70
			                        // + k. Here k = 1, so column start + 71.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_1__Future = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_1__Future = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 2 in the fourth group: 70 + 2 gives column start + 72.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_2__Future = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_2__Future = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 3 in the fourth group: column start + 73.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_3__Future = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_3__Future = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 4 in the fourth group: column start + 74.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_4__Future = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_4__Future = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 5 in the fourth group: column start + 75.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_5__Future = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_5__Future = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 6 in the fourth group: column start + 76.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_6__Future = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_6__Future = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 7 in the fourth group: column start + 77.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_7__Future = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_7__Future = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 8 in the fourth group: column start + 78.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_8__Future = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_8__Future = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 9 in the fourth group: column start + 79.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_9__Future = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_9__Future = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 10 in the fourth group: column start + 80.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_10__Future = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_10__Future = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 11 in the fourth group: column start + 81.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_11__Future = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_11__Future = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 12 in the fourth group: column start + 82.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_12__Future = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_12__Future = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 13, the last DateTime column of the four groups: start +
			                        // 83. Inserting or dropping a column anywhere in these 52
			                        // would misalign every read below.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_End_13__Future = reader.GetDateTime(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_End_13__Future = default(Nullable<System.DateTime>);
			                        }
			                        columnIndex++;
			                        
			                        // Twenty-six bool columns follow: Period_k_Closed sits at
			                        // start + 83 + k for k = 1 to 26. Here k = 1, so column start
			                        // + 84. There are 26 of these flags, twice the 13 dates in
			                        // each group above.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_1_Closed = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_1_Closed = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 2: 83 + 2 gives column start + 85.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_2_Closed = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_2_Closed = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 3: column start + 86.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_3_Closed = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_3_Closed = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 4: column start + 87.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_4_Closed = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_4_Closed = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 5: column start + 88.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_5_Closed = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_5_Closed = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 6: column start + 89.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_6_Closed = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_6_Closed = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 7: column start + 90.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_7_Closed = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_7_Closed = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 8: column start + 91.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_8_Closed = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_8_Closed = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 9: column start + 92.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_9_Closed = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_9_Closed = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 10: column start + 93.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_10_Closed = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_10_Closed = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 11: column start + 94.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_11_Closed = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_11_Closed = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 12: column start + 95.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_12_Closed = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_12_Closed = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 13: column start + 96.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_13_Closed = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_13_Closed = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 14: column start + 97. This is the first flag beyond the
			                        // 13 columns of each date group.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_14_Closed = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_14_Closed = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 15: column start + 98.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_15_Closed = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_15_Closed = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 16: column start + 99.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_16_Closed = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_16_Closed = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 17: column start + 100.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_17_Closed = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_17_Closed = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 18: column start + 101.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_18_Closed = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_18_Closed = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 19: column start + 102.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_19_Closed = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_19_Closed = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 20: column start + 103.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_20_Closed = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_20_Closed = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 21: column start + 104.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_21_Closed = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_21_Closed = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 22: column start + 105.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_22_Closed = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_22_Closed = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 23: column start + 106.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_23_Closed = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_23_Closed = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 24: column start + 107.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_24_Closed = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_24_Closed = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 25: column start + 108.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_25_Closed = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_25_Closed = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // k = 26, the last flag: column start + 109.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Period_26_Closed = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Period_26_Closed = default(Nullable<bool>);
			                        }
			                        columnIndex++;
			                        
			                        // One hundred Partner triplets begin here, each three columns
			                        // wide. Partner_n is read with GetInt64 at start + 107 + 3n,
			                        // Partner_n_Percent with GetDecimal one column later, and
			                        // Partner_n_Ret_Earn with GetString one after that. For n = 1
			                        // this gives columns start + 110, 111 and 112.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_1 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            // default(Nullable<long>) has no value, so a null
			                            // Partner_1 stays distinguishable from a stored 0.
			                            item.Partner_1 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        // Column start + 111. The decimal is stored exactly as the
			                        // reader returns it, with no scaling, rounding or range check:
			                        // a stored 25 stays 25 and 0.25 stays 0.25.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_1_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_1_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        // Column start + 112, the Ret_Earn text of the first triplet.
			                        // Each of the three columns has its own null test, so a null
			                        // here does not clear Partner_1 or its percent.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_1_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_1_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 2: 107 + 3 × 2 = 113, so the triplet occupies
			                        // columns start + 113 to start + 115.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_2 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_2 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_2_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_2_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_2_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_2_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 3: columns start + 116 (long), 117 (decimal), 118
			                        // (string).
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_3 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_3 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_3_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_3_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_3_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_3_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 4: columns start + 119, 120, 121.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_4 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_4 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_4_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_4_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_4_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_4_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 5: columns start + 122, 123, 124.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_5 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_5 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_5_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_5_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_5_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_5_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 6: columns start + 125, 126, 127.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_6 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_6 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_6_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_6_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_6_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_6_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 7: columns start + 128, 129, 130.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_7 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_7 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_7_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_7_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_7_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_7_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 8: columns start + 131, 132, 133.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_8 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_8 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_8_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_8_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_8_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_8_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 9: columns start + 134, 135, 136.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_9 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_9 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_9_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_9_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_9_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_9_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 10: 107 + 30 = 137, so columns start + 137, 138,
			                        // 139.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_10 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_10 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_10_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_10_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_10_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_10_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 11: columns start + 140, 141, 142.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_11 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_11 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_11_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_11_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_11_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_11_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 12: columns start + 143, 144, 145.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_12 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_12 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_12_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_12_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_12_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_12_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 13: columns start + 146, 147, 148.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_13 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_13 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_13_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_13_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_13_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_13_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 14: columns start + 149, 150, 151.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_14 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_14 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_14_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_14_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_14_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_14_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 15: columns start + 152, 153, 154.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_15 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_15 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_15_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_15_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_15_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_15_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 16: columns start + 155, 156, 157.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_16 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_16 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_16_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_16_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_16_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_16_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 17: columns start + 158, 159, 160.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_17 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_17 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_17_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_17_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_17_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_17_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 18: columns start + 161, 162, 163.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_18 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_18 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_18_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_18_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_18_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_18_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 19: columns start + 164, 165, 166.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_19 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_19 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_19_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_19_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_19_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_19_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 20: 107 + 60 = 167, so columns start + 167, 168,
			                        // 169.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_20 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_20 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_20_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_20_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_20_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_20_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 21: columns start + 170, 171, 172.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_21 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_21 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_21_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_21_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_21_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_21_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 22: columns start + 173, 174, 175.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_22 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_22 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_22_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_22_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_22_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_22_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 23: columns start + 176, 177, 178.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_23 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_23 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_23_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_23_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_23_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_23_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 24: columns start + 179, 180, 181.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_24 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_24 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_24_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_24_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_24_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_24_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 25: columns start + 182, 183, 184.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_25 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_25 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_25_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_25_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_25_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_25_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 26: columns start + 185, 186, 187.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_26 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_26 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_26_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_26_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_26_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_26_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 27: columns start + 188, 189, 190.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_27 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_27 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_27_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_27_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_27_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_27_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 28: columns start + 191, 192, 193.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_28 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_28 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_28_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_28_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_28_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_28_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 29: columns start + 194, 195, 196.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_29 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_29 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_29_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_29_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_29_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_29_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 30: 107 + 90 = 197, so columns start + 197, 198,
			                        // 199.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_30 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_30 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_30_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_30_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_30_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_30_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 31: columns start + 200, 201, 202.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_31 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_31 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_31_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_31_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_31_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_31_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 32: columns start + 203, 204, 205.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_32 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_32 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_32_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_32_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_32_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_32_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 33: columns start + 206, 207, 208.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_33 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_33 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_33_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_33_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_33_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_33_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 34: columns start + 209, 210, 211.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_34 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_34 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_34_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_34_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_34_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_34_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 35: columns start + 212, 213, 214.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_35 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_35 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_35_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_35_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_35_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_35_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 36: columns start + 215, 216, 217.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_36 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_36 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_36_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_36_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_36_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_36_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 37: columns start + 218, 219, 220.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_37 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_37 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_37_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_37_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_37_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_37_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 38: columns start + 221, 222, 223.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_38 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_38 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_38_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_38_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_38_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_38_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 39: columns start + 224, 225, 226.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_39 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_39 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_39_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_39_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_39_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_39_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 40: 107 + 120 = 227, so columns start + 227, 228,
			                        // 229.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_40 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_40 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_40_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_40_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_40_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_40_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 41: columns start + 230, 231, 232.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_41 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_41 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_41_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_41_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_41_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_41_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 42: columns start + 233, 234, 235.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_42 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_42 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_42_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_42_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_42_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_42_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 43: columns start + 236, 237, 238.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_43 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_43 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_43_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_43_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_43_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_43_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 44: columns start + 239, 240, 241.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_44 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_44 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_44_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_44_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_44_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_44_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 45: columns start + 242, 243, 244.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_45 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_45 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_45_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_45_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_45_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_45_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 46: columns start + 245, 246, 247.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_46 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_46 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_46_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_46_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_46_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_46_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 47: columns start + 248, 249, 250.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_47 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_47 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_47_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_47_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_47_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_47_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 48: columns start + 251, 252, 253.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_48 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_48 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_48_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_48_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_48_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_48_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 49: columns start + 254, 255, 256.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_49 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_49 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_49_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_49_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_49_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_49_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 50, the halfway triplet: 107 + 150 = 257, so columns
			                        // start + 257, 258, 259.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_50 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_50 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_50_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_50_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_50_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_50_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 51: columns start + 260, 261, 262.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_51 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_51 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_51_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_51_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_51_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_51_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 52: columns start + 263, 264, 265.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_52 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_52 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_52_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_52_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_52_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_52_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 53: columns start + 266, 267, 268.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_53 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_53 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_53_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_53_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_53_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_53_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 54: columns start + 269, 270, 271.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_54 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_54 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_54_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_54_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_54_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_54_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 55: columns start + 272, 273, 274.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_55 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_55 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_55_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_55_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_55_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_55_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 56: columns start + 275, 276, 277.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_56 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_56 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_56_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_56_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_56_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_56_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 57: columns start + 278, 279, 280.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_57 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_57 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_57_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_57_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_57_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_57_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 58: columns start + 281, 282, 283.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_58 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_58 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_58_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_58_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_58_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_58_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 59: columns start + 284, 285, 286.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_59 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_59 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_59_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_59_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_59_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_59_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 60: 107 + 180 = 287, so columns start + 287, 288,
			                        // 289.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_60 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_60 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_60_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_60_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_60_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_60_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 61: columns start + 290, 291, 292.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_61 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_61 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_61_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_61_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_61_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_61_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 62: columns start + 293, 294, 295.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_62 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_62 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_62_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_62_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_62_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_62_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 63: columns start + 296, 297, 298.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_63 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_63 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_63_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_63_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_63_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_63_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 64: columns start + 299, 300, 301.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_64 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_64 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_64_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_64_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_64_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_64_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 65: columns start + 302, 303, 304.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_65 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_65 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_65_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_65_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_65_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_65_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 66: columns start + 305, 306, 307.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_66 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_66 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_66_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_66_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_66_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_66_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 67: columns start + 308, 309, 310.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_67 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_67 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_67_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_67_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_67_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_67_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 68: columns start + 311, 312, 313.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_68 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_68 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_68_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_68_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_68_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_68_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 69: columns start + 314, 315, 316.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_69 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_69 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_69_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_69_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_69_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_69_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 70: 107 + 210 = 317, so columns start + 317, 318,
			                        // 319.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_70 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_70 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_70_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_70_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_70_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_70_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 71: columns start + 320, 321, 322.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_71 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_71 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_71_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_71_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_71_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_71_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 72: columns start + 323, 324, 325.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_72 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_72 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_72_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_72_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_72_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_72_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 73: columns start + 326, 327, 328.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_73 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_73 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_73_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_73_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_73_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_73_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 74: columns start + 329, 330, 331.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_74 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_74 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_74_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_74_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_74_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_74_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 75: columns start + 332, 333, 334.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_75 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_75 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_75_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_75_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_75_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_75_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 76: columns start + 335, 336, 337.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_76 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_76 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_76_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_76_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_76_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_76_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 77: columns start + 338, 339, 340.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_77 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_77 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_77_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_77_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_77_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_77_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 78: columns start + 341, 342, 343.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_78 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_78 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_78_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_78_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_78_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_78_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 79: columns start + 344, 345, 346.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_79 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_79 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_79_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_79_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_79_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_79_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 80: 107 + 240 = 347, so columns start + 347, 348,
			                        // 349.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_80 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_80 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_80_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_80_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_80_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_80_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 81: columns start + 350, 351, 352.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_81 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_81 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_81_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_81_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_81_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_81_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 82: columns start + 353, 354, 355.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_82 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_82 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_82_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_82_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_82_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_82_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 83: columns start + 356, 357, 358.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_83 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_83 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_83_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_83_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_83_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_83_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 84: columns start + 359, 360, 361.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_84 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_84 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_84_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_84_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_84_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_84_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 85: columns start + 362, 363, 364.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_85 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_85 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_85_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_85_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_85_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_85_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 86: columns start + 365, 366, 367.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_86 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_86 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_86_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_86_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_86_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_86_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 87: columns start + 368, 369, 370.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_87 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_87 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_87_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_87_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_87_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_87_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 88: columns start + 371, 372, 373.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_88 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_88 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_88_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_88_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_88_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_88_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 89: columns start + 374, 375, 376.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_89 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_89 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_89_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_89_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_89_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_89_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 90: 107 + 270 = 377, so columns start + 377, 378,
			                        // 379.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_90 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_90 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_90_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_90_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_90_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_90_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 91: columns start + 380, 381, 382.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_91 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_91 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_91_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_91_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_91_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_91_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 92: columns start + 383, 384, 385.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_92 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_92 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_92_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_92_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_92_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_92_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 93: columns start + 386, 387, 388.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_93 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_93 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_93_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_93_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_93_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_93_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 94: columns start + 389, 390, 391.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_94 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_94 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_94_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_94_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_94_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_94_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 95: columns start + 392, 393, 394.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_95 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_95 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_95_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_95_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_95_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_95_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 96: columns start + 395, 396, 397.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_96 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_96 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_96_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_96_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_96_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_96_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 97: columns start + 398, 399, 400.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_97 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_97 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_97_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_97_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_97_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_97_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 98: columns start + 401, 402, 403.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_98 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_98 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_98_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_98_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_98_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_98_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 99: columns start + 404, 405, 406.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_99 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_99 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_99_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_99_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_99_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_99_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Partner 100, the last triplet: 107 + 300 = 407, so columns
			                        // start + 407, 408, 409.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_100 = reader.GetInt64(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_100 = default(Nullable<long>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.Partner_100_Percent = reader.GetDecimal(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_100_Percent = default(Nullable<decimal>);
			                        }
			                        columnIndex++;
			                        
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	// Column start + 409, the final Partner column. After its
			                        	// increment, columnIndex is start + 410.
			                        	item.Partner_100_Ret_Earn = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.Partner_100_Ret_Earn = null;
			                        }
			                        columnIndex++;
			                        
			                        // Column start + 410, read with GetString; it comes right
			                        // after the partner block.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.DP_Process_Status = reader.GetString(columnIndex);
			                        }			
			                        else
			                        {
			                            item.DP_Process_Status = null;
			                        }
			                        columnIndex++;
			                        
			                        // Column start + 411, the last column this method reads, taken
			                        // with GetBoolean.
			                        if (!reader.IsDBNull(columnIndex))
			                        {
			                        	item.GL_RS_Enabled = reader.GetBoolean(columnIndex);
			                        }			
			                        else
			                        {
			                            item.GL_RS_Enabled = default(Nullable<bool>);
			                        }
			                        // Leaves columnIndex at start + 412 for the caller. With start
			                        // = 0 the caller's variable reads 412 after the call.
			                        columnIndex++;
			                        


			// Runs only after all 412 columns have been read without an exception. If any getter
			// throws, the item is left partly filled and is not enrolled here. The item is handed
			// to the transaction reached through the reader's command.
			reader.Command.Transaction.EnrollRecord(item);
		}
	}
}
