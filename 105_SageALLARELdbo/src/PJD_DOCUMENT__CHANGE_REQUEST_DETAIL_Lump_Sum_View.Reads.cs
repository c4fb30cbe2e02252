/*
 * Maps rows from a Sage.SQL Reader onto PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View objects
 * by column position, not by column name. The core Read walks a shared column cursor passed by
 * ref, so the result set must supply columns in exactly the order the assignments appear: the Guid
 * id, an 8-byte row version, then 101 view columns. The other overloads reset that cursor to zero
 * for each row and either map one row or loop over every remaining row into a primary-key
 * container or an ordered list. Before mapping, each of these new items gets the database name of
 * the reader's connection. After every mapped row the item is passed to the command transaction's
 * EnrollRecord. CastColumn converts raw values to the CLR type expected by a few indexed columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.CodeDom.Compiler;
using Sage.SQL;
using Sage.PersistentStorage.Interfaces;

namespace Sage.ALLAREL.dbo
{
	public partial class PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View : Sage.SQL.GuidRecord, IPOCOCommon
	{
		/// <summary>
		/// Reads the reader's current row starting at columnIndex and leaves columnIndex just past
		/// the last column consumed, so the caller learns where this record's columns end. Each
		/// call consumes 103 columns: with a start of 0, the id is at 0, the row version at 1,
		/// Change_Request_Detail_Index at 2, and Row_Version at 102, so the cursor ends at 103.
		/// Adding, removing or reordering any block shifts every later column and must match the
		/// query's select list.
		/// </summary>
		public static void Read(Reader reader, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View item, ref int columnIndex)
		{
			// The id and row version are read with no IsDBNull check, unlike every later column,
			// so the query must always supply values for these two columns. The row version is
			// requested as 8 bytes.
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			// Every column after the first two uses the same pattern. IsDBNull is tested at the
			// current index, the typed getter reads that same index, and a NULL becomes a null
			// value on the nullable property.
			if (!reader.IsDBNull(columnIndex))
				item.Change_Request_Detail_Index = reader.GetDecimal(columnIndex);
			else
				item.Change_Request_Detail_Index = null;
			// The increment sits outside the if/else so that both branches advance the cursor
			// exactly once. A NULL column still consumes its slot, and the next column is read at
			// the right position.
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Change_Request_Index = reader.GetDecimal(columnIndex);
			else
				item.Change_Request_Index = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Sequence = reader.GetDecimal(columnIndex);
			else
				item.Sequence = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Contract = reader.GetString(columnIndex);
			else
				item.Contract = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Contract_Item = reader.GetString(columnIndex);
			else
				item.Contract_Item = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Extra = reader.GetString(columnIndex);
			else
				item.Extra = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Cost_Code = reader.GetString(columnIndex);
			else
				item.Cost_Code = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Spec_Section = reader.GetString(columnIndex);
			else
				item.Spec_Section = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Item_Number = reader.GetString(columnIndex);
			else
				item.Item_Number = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Description = reader.GetString(columnIndex);
			else
				item.Description = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Type = reader.GetString(columnIndex);
			else
				item.Type = null;
			++columnIndex;
			// Date columns such as this one go through GetDateTime, so the database column must be
			// of a type the reader can return as a DateTime at this position.
			if (!reader.IsDBNull(columnIndex))
				item.Date = reader.GetDateTime(columnIndex);
			else
				item.Date = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Quantity = reader.GetDecimal(columnIndex);
			else
				item.Quantity = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Unit_Of_Measure = reader.GetString(columnIndex);
			else
				item.Unit_Of_Measure = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Production_Units = reader.GetDecimal(columnIndex);
			else
				item.Production_Units = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Production_Unit_Descript = reader.GetString(columnIndex);
			else
				item.Production_Unit_Descript = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Labor_Category = reader.GetString(columnIndex);
			else
				item.Labor_Category = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Labor_Quantity = reader.GetDecimal(columnIndex);
			else
				item.Labor_Quantity = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Labor_Unit_Of_Measure = reader.GetString(columnIndex);
			else
				item.Labor_Unit_Of_Measure = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Labor_Price_Per_Unit = reader.GetDecimal(columnIndex);
			else
				item.Labor_Price_Per_Unit = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Labor_Price = reader.GetDecimal(columnIndex);
			else
				item.Labor_Price = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Labor_Cost_Per_Unit = reader.GetDecimal(columnIndex);
			else
				item.Labor_Cost_Per_Unit = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Labor_Cost = reader.GetDecimal(columnIndex);
			else
				item.Labor_Cost = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Material_Category = reader.GetString(columnIndex);
			else
				item.Material_Category = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Material_Quantity = reader.GetDecimal(columnIndex);
			else
				item.Material_Quantity = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Material_Unit_Of_Measure = reader.GetString(columnIndex);
			else
				item.Material_Unit_Of_Measure = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Material_Price_Per_Unit = reader.GetDecimal(columnIndex);
			else
				item.Material_Price_Per_Unit = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Material_Price = reader.GetDecimal(columnIndex);
			else
				item.Material_Price = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Material_Cost_Per_Unit = reader.GetDecimal(columnIndex);
			else
				item.Material_Cost_Per_Unit = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Material_Cost = reader.GetDecimal(columnIndex);
			else
				item.Material_Cost = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Equipment_Category = reader.GetString(columnIndex);
			else
				item.Equipment_Category = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Equipment_Quantity = reader.GetDecimal(columnIndex);
			else
				item.Equipment_Quantity = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Equipment_Unit_Of_Measure = reader.GetString(columnIndex);
			else
				item.Equipment_Unit_Of_Measure = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Equipment_Price_Per_Unit = reader.GetDecimal(columnIndex);
			else
				item.Equipment_Price_Per_Unit = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Equipment_Price = reader.GetDecimal(columnIndex);
			else
				item.Equipment_Price = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Equipment_Cost_Per_Unit = reader.GetDecimal(columnIndex);
			else
				item.Equipment_Cost_Per_Unit = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Equipment_Cost = reader.GetDecimal(columnIndex);
			else
				item.Equipment_Cost = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Subcontract_Category = reader.GetString(columnIndex);
			else
				item.Subcontract_Category = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Subcontract_Quantity = reader.GetDecimal(columnIndex);
			else
				item.Subcontract_Quantity = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Subcontract_Unit_Of_Measure = reader.GetString(columnIndex);
			else
				item.Subcontract_Unit_Of_Measure = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Subcontract_PriceUnit = reader.GetDecimal(columnIndex);
			else
				item.Subcontract_PriceUnit = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Subcontract_Price = reader.GetDecimal(columnIndex);
			else
				item.Subcontract_Price = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Subcontract_Cost_Per_Unit = reader.GetDecimal(columnIndex);
			else
				item.Subcontract_Cost_Per_Unit = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Subcontract_Cost = reader.GetDecimal(columnIndex);
			else
				item.Subcontract_Cost = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Other_Category = reader.GetString(columnIndex);
			else
				item.Other_Category = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Other_Quantity = reader.GetDecimal(columnIndex);
			else
				item.Other_Quantity = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Other_Unit_Of_Measure = reader.GetString(columnIndex);
			else
				item.Other_Unit_Of_Measure = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Other_Price_Per_Unit = reader.GetDecimal(columnIndex);
			else
				item.Other_Price_Per_Unit = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Other_Price = reader.GetDecimal(columnIndex);
			else
				item.Other_Price = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Other_Cost_Per_Unit = reader.GetDecimal(columnIndex);
			else
				item.Other_Cost_Per_Unit = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Other_Cost = reader.GetDecimal(columnIndex);
			else
				item.Other_Cost = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Overhead_Category = reader.GetString(columnIndex);
			else
				item.Overhead_Category = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Overhead_Quantity = reader.GetDecimal(columnIndex);
			else
				item.Overhead_Quantity = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Overhead_Unit_Of_Measure = reader.GetString(columnIndex);
			else
				item.Overhead_Unit_Of_Measure = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Overhead_Price_Per_Unit = reader.GetDecimal(columnIndex);
			else
				item.Overhead_Price_Per_Unit = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Overhead_Price = reader.GetDecimal(columnIndex);
			else
				item.Overhead_Price = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Overhead_Cost_Per_Unit = reader.GetDecimal(columnIndex);
			else
				item.Overhead_Cost_Per_Unit = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Overhead_Cost = reader.GetDecimal(columnIndex);
			else
				item.Overhead_Cost = null;
			++columnIndex;
			// Total_Price and Total_Cost are read as stored. No totals are computed from the
			// per-category prices or costs mapped above.
			if (!reader.IsDBNull(columnIndex))
				item.Total_Price = reader.GetDecimal(columnIndex);
			else
				item.Total_Price = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Total_Cost = reader.GetDecimal(columnIndex);
			else
				item.Total_Cost = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Requested_Date = reader.GetDateTime(columnIndex);
			else
				item.Requested_Date = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Response_Due_Date = reader.GetDateTime(columnIndex);
			else
				item.Response_Due_Date = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Reference_Number = reader.GetString(columnIndex);
			else
				item.Reference_Number = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Price_Date = reader.GetDateTime(columnIndex);
			else
				item.Price_Date = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Vendor_Price = reader.GetDecimal(columnIndex);
			else
				item.Vendor_Price = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Received_From_Vendor_On = reader.GetDateTime(columnIndex);
			else
				item.Received_From_Vendor_On = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Schedule_Impact = reader.GetString(columnIndex);
			else
				item.Schedule_Impact = null;
			++columnIndex;
			// No_Impact is a nullable bool, so it has three states: true, false, or null when the
			// column is NULL.
			if (!reader.IsDBNull(columnIndex))
				item.No_Impact = reader.GetBoolean(columnIndex);
			else
				item.No_Impact = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Vendor = reader.GetString(columnIndex);
			else
				item.Vendor = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Vendor_Contact = reader.GetString(columnIndex);
			else
				item.Vendor_Contact = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Vendor_Contact_ID = reader.GetString(columnIndex);
			else
				item.Vendor_Contact_ID = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Commitment = reader.GetString(columnIndex);
			else
				item.Commitment = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Comments = reader.GetString(columnIndex);
			else
				item.Comments = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Cd_Misc = reader.GetBoolean(columnIndex);
			else
				item.Cd_Misc = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Cd_Misc_Date = reader.GetDateTime(columnIndex);
			else
				item.Cd_Misc_Date = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Cd_Misc_Text = reader.GetString(columnIndex);
			else
				item.Cd_Misc_Text = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Cd_Misc_List = reader.GetString(columnIndex);
			else
				item.Cd_Misc_List = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Cd_Misc_Amount = reader.GetDecimal(columnIndex);
			else
				item.Cd_Misc_Amount = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Cd_Misc_Contact = reader.GetString(columnIndex);
			else
				item.Cd_Misc_Contact = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Cd_Misc_Contact_ID = reader.GetString(columnIndex);
			else
				item.Cd_Misc_Contact_ID = null;
			++columnIndex;
			// The twelve User_*_Amt flags that follow are each read with GetBoolean in this exact
			// order. Labor, material, equipment, subcontract, other and overhead each have a price
			// flag and then a cost flag.
			if (!reader.IsDBNull(columnIndex))
				item.User_La_Amt = reader.GetBoolean(columnIndex);
			else
				item.User_La_Amt = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.User_La_Cost_Amt = reader.GetBoolean(columnIndex);
			else
				item.User_La_Cost_Amt = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.User_Ma_Amt = reader.GetBoolean(columnIndex);
			else
				item.User_Ma_Amt = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.User_Ma_Cost_Amt = reader.GetBoolean(columnIndex);
			else
				item.User_Ma_Cost_Amt = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.User_Eq_Amt = reader.GetBoolean(columnIndex);
			else
				item.User_Eq_Amt = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.User_Eq_Cost_Amt = reader.GetBoolean(columnIndex);
			else
				item.User_Eq_Cost_Amt = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.User_Su_Amt = reader.GetBoolean(columnIndex);
			else
				item.User_Su_Amt = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.User_Su_Cost_Amt = reader.GetBoolean(columnIndex);
			else
				item.User_Su_Cost_Amt = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.User_Ot_Amt = reader.GetBoolean(columnIndex);
			else
				item.User_Ot_Amt = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.User_Cost_Ot_Amt = reader.GetBoolean(columnIndex);
			else
				item.User_Cost_Ot_Amt = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.User_Ov_Amt = reader.GetBoolean(columnIndex);
			else
				item.User_Ov_Amt = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.User_Cost_Ov_Amt = reader.GetBoolean(columnIndex);
			else
				item.User_Cost_Ov_Amt = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Commitment_CO = reader.GetString(columnIndex);
			else
				item.Commitment_CO = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Commitment_CO_Index = reader.GetDecimal(columnIndex);
			else
				item.Commitment_CO_Index = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Commitment_CO_Detail_Index = reader.GetDecimal(columnIndex);
			else
				item.Commitment_CO_Detail_Index = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Phase_Code__Item = reader.GetString(columnIndex);
			else
				item.Phase_Code__Item = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Operator_Stamp = reader.GetString(columnIndex);
			else
				item.Operator_Stamp = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Date_Stamp = reader.GetDateTime(columnIndex);
			else
				item.Date_Stamp = null;
			++columnIndex;
			// Time_Stamp is read with the reader's GetTimespan, unlike the neighbouring
			// Date_Stamp, which is read with GetDateTime. The two are separate columns and are not
			// combined here.
			if (!reader.IsDBNull(columnIndex))
				item.Time_Stamp = reader.GetTimespan(columnIndex);
			else
				item.Time_Stamp = null;
			++columnIndex;
			// Row_ID and Row_Version are plain string columns of the view. They are distinct from
			// _Id (Guid) and _RowVersion (byte array), which were read at the start of the row.
			if (!reader.IsDBNull(columnIndex))
				item.Row_ID = reader.GetString(columnIndex);
			else
				item.Row_ID = null;
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
				item.Row_Version = reader.GetString(columnIndex);
			else
				item.Row_Version = null;
			++columnIndex;
			// Runs once per mapped row and only after every column is assigned, so EnrollRecord
			// receives a fully populated item. It goes through the reader's command, so that
			// command must have a transaction.
			reader.Command.Transaction.EnrollRecord(item);
		}
		/// <summary>
		/// Single-row convenience overload whose cursor starts at 0, so this record's id must be
		/// the first column of the row. It neither advances the reader nor sets Database, so the
		/// caller must already have positioned the reader on a row with reader.Read().
		/// </summary>
		public static void Read(Reader reader, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View item)
		{
			// The local cursor is discarded after the call, so the caller cannot see how many
			// columns were consumed.
			int x = 0;
			Read(reader, item, ref x);
		}
		/// <summary>
		/// Consumes every remaining row of the reader, and each row gets a fresh cursor at 0. Each
		/// item is stored in the container keyed by its _Id cast to PrimaryKey.
		/// </summary>
		public static void Read(Reader reader, PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				// The cursor is reset inside the loop because each row's columns start again at
				// index 0.
				int x = 0;
				PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View item = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View();
				// Database is assigned before the column mapping, so it is already set when the
				// item reaches EnrollRecord at the end of Read.
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref x);
				// The key comes from _Id, which the mapping has just read from column 0 of this
				// row.
				result.Add((PrimaryKey)item._Id, item);
			}
			// Runs after the loop finishes, even when the reader yielded no rows, so a freshly
			// loaded or empty container is left with _Dirty set to false.
			result._Dirty = false;
		}
		/// <summary>
		/// Same loop as the container overload, but items are appended in the order the reader
		/// returns them, with no keying. This list is not marked clean afterwards because a List
		/// has no dirty flag.
		/// </summary>
		public static void Read(Reader reader, List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> orderedResult)
		{
			while (reader.Read())
			{
				int x = 0;
				PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View item = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View();
				// As in the container overload, Database is set before mapping so the item carries
				// it when it is enrolled.
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref x);
				// Items are appended to whatever the list already holds; the list is not cleared
				// first.
				orderedResult.Add(item);
			}
		}
		/// <summary>
		/// Returns a new array with one converted value per input value, in the same order.
		/// Change_Request_Detail_Index, Change_Request_Index and Sequence are converted with
		/// Convert.ToDecimal, and Row_ID with Convert.ToString. Every other column passes its
		/// values through unchanged. Example: Sequence with values {1, "2"} yields {1m, 2m}.
		/// </summary>
		private static object[] CastColumn(IndexedSQLColumns column, object[] values)
		{
			// The capacity is preset to values.Length because the output always holds exactly one
			// entry per input value.
			List<object> result = new List<object>(values.Length);
			foreach (var v in values)
			{
				// The column is tested for every value, but it never changes within a call, so all
				// values in one call get the same conversion.
				switch (column)
				{
					// Convert.ToDecimal returns 0 for a null value and throws a FormatException
					// for a string that does not parse as a number, so an invalid filter value
					// fails here.
					case IndexedSQLColumns.Change_Request_Detail_Index: result.Add(Convert.ToDecimal(v)); break;
					case IndexedSQLColumns.Change_Request_Index: result.Add(Convert.ToDecimal(v)); break;
					case IndexedSQLColumns.Sequence: result.Add(Convert.ToDecimal(v)); break;
					case IndexedSQLColumns.Row_ID: result.Add(Convert.ToString(v)); break;
					// Values for columns without a case are added unchanged, so any type
					// conversion they need has to happen somewhere else.
					default: result.Add((v)); break;
				}
			}
			// The list is copied to an array because the method returns object[], matching the
			// type of the values it received.
			return result.ToArray();
		}
	}
}
