/*
 * Static query helpers for a view-backed record type: each runs on a caller-supplied Transaction
 * and passes the resulting reader to Read, which fills a list, a key container or a single
 * instance. Keyed lookups call named stored procedures and pass _Skip/_Take paging values where
 * the method takes them. Criteria lookups build one SQL batch with up to three parts. It can
 * declare @Now values and count the matching rows. It then collects the matching _Id values in the
 * requested order into a table variable and hands them to a procedure that returns the full rows.
 * GridSearch turns free text into search terms and feeds that same criteria path. The mapping
 * helpers at the end translate camel-case property names into the view's column names and report
 * which columns have keyed lookups.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Diagnostics.CodeAnalysis;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Media;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Permissions;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Sage.ExtensionMethods;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.Threading;

using Newtonsoft.Json;

namespace Sage.ALLAREL.dbo
{
	public partial class PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View: GuidRecord, IPOCOCommon
	{
		/// <summary>
		/// Returns every row of the view, paged by skip and take; the defaults of 0 and
		/// int.MaxValue ask for all rows. The result is an empty list, never null, when nothing
		/// matches.
		/// </summary>
		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			var result = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View¦S]"))
				{
					// Read is only called when the procedure produced rows, so an empty result set
					// leaves the list empty instead of reaching Read.
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}


			return result;
		}
		/// <summary>
		/// Returns null when no row has this id. Unlike the list overloads, the single-instance
		/// Read is called only after reader.Read() has advanced to the first row, so only that row
		/// is used.
		/// </summary>
		public static PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View SelectOne_By_Id(Transaction transaction, Guid id)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View¦B¦_Id]"))
				{
					if (reader.HasRows && reader.Read())
					{
						var result = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View();
						Read(reader, result);
						return result;
					}
				}
			}

			return null;
		}
		/// <summary>
		/// Uses the same procedure as SelectList_By_Change_Request_Index; the only difference is
		/// that the rows go into a PrimaryKeyContainer through the matching Read overload.
		/// </summary>
		public static PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.PrimaryKeyContainer Select_By_Change_Request_Index(Transaction transaction, decimal? Change_Request_Index, int skip = 0, int take = int.MaxValue)
		{
			var result = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Change_Request_Index", Change_Request_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View¦B¦Change_Request_Index]"))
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
		/// Container counterpart of SelectList_By_Sequence, calling the same procedure with the
		/// same paging parameters.
		/// </summary>
		public static PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.PrimaryKeyContainer Select_By_Sequence(Transaction transaction, decimal? Sequence, int skip = 0, int take = int.MaxValue)
		{
			var result = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Sequence", Sequence);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View¦B¦Sequence]"))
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
		/// Requests a page of one row (_Skip 0, _Take 1) and reads only the first row returned; it
		/// returns null when the procedure yields no rows.
		/// </summary>
		public static PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View SelectOne_By_Row_ID(Transaction transaction, string Row_ID)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", Row_ID);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View¦B¦Row_ID]"))
				{
					if (reader.HasRows && reader.Read())
					{
						var result = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View();
						Read(reader, result);
						return result;
					}
				}
			}

			return null;
		}
		/// <summary>
		/// Same single-row pattern as SelectOne_By_Row_ID, keyed on Change_Request_Detail_Index; a
		/// null key is passed to the procedure as given.
		/// </summary>
		public static PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View SelectOne_By_Change_Request_Detail_Index(Transaction transaction, decimal? Change_Request_Detail_Index)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Change_Request_Detail_Index", Change_Request_Detail_Index);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View¦B¦Change_Request_Detail_Index]"))
				{
					if (reader.HasRows && reader.Read())
					{
						var result = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View();
						Read(reader, result);
						return result;
					}
				}
			}

			return null;
		}
		/// <summary>
		/// List counterpart of Select_By_Change_Request_Index; same procedure and parameters, with
		/// the rows read into full instances.
		/// </summary>
		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> SelectList_By_Change_Request_Index(Transaction transaction, decimal? Change_Request_Index, int skip = 0, int take = int.MaxValue)
		{
			var result = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Change_Request_Index", Change_Request_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View¦B¦Change_Request_Index]"))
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
		/// List counterpart of Select_By_Sequence, with the same paging defaults.
		/// </summary>
		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> SelectList_By_Sequence(Transaction transaction, decimal? Sequence, int skip = 0, int take = int.MaxValue)
		{
			var result = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Sequence", Sequence);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View¦B¦Sequence]"))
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
		/// Fills a key container from dynamic criteria and writes the total match count back into
		/// orderBy.TotalRowCount. For example, with Skip 20, Take 10 and 137 matching rows, the
		/// container gets at most 10 entries while TotalRowCount becomes 137.
		/// </summary>
		public static PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.PrimaryKeyContainer Select_WithCriteriaOrderBy(
			Transaction transaction, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.WhereTerms whereTerms, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.OrderByTerms orderBy
		)
		{

			var result = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				// A null filter is replaced by an empty WhereTerms so that BindParameters and the
				// string interpolation below always have an object to work on.
				if (whereTerms == null)
				{
					whereTerms = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.WhereTerms();
				}
				// With no ordering given, the default sorts by _Id with skip 0 and take
				// int.MaxValue, so raw stays false and no count query is added.
				if (orderBy == null)
				{
					orderBy = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.OrderByTerms(skip: 0, take: int.MaxValue);
					orderBy.Add("_Id");
				}
				// Paging is requested when either bound differs from its default. Only then does
				// the batch run a separate count, because the page size alone no longer tells the
				// total.
				var raw = (orderBy.Skip != 0 || orderBy.Take != int.MaxValue);
				// Parameters are bound before the SQL text is built; the text of whereTerms refers
				// to them, so they must be on the command before it runs.
				whereTerms.BindParameters(command);

				var nows = string.Empty;
				// @Now and @NowDate are declared once at the start of the batch so that any
				// date-relative term can refer to them; they must come before every statement that
				// uses them.
				if (whereTerms.NeedsDateNow())
				{
					nows = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				var rows = string.Empty;
				if (raw)
				{
					// The count uses the filter without orderBy, so it counts every match, not
					// just the requested page.
					rows = $"SELECT COUNT_BIG(*) FROM [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View] {whereTerms};";
				}

				// Batch order: the optional date declarations, the optional count, a table
				// variable of ids filled by filtering and ordering the view, then the procedure
				// that returns rows for those ids. Skip and Take are not bound as parameters here,
				// so any paging has to come from the orderBy text.
				var execute = $"{nows}\r\n{rows}\r\nDECLARE @_Ids [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View] {whereTerms} {orderBy};\r\nEXEC [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View¦B¦_Ids] @_Ids;";
				// The adjustment runs over the finished batch, so any change to the SQL text must
				// be made before this line.
				execute = transaction.Connection.Database.AdjustCollation(execute);
				using (Reader reader = command.ExecuteQuery(execute))
				{
					// With paging, the first result set is the count and NextResult moves on to
					// the rows. If no count row arrives, TotalRowCount keeps its previous value.
					if (raw)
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
						// Without paging, every match was returned, so the total is simply the
						// number of entries read.
						orderBy.TotalRowCount = result.Count;
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Builds the same batch as Select_WithCriteriaOrderBy and sets TotalRowCount the same way;
		/// the only difference is that full instances are read into a list instead of keys into a
		/// container.
		/// </summary>
		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View> SelectList_WithCriteriaOrderBy(
			Transaction transaction, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.WhereTerms whereTerms, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.OrderByTerms orderBy
		)
		{

			var result = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View>();

			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.WhereTerms();
				}
				if (orderBy == null)
				{
					orderBy = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.OrderByTerms(skip: 0, take: int.MaxValue);
					orderBy.Add("_Id");
				}
				var raw = (orderBy.Skip != 0 || orderBy.Take != int.MaxValue);
				whereTerms.BindParameters(command);

				var nows = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					nows = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				var rows = string.Empty;
				if (raw)
				{
					rows = $"SELECT COUNT_BIG(*) FROM [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View] {whereTerms};";
				}

				var execute = $"{nows}\r\n{rows}\r\nDECLARE @_Ids [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View] {whereTerms} {orderBy};\r\nEXEC [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View¦B¦_Ids] @_Ids;";
				execute = transaction.Connection.Database.AdjustCollation(execute);
				using (Reader reader = command.ExecuteQuery(execute))
				{
					if (raw)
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
		/// Wraps the list query in an EnhancedList. A missing orderBy becomes _Id ascending using
		/// the default OrderByTerms constructor. That orderBy is non-null when passed on, so the
		/// list query's own default is not used here. TotalRowCount is copied from orderBy
		/// afterwards because the list query writes it there.
		/// </summary>
		public static PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.EnhancedList SelectEnhancedList_WithCriteriaOrderBy(
			Transaction transaction, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.WhereTerms whereTerms, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.OrderByTerms orderBy
		)
		{
			if (orderBy == null)
			{
				orderBy = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.OrderByTerms();
				orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
			}
			var resultList = SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy);
			return new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.EnhancedList(resultList) { TotalRowCount = orderBy.TotalRowCount };
		}
		/// <summary>
		/// Free-text search. Each search column gets an AND of Contains terms, one per token, and
		/// the columns are ORed together, so a row matches when some single column contains every
		/// token. That block is then ANDed with the caller's filter.
		/// </summary>
		public static PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.EnhancedList GridSearch(Transaction transaction,
			PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.WhereTerms whereTerms, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.OrderByTerms orderBy,
			List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.IndexedSQLColumns> searchColumns, string criteria
		)
		{
			// A token is either a run of characters that are neither whitespace nor quotes, or the
			// text between a pair of double quotes. For example, pipe "north wing" yields the
			// tokens pipe and north wing. A null criteria makes Regex.Matches throw
			// ArgumentNullException.
			var regex = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
			var tokens = regex.Matches(criteria).Cast<Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();
			var searchTerms = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.WhereTerms(DyadicOperator.Or);
			foreach (var indexedSQLColumn in searchColumns)
			{
				var wt = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.WhereTerms(DyadicOperator.And);
				// An empty quoted pair "" yields an empty token; it is skipped here and at the
				// check below, so it adds no term.
				foreach (var token in tokens.Where(x => !string.IsNullOrEmpty(x)))
				{
					wt.Add(indexedSQLColumn, ComparisonOperator.Contains, token);
				}
				searchTerms.Add(wt);
			}
			var wc = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.WhereTerms(DyadicOperator.And);
			// The caller's filter is added only when it renders as non-empty text, which avoids
			// nesting an empty group.
			if (whereTerms != null && whereTerms.ToString().Length > 0)
			{
				wc.Add(whereTerms);
			}
			// Without search columns or without at least one non-empty token, the search block is
			// left out and only the caller's filter applies.
			if (searchColumns.Count > 0 && tokens.Any(x => !string.IsNullOrEmpty(x)))
			{
				wc.Add(searchTerms);
			}
			return SelectEnhancedList_WithCriteriaOrderBy(transaction, wc, orderBy);
		}
		/// <summary>
		/// Queries the view directly by Row_ID with ad hoc SQL rather than through a stored
		/// procedure, and casts the scalar result straight to Guid.
		/// </summary>
		public static Guid Get_Id(Transaction transaction, string rowId)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", rowId);
				return (Guid)command.ExecuteScalar("SELECT [_Id] FROM [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View] WHERE [Row_ID] = @Row_ID;");
			}
		}
		/// <summary>
		/// Counts the rows that match the filter; a null filter is replaced by an empty WhereTerms.
		/// COUNT_BIG returns a bigint, which is why the scalar is cast to long.
		/// </summary>
		public static long SelectCount_WithCriteria(Transaction transaction, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.WhereTerms whereTerms)
		{
			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.WhereTerms();
				}
				whereTerms.BindParameters(command);

				var text = $"SELECT COUNT_BIG(*) FROM [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View] {whereTerms};";
				// The date declarations are put in front of the count text so that @Now exists
				// before the SELECT that may use it.
				if (whereTerms.NeedsDateNow())
				{
					text = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + text;
				}
				text = transaction.Connection.Database.AdjustCollation(text);
				return (long)command.ExecuteScalar(text);
			}
		}
		/// <summary>
		/// The IF EXISTS batch always selects exactly one bit value, 1 or 0, which is cast to bool.
		/// As in the count, a null filter becomes an empty WhereTerms.
		/// </summary>
		public static bool RowExists_WithCriteria(Transaction transaction, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.WhereTerms whereTerms)
		{
			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.WhereTerms();
				}
				whereTerms.BindParameters(command);
				var text = $"IF (EXISTS(SELECT * FROM [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View] {whereTerms})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);";
				if (whereTerms.NeedsDateNow())
				{
					text = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + text;
				}
				text = transaction.Connection.Database.AdjustCollation(text);
				return (bool)command.ExecuteScalar(text);
			}
		}
		/// <summary>
		/// Exposes the static SQLColumnNames array through an instance property.
		/// </summary>
		public string[] SQLColumnNamesList
		{
			get
			{
				return SQLColumnNames;
			}
		}
		/// <summary>
		/// Maps a camel-case property name to its view column by exact, case-sensitive string
		/// comparison. Any name not listed is returned unchanged: Sequence and Row_ID pass through
		/// as they are, and null returns null.
		/// </summary>
		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			if (mobilePropertyName == "ChangeRequestDetailIndex")
			{
				return "Change_Request_Detail_Index";
			}
			if (mobilePropertyName == "ChangeRequestIndex")
			{
				return "Change_Request_Index";
			}
			if (mobilePropertyName == "ContractItem")
			{
				return "Contract_Item";
			}
			if (mobilePropertyName == "CostCode")
			{
				return "Cost_Code";
			}
			if (mobilePropertyName == "SpecSection")
			{
				return "Spec_Section";
			}
			if (mobilePropertyName == "ItemNumber")
			{
				return "Item_Number";
			}
			if (mobilePropertyName == "UnitOfMeasure")
			{
				return "Unit_Of_Measure";
			}
			if (mobilePropertyName == "ProductionUnits")
			{
				return "Production_Units";
			}
			if (mobilePropertyName == "ProductionUnitDescript")
			{
				return "Production_Unit_Descript";
			}
			if (mobilePropertyName == "LaborCategory")
			{
				return "Labor_Category";
			}
			if (mobilePropertyName == "LaborQuantity")
			{
				return "Labor_Quantity";
			}
			if (mobilePropertyName == "LaborUnitOfMeasure")
			{
				return "Labor_Unit_Of_Measure";
			}
			if (mobilePropertyName == "LaborPricePerUnit")
			{
				return "Labor_Price_Per_Unit";
			}
			if (mobilePropertyName == "LaborPrice")
			{
				return "Labor_Price";
			}
			if (mobilePropertyName == "LaborCostPerUnit")
			{
				return "Labor_Cost_Per_Unit";
			}
			if (mobilePropertyName == "LaborCost")
			{
				return "Labor_Cost";
			}
			if (mobilePropertyName == "MaterialCategory")
			{
				return "Material_Category";
			}
			if (mobilePropertyName == "MaterialQuantity")
			{
				return "Material_Quantity";
			}
			if (mobilePropertyName == "MaterialUnitOfMeasure")
			{
				return "Material_Unit_Of_Measure";
			}
			if (mobilePropertyName == "MaterialPricePerUnit")
			{
				return "Material_Price_Per_Unit";
			}
			if (mobilePropertyName == "MaterialPrice")
			{
				return "Material_Price";
			}
			if (mobilePropertyName == "MaterialCostPerUnit")
			{
				return "Material_Cost_Per_Unit";
			}
			if (mobilePropertyName == "MaterialCost")
			{
				return "Material_Cost";
			}
			if (mobilePropertyName == "EquipmentCategory")
			{
				return "Equipment_Category";
			}
			if (mobilePropertyName == "EquipmentQuantity")
			{
				return "Equipment_Quantity";
			}
			if (mobilePropertyName == "EquipmentUnitOfMeasure")
			{
				return "Equipment_Unit_Of_Measure";
			}
			if (mobilePropertyName == "EquipmentPricePerUnit")
			{
				return "Equipment_Price_Per_Unit";
			}
			if (mobilePropertyName == "EquipmentPrice")
			{
				return "Equipment_Price";
			}
			if (mobilePropertyName == "EquipmentCostPerUnit")
			{
				return "Equipment_Cost_Per_Unit";
			}
			if (mobilePropertyName == "EquipmentCost")
			{
				return "Equipment_Cost";
			}
			if (mobilePropertyName == "SubcontractCategory")
			{
				return "Subcontract_Category";
			}
			if (mobilePropertyName == "SubcontractQuantity")
			{
				return "Subcontract_Quantity";
			}
			if (mobilePropertyName == "SubcontractUnitOfMeasure")
			{
				return "Subcontract_Unit_Of_Measure";
			}
			// This mapping does not follow the pattern of its neighbours: SubcontractPriceUnit
			// maps to Subcontract_PriceUnit, without Per and with no underscore between Price and
			// Unit.
			if (mobilePropertyName == "SubcontractPriceUnit")
			{
				return "Subcontract_PriceUnit";
			}
			if (mobilePropertyName == "SubcontractPrice")
			{
				return "Subcontract_Price";
			}
			if (mobilePropertyName == "SubcontractCostPerUnit")
			{
				return "Subcontract_Cost_Per_Unit";
			}
			if (mobilePropertyName == "SubcontractCost")
			{
				return "Subcontract_Cost";
			}
			if (mobilePropertyName == "OtherCategory")
			{
				return "Other_Category";
			}
			if (mobilePropertyName == "OtherQuantity")
			{
				return "Other_Quantity";
			}
			if (mobilePropertyName == "OtherUnitOfMeasure")
			{
				return "Other_Unit_Of_Measure";
			}
			if (mobilePropertyName == "OtherPricePerUnit")
			{
				return "Other_Price_Per_Unit";
			}
			if (mobilePropertyName == "OtherPrice")
			{
				return "Other_Price";
			}
			if (mobilePropertyName == "OtherCostPerUnit")
			{
				return "Other_Cost_Per_Unit";
			}
			if (mobilePropertyName == "OtherCost")
			{
				return "Other_Cost";
			}
			if (mobilePropertyName == "OverheadCategory")
			{
				return "Overhead_Category";
			}
			if (mobilePropertyName == "OverheadQuantity")
			{
				return "Overhead_Quantity";
			}
			if (mobilePropertyName == "OverheadUnitOfMeasure")
			{
				return "Overhead_Unit_Of_Measure";
			}
			if (mobilePropertyName == "OverheadPricePerUnit")
			{
				return "Overhead_Price_Per_Unit";
			}
			if (mobilePropertyName == "OverheadPrice")
			{
				return "Overhead_Price";
			}
			if (mobilePropertyName == "OverheadCostPerUnit")
			{
				return "Overhead_Cost_Per_Unit";
			}
			if (mobilePropertyName == "OverheadCost")
			{
				return "Overhead_Cost";
			}
			if (mobilePropertyName == "TotalPrice")
			{
				return "Total_Price";
			}
			if (mobilePropertyName == "TotalCost")
			{
				return "Total_Cost";
			}
			if (mobilePropertyName == "RequestedDate")
			{
				return "Requested_Date";
			}
			if (mobilePropertyName == "ResponseDueDate")
			{
				return "Response_Due_Date";
			}
			if (mobilePropertyName == "ReferenceNumber")
			{
				return "Reference_Number";
			}
			if (mobilePropertyName == "PriceDate")
			{
				return "Price_Date";
			}
			if (mobilePropertyName == "VendorPrice")
			{
				return "Vendor_Price";
			}
			if (mobilePropertyName == "ReceivedFromVendorOn")
			{
				return "Received_From_Vendor_On";
			}
			if (mobilePropertyName == "ScheduleImpact")
			{
				return "Schedule_Impact";
			}
			if (mobilePropertyName == "NoImpact")
			{
				return "No_Impact";
			}
			if (mobilePropertyName == "VendorContact")
			{
				return "Vendor_Contact";
			}
			if (mobilePropertyName == "VendorContactID")
			{
				return "Vendor_Contact_ID";
			}
			if (mobilePropertyName == "CdMisc")
			{
				return "Cd_Misc";
			}
			if (mobilePropertyName == "CdMiscDate")
			{
				return "Cd_Misc_Date";
			}
			if (mobilePropertyName == "CdMiscText")
			{
				return "Cd_Misc_Text";
			}
			if (mobilePropertyName == "CdMiscList")
			{
				return "Cd_Misc_List";
			}
			if (mobilePropertyName == "CdMiscAmount")
			{
				return "Cd_Misc_Amount";
			}
			if (mobilePropertyName == "CdMiscContact")
			{
				return "Cd_Misc_Contact";
			}
			if (mobilePropertyName == "CdMiscContactID")
			{
				return "Cd_Misc_Contact_ID";
			}
			if (mobilePropertyName == "UserLaAmt")
			{
				return "User_La_Amt";
			}
			if (mobilePropertyName == "UserLaCostAmt")
			{
				return "User_La_Cost_Amt";
			}
			if (mobilePropertyName == "UserMaAmt")
			{
				return "User_Ma_Amt";
			}
			if (mobilePropertyName == "UserMaCostAmt")
			{
				return "User_Ma_Cost_Amt";
			}
			if (mobilePropertyName == "UserEqAmt")
			{
				return "User_Eq_Amt";
			}
			if (mobilePropertyName == "UserEqCostAmt")
			{
				return "User_Eq_Cost_Amt";
			}
			if (mobilePropertyName == "UserSuAmt")
			{
				return "User_Su_Amt";
			}
			if (mobilePropertyName == "UserSuCostAmt")
			{
				return "User_Su_Cost_Amt";
			}
			if (mobilePropertyName == "UserOtAmt")
			{
				return "User_Ot_Amt";
			}
			// Here the word order differs from the property name: UserCostOtAmt maps to
			// User_Cost_Ot_Amt, and UserCostOvAmt below follows the same shape.
			if (mobilePropertyName == "UserCostOtAmt")
			{
				return "User_Cost_Ot_Amt";
			}
			if (mobilePropertyName == "UserOvAmt")
			{
				return "User_Ov_Amt";
			}
			if (mobilePropertyName == "UserCostOvAmt")
			{
				return "User_Cost_Ov_Amt";
			}
			if (mobilePropertyName == "CommitmentCO")
			{
				return "Commitment_CO";
			}
			if (mobilePropertyName == "CommitmentCOIndex")
			{
				return "Commitment_CO_Index";
			}
			if (mobilePropertyName == "CommitmentCODetailIndex")
			{
				return "Commitment_CO_Detail_Index";
			}
			// The column name contains a double underscore, so it cannot be derived by inserting
			// one underscore between the words.
			if (mobilePropertyName == "PhaseCodeItem")
			{
				return "Phase_Code__Item";
			}
			if (mobilePropertyName == "OperatorStamp")
			{
				return "Operator_Stamp";
			}
			if (mobilePropertyName == "DateStamp")
			{
				return "Date_Stamp";
			}
			if (mobilePropertyName == "TimeStamp")
			{
				return "Time_Stamp";
			}
			// Fallthrough for names that need no translation or are unknown; callers get the input
			// back and cannot tell the two cases apart.
			return mobilePropertyName;
		}
		/// <summary>
		/// Maps the property name first, then reports true only for Row_ID,
		/// Change_Request_Detail_Index, Change_Request_Index and Sequence, the columns that have
		/// keyed lookups above. For example, ChangeRequestIndex maps to Change_Request_Index and
		/// returns true, while CostCode maps to Cost_Code and returns false.
		/// </summary>
		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			var sqlColumnName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);

			if (sqlColumnName == "Row_ID")
				return true;

			if (sqlColumnName == "Change_Request_Detail_Index")
				return true;

			if (sqlColumnName == "Change_Request_Index")
				return true;

			if (sqlColumnName == "Sequence")
				return true;

			return false;
		}
	}
}
