using System;
using System.Collections;
using System.Collections.Generic;
using Sage.SQL;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;
using ComparisonOperator = Sage.SQL.ComparisonOperator;
using Database = Sage.SQL.Database;
using DyadicOperator = Sage.SQL.DyadicOperator;
using Exception = System.Exception;
using Guid = System.Guid;
using IComparer = System.Collections.IComparer;
using JsonIgnoreAttribute = Newtonsoft.Json.JsonIgnoreAttribute;
using Math = System.Math;
using OrderByDirection = Sage.SQL.OrderByDirection;
using ProgressControl = Sage.Threading.Tasks.ProgressControl;
using Regex = System.Text.RegularExpressions.Regex;
using Type = System.Type;

namespace Sage.ALLAREL.dbo
{
	[GeneratedCode("Thoth", "1.0.0.0")]
	public class JCM_MASTER__COST_CODE_Thin : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
	{
		#region global::getters/setters

		public string Job
		{
			get
			{
				return _Job;
			}
			set
			{
				if (value != null && value.Length > 15)
				{
					throw new System.ArgumentOutOfRangeException("Job", "Sage.ALLAREL.dbo.JCM_MASTER__COST_CODE_Thin.Job.Length cannot be greater than 15.");
				}
				_Job = value;
				_Modified = DateTime.UtcNow;
			}
		}
		private string _Job;

		public string Extra
		{
			get
			{
				return _Extra;
			}
			set
			{
				if (value != null && value.Length > 15)
				{
					throw new System.ArgumentOutOfRangeException("Extra", "Sage.ALLAREL.dbo.JCM_MASTER__COST_CODE_Thin.Extra.Length cannot be greater than 15.");
				}
				_Extra = value;
				_Modified = DateTime.UtcNow;
			}
		}
		private string _Extra;

		[JsonIgnore]
		public string Cost_Code
		{
			get
			{
				return _Cost_Code;
			}
			set
			{
				if (value != null && value.Length > 17)
				{
					throw new System.ArgumentOutOfRangeException("Cost_Code", "Sage.ALLAREL.dbo.JCM_MASTER__COST_CODE_Thin.Cost_Code.Length cannot be greater than 17.");
				}
				_Cost_Code = value;
				_Modified = DateTime.UtcNow;
			}
		}
		private string _Cost_Code;

		/// <summary>
		/// Same as Cost_Code
		/// </summary>
		public string CostCode
		{
			get
			{
				return Cost_Code;
			}
			set
			{
				Cost_Code = value;
			}
		}
		public string Description
		{
			get
			{
				return _Description;
			}
			set
			{
				if (value != null && value.Length > 35)
				{
					throw new System.ArgumentOutOfRangeException("Description", "Sage.ALLAREL.dbo.JCM_MASTER__COST_CODE_Thin.Description.Length cannot be greater than 35.");
				}
				_Description = value;
				_Modified = DateTime.UtcNow;
			}
		}
		private string _Description;

		[JsonIgnore]
		public string Production_Unit_Desc
		{
			get
			{
				return _Production_Unit_Desc;
			}
			set
			{
				if (value != null && value.Length > 11)
				{
					throw new System.ArgumentOutOfRangeException("Production_Unit_Desc", "Sage.ALLAREL.dbo.JCM_MASTER__COST_CODE_Thin.Production_Unit_Desc.Length cannot be greater than 11.");
				}
				_Production_Unit_Desc = value;
				_Modified = DateTime.UtcNow;
			}
		}
		private string _Production_Unit_Desc;

		/// <summary>
		/// Same as Production_Unit_Desc
		/// </summary>
		public string ProductionUnitDesc
		{
			get
			{
				return Production_Unit_Desc;
			}
			set
			{
				Production_Unit_Desc = value;
			}
		}

		[JsonIgnore]
		public bool? Group_Cost_Code
		{
			get
			{
				return _Group_Cost_Code;
			}
			set
			{
				_Group_Cost_Code = value;
				_Modified = DateTime.UtcNow;
			}
		}
		private bool? _Group_Cost_Code;

		/// <summary>
		/// Same as Group_Cost_Code
		/// </summary>
		public bool? GroupCostCode
		{
			get
			{
				return Group_Cost_Code;
			}
			set
			{
				Group_Cost_Code = value;
			}
		}

		[JsonIgnore]
		public string Accumulate_As
		{
			get
			{
				return _Accumulate_As;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Accumulate_As", "Sage.ALLAREL.dbo.JCM_MASTER__COST_CODE_Thin.Accumulate_As.Length cannot be greater than 25.");
				}
				_Accumulate_As = value;
				_Modified = DateTime.UtcNow;
			}
		}
		private string _Accumulate_As;

		/// <summary>
		/// Same as Accumulate_As
		/// </summary>
		public string AccumulateAs
		{
			get
			{
				return Accumulate_As;
			}
			set
			{
				Accumulate_As = value;
			}
		}

		[JsonIgnore]
		public string Cost_Unit_Description
		{
			get
			{
				return _Cost_Unit_Description;
			}
			set
			{
				if (value != null && value.Length > 11)
				{
					throw new System.ArgumentOutOfRangeException("Cost_Unit_Description", "Sage.ALLAREL.dbo.JCM_MASTER__COST_CODE_Thin.Cost_Unit_Description.Length cannot be greater than 11.");
				}
				_Cost_Unit_Description = value;
				_Modified = DateTime.UtcNow;
			}
		}
		private string _Cost_Unit_Description;

		/// <summary>
		/// Same as Cost_Unit_Description
		/// </summary>
		public string CostUnitDescription
		{
			get
			{
				return Cost_Unit_Description;
			}
			set
			{
				Cost_Unit_Description = value;
			}
		}
		public string Row_ID
		{
			get
			{
				return _Row_ID;
			}
			set
			{
				if (value != null && value.Length > 41)
				{
					throw new System.ArgumentOutOfRangeException("Row_ID", "Sage.ALLAREL.dbo.JCM_MASTER__COST_CODE_Thin.Row_ID.Length cannot be greater than 41.");
				}
				_Row_ID = value;
				_Modified = DateTime.UtcNow;
			}
		}
		private string _Row_ID;
		public string Row_Version
		{
			get
			{
				return _Row_Version;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Row_Version", "Sage.ALLAREL.dbo.JCM_MASTER__COST_CODE_Thin.Row_Version.Length cannot be greater than 25.");
				}
				_Row_Version = value;
				_Modified = DateTime.UtcNow;
			}
		}
		private string _Row_Version;

		#endregion


		#region Select::{Id, Job, Extra, Cost_Code, Group_Cost_Code, Job_Extra, Job_Extra_Cost_Code, Row_ID}

		public static JCM_MASTER__COST_CODE_Thin.PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			var result = new JCM_MASTER__COST_CODE_Thin.PrimaryKeyContainer();

			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COST_CODE_Thin¦S]"))
				{
					if (reader.HasRows)
					{
						JCM_MASTER__COST_CODE_Thin.Read(reader, result);
					}
				}
			}

			result._Dirty = false;
			return result;
		}

		public static List<JCM_MASTER__COST_CODE_Thin> SelectList(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			var result = new List<JCM_MASTER__COST_CODE_Thin>();

			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COST_CODE_Thin¦S]"))
				{
					if (reader.HasRows)
					{
						JCM_MASTER__COST_CODE_Thin.Read(reader, result);
					}
				}
			}

			return result;
		}

		public static JCM_MASTER__COST_CODE_Thin SelectOne_By_Id(Sage.SQL.Transaction transaction, Guid id)
		{
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COST_CODE_Thin¦B¦_Id]"))
				{
					if (reader.HasRows)
					{
						if (reader.Read())
						{
							var item = new JCM_MASTER__COST_CODE_Thin();
							JCM_MASTER__COST_CODE_Thin.Read(reader, item);
							return item;
						}
					}
				}
			}

			return null;
		}

		public static JCM_MASTER__COST_CODE_Thin.PrimaryKeyContainer Select_By_Job(Sage.SQL.Transaction transaction, string Job, int skip = 0, int take = int.MaxValue)
		{
			var result = new JCM_MASTER__COST_CODE_Thin.PrimaryKeyContainer();

			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Job", Job);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COST_CODE_Thin¦B¦Job]"))
				{
					if (reader.HasRows)
					{
						JCM_MASTER__COST_CODE_Thin.Read(reader, result);
					}
				}
			}

			return result;
		}

		public static JCM_MASTER__COST_CODE_Thin.PrimaryKeyContainer Select_By_Extra(Sage.SQL.Transaction transaction, string Extra, int skip = 0, int take = int.MaxValue)
		{
			var result = new JCM_MASTER__COST_CODE_Thin.PrimaryKeyContainer();

			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Extra", Extra);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COST_CODE_Thin¦B¦Extra]"))
				{
					if (reader.HasRows)
					{
						JCM_MASTER__COST_CODE_Thin.Read(reader, result);
					}
				}
			}

			return result;
		}

		public static JCM_MASTER__COST_CODE_Thin.PrimaryKeyContainer Select_By_Cost_Code(Sage.SQL.Transaction transaction, string Cost_Code, int skip = 0, int take = int.MaxValue)
		{
			var result = new JCM_MASTER__COST_CODE_Thin.PrimaryKeyContainer();

			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Cost_Code", Cost_Code);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COST_CODE_Thin¦B¦Cost_Code]"))
				{
					if (reader.HasRows)
					{
						JCM_MASTER__COST_CODE_Thin.Read(reader, result);
					}
				}
			}

			return result;
		}

		public static JCM_MASTER__COST_CODE_Thin.PrimaryKeyContainer Select_By_Group_Cost_Code(Sage.SQL.Transaction transaction, bool? Group_Cost_Code, int skip = 0, int take = int.MaxValue)
		{
			var result = new JCM_MASTER__COST_CODE_Thin.PrimaryKeyContainer();

			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Group_Cost_Code", Group_Cost_Code);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COST_CODE_Thin¦B¦Group_Cost_Code]"))
				{
					if (reader.HasRows)
					{
						JCM_MASTER__COST_CODE_Thin.Read(reader, result);
					}
				}
			}

			return result;
		}

		public static JCM_MASTER__COST_CODE_Thin.PrimaryKeyContainer Select_By_Job_Extra(Sage.SQL.Transaction transaction, string Job, string Extra, int skip = 0, int take = int.MaxValue)
		{
			var result = new JCM_MASTER__COST_CODE_Thin.PrimaryKeyContainer();

			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Job", Job);
				command.SetParameter("Extra", Extra);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COST_CODE_Thin¦B¦Job¦Extra]"))
				{
					if (reader.HasRows)
					{
						JCM_MASTER__COST_CODE_Thin.Read(reader, result);
					}
				}
			}

			return result;
		}

		public static JCM_MASTER__COST_CODE_Thin SelectOne_By_Row_ID(Sage.SQL.Transaction transaction, string Row_ID)
		{

			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", Row_ID);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COST_CODE_Thin¦B¦Row_ID]"))
				{
					if (reader.HasRows)
					{
						if (reader.Read())
						{
							var item = new JCM_MASTER__COST_CODE_Thin();
							JCM_MASTER__COST_CODE_Thin.Read(reader, item);
							return item;
						}
					}
				}
			}

			return null;
		}

		public static List<JCM_MASTER__COST_CODE_Thin> SelectList_By_Job(Sage.SQL.Transaction transaction, string Job, int skip = 0, int take = int.MaxValue)
		{
			var result = new List<JCM_MASTER__COST_CODE_Thin>();

			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Job", Job);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COST_CODE_Thin¦B¦Job]"))
				{
					if (reader.HasRows)
					{
						JCM_MASTER__COST_CODE_Thin.Read(reader, result);
					}
				}
			}

			return result;
		}

		public static List<JCM_MASTER__COST_CODE_Thin> SelectList_By_Extra(Sage.SQL.Transaction transaction, string Extra, int skip = 0, int take = int.MaxValue)
		{
			var result = new List<JCM_MASTER__COST_CODE_Thin>();

			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Extra", Extra);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COST_CODE_Thin¦B¦Extra]"))
				{
					if (reader.HasRows)
					{
						JCM_MASTER__COST_CODE_Thin.Read(reader, result);
					}
				}
			}

			return result;
		}

		public static List<JCM_MASTER__COST_CODE_Thin> SelectList_By_Cost_Code(Sage.SQL.Transaction transaction, string Cost_Code, int skip = 0, int take = int.MaxValue)
		{
			var result = new List<JCM_MASTER__COST_CODE_Thin>();

			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Cost_Code", Cost_Code);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COST_CODE_Thin¦B¦Cost_Code]"))
				{
					if (reader.HasRows)
					{
						JCM_MASTER__COST_CODE_Thin.Read(reader, result);
					}
				}
			}

			return result;
		}

		public static List<JCM_MASTER__COST_CODE_Thin> SelectList_By_Group_Cost_Code(Sage.SQL.Transaction transaction, bool? Group_Cost_Code, int skip = 0, int take = int.MaxValue)
		{
			var result = new List<JCM_MASTER__COST_CODE_Thin>();

			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Group_Cost_Code", Group_Cost_Code);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COST_CODE_Thin¦B¦Group_Cost_Code]"))
				{
					if (reader.HasRows)
					{
						JCM_MASTER__COST_CODE_Thin.Read(reader, result);
					}
				}
			}

			return result;
		}

		public static List<JCM_MASTER__COST_CODE_Thin> SelectList_By_Job_Extra(Sage.SQL.Transaction transaction, string Job, string Extra, int skip = 0, int take = int.MaxValue)
		{
			var result = new List<JCM_MASTER__COST_CODE_Thin>();

			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Job", Job);
				command.SetParameter("Extra", Extra);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COST_CODE_Thin¦B¦Job¦Extra]"))
				{
					if (reader.HasRows)
					{
						JCM_MASTER__COST_CODE_Thin.Read(reader, result);
					}
				}
			}

			return result;
		}

		public static JCM_MASTER__COST_CODE_Thin SelectOne_By_Job_Extra_Cost_Code(Sage.SQL.Transaction transaction, string Job, string Extra, string Cost_Code)
		{

			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Job", Job);
				command.SetParameter("Extra", Extra);
				command.SetParameter("Cost_Code", Cost_Code);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COST_CODE_Thin¦B¦Job¦Extra¦Cost_Code]"))
				{
					if (reader.HasRows)
					{
						if (reader.Read())
						{
							var item = new JCM_MASTER__COST_CODE_Thin();
							JCM_MASTER__COST_CODE_Thin.Read(reader, item);
							return item;
						}
					}
				}
			}

			return null;
		}


		#endregion


		#region SelectBy-$Criteria

		#region Select-$WithCriteriaOrderBy
		public static JCM_MASTER__COST_CODE_Thin.PrimaryKeyContainer Select_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, JCM_MASTER__COST_CODE_Thin.WhereTerms whereTerms, JCM_MASTER__COST_CODE_Thin.OrderByTerms orderBy)
		{
			var result = new JCM_MASTER__COST_CODE_Thin.PrimaryKeyContainer();

			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new JCM_MASTER__COST_CODE_Thin.WhereTerms();
				}

				if (orderBy == null)
				{
					orderBy = new JCM_MASTER__COST_CODE_Thin.OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}

				bool needTotalCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

				whereTerms.BindParameters(command);
				string preamble = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					preamble = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				string totalCountSelect = string.Empty;
				if (needTotalCount)
				{
					totalCountSelect = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[JCM_MASTER__COST_CODE_Thin] {0};", whereTerms);
				}

				string sqlToExecute = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[JCM_MASTER__COST_CODE_Thin.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[JCM_MASTER__COST_CODE_Thin] {0} {1};
EXEC [dbo].[JCM_MASTER__COST_CODE_Thin¦B¦_Ids] @_Ids;", whereTerms, orderBy, preamble, totalCountSelect);
				sqlToExecute = transaction.Connection.Database.AdjustCollation(sqlToExecute);
				using (var reader = command.ExecuteQuery(sqlToExecute))
				{
					if (needTotalCount)
					{
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}

						if (!reader.NextResult()) // need to advance to next result set
						{
							return result;
						}

						if (reader.HasRows)
						{
							JCM_MASTER__COST_CODE_Thin.Read(reader, result);
						}
					}
					else // don't need total count, just contents of result set
					{
						if (reader.HasRows)
						{
							JCM_MASTER__COST_CODE_Thin.Read(reader, result);
						}

						orderBy.TotalRowCount = result.Count;
					}
				}
			}

			return result;
		}

		public static List<JCM_MASTER__COST_CODE_Thin> SelectList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, JCM_MASTER__COST_CODE_Thin.WhereTerms whereTerms, JCM_MASTER__COST_CODE_Thin.OrderByTerms orderBy)
		{
			var result = new List<JCM_MASTER__COST_CODE_Thin>();

			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new JCM_MASTER__COST_CODE_Thin.WhereTerms();
				}

				if (orderBy == null)
				{
					orderBy = new JCM_MASTER__COST_CODE_Thin.OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}

				bool needTotalCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

				whereTerms.BindParameters(command);
				string preamble = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					preamble = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				string totalCountSelect = string.Empty;
				if (needTotalCount)
				{
					totalCountSelect = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[JCM_MASTER__COST_CODE_Thin] {0};", whereTerms);
				}

				string sqlToExecute = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[JCM_MASTER__COST_CODE_Thin.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[JCM_MASTER__COST_CODE_Thin] {0} {1};
EXEC [dbo].[JCM_MASTER__COST_CODE_Thin¦B¦_Ids] @_Ids;", whereTerms, orderBy, preamble, totalCountSelect);
				sqlToExecute = transaction.Connection.Database.AdjustCollation(sqlToExecute);
				using (var reader = command.ExecuteQuery(sqlToExecute))
				{
					if (needTotalCount)
					{
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}

						if (!reader.NextResult()) // need to advance to next result set
						{
							return result;
						}

						if (reader.HasRows)
						{
							JCM_MASTER__COST_CODE_Thin.Read(reader, result);
						}
					}
					else // don't need total count, just contents of result set
					{
						if (reader.HasRows)
						{
							JCM_MASTER__COST_CODE_Thin.Read(reader, result);
						}

						orderBy.TotalRowCount = result.Count;
					}
				}
			}

			return result;
		}

		public static JCM_MASTER__COST_CODE_Thin.EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, JCM_MASTER__COST_CODE_Thin.WhereTerms whereTerms, JCM_MASTER__COST_CODE_Thin.OrderByTerms orderBy)
		{
			if (orderBy == null)
			{
				orderBy = new JCM_MASTER__COST_CODE_Thin.OrderByTerms();
				orderBy.Add(JCM_MASTER__COST_CODE_Thin.SQLColumns._Id, OrderByDirection.Ascending);
			}

			var list = SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy);
			return new JCM_MASTER__COST_CODE_Thin.EnhancedList(list) { TotalRowCount = orderBy.TotalRowCount };
		}

		public static JCM_MASTER__COST_CODE_Thin.EnhancedList GridSearch(Sage.SQL.Transaction transaction, JCM_MASTER__COST_CODE_Thin.WhereTerms whereTerms, JCM_MASTER__COST_CODE_Thin.OrderByTerms orderBy, List<JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns> searchColumns, string criteria)
		{
			const string regExPattern = @"(?<match>[^\s""]+)|""(?<match>[^""]*)""";
			Regex regex = new Regex(regExPattern, System.Text.RegularExpressions.RegexOptions.None);
			var regexMatches = regex.Matches(criteria).Cast<System.Text.RegularExpressions.Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();

			JCM_MASTER__COST_CODE_Thin.WhereTerms searchTerms = new JCM_MASTER__COST_CODE_Thin.WhereTerms(DyadicOperator.Or);
			foreach (JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns column in searchColumns)
			{
				JCM_MASTER__COST_CODE_Thin.WhereTerms searchWordsPerColumnTerms = new JCM_MASTER__COST_CODE_Thin.WhereTerms(DyadicOperator.And);
				foreach (string criteriaPart in regexMatches.Where(x => !string.IsNullOrEmpty(x)))
				{
					searchWordsPerColumnTerms.Add(column, ComparisonOperator.Contains, criteriaPart);
				}
				searchTerms.Add(searchWordsPerColumnTerms);
			}

			JCM_MASTER__COST_CODE_Thin.WhereTerms innerWhereTerms = new JCM_MASTER__COST_CODE_Thin.WhereTerms(DyadicOperator.And);
			if (whereTerms != null && whereTerms.ToString().Length > 0)
			{
				innerWhereTerms.Add(whereTerms);
			}
			if (searchColumns.Count > 0 && regexMatches.Any(x => !string.IsNullOrEmpty(x)))
			{
				innerWhereTerms.Add(searchTerms);
			}

			JCM_MASTER__COST_CODE_Thin.EnhancedList records = JCM_MASTER__COST_CODE_Thin.SelectEnhancedList_WithCriteriaOrderBy(transaction, innerWhereTerms, orderBy);
			return records;
		}

		#endregion


		#region Selecting

		public static Guid Get_Id(Sage.SQL.Transaction transaction, string rowId)
		{
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", rowId);

				var result = command.ExecuteScalar("SELECT [_Id] FROM [dbo].[JCM_MASTER__COST_CODE_Thin] WHERE [Row_ID] = @Row_ID;");
				return (Guid)result;
			}
		}

		public static long SelectCount_WithCriteria(Sage.SQL.Transaction transaction, JCM_MASTER__COST_CODE_Thin.WhereTerms whereTerms)
		{
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new JCM_MASTER__COST_CODE_Thin.WhereTerms();
				}

				whereTerms.BindParameters(command);
				string sql = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[JCM_MASTER__COST_CODE_Thin] {0};", whereTerms);
				if (whereTerms.NeedsDateNow())
				{
					sql = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				}
				sql = transaction.Connection.Database.AdjustCollation(sql);
				var result = command.ExecuteScalar(sql);
				return (long)result;
			}
		}

		public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction, JCM_MASTER__COST_CODE_Thin.WhereTerms whereTerms)
		{
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new JCM_MASTER__COST_CODE_Thin.WhereTerms();
				}

				whereTerms.BindParameters(command);
				string sql = string.Format(@"IF (EXISTS(SELECT * FROM [dbo].[JCM_MASTER__COST_CODE_Thin] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
				if (whereTerms.NeedsDateNow())
				{
					sql = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				}
				sql = transaction.Connection.Database.AdjustCollation(sql);
				var result = command.ExecuteScalar(sql);
				return (bool)result;
			}
		}
		#endregion

		#endregion

		public string[] SQLColumnNamesList
		{
			get
			{
				return SQLColumnNames;
			}
		}
		private static readonly string[] metaDataTaskPermissions = {
				"Sage.ALLAREL.dbo.JCM_MASTER__COST_CODE_Thin¦UnitTest",
				"MP > Field Reports",
				"MP > Mobile Projects",
				};

		public static string[] SQLColumnNames { get; } = {
		"_Id",
		"_RowVersion",
		"Job",
		"Extra",
		"Cost_Code",
		"Description",
		"Production_Unit_Desc",
		"Group_Cost_Code",
		"Accumulate_As",
		"Cost_Unit_Description",
		"Row_ID",
		"Row_Version",
		};

		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			if (mobilePropertyName == "CostCode")
			{
				return "Cost_Code";
			}
			else if (mobilePropertyName == "ProductionUnitDesc")
			{
				return "Production_Unit_Desc";
			}
			else if (mobilePropertyName == "GroupCostCode")
			{
				return "Group_Cost_Code";
			}
			else if (mobilePropertyName == "AccumulateAs")
			{
				return "Accumulate_As";
			}
			else if (mobilePropertyName == "CostUnitDescription")
			{
				return "Cost_Unit_Description";
			}

			return mobilePropertyName;
		}

		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			string sqlName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
			switch (sqlName)
			{
			case "Row_ID":
			case "Job":
			case "Extra":
			case "Cost_Code":
			case "Group_Cost_Code":
				return true;
			default:
				break;
			}
			return false;
		}

		#region Column Information

		public class ColumnInformation
		{
			public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((JCM_MASTER__COST_CODE_Thin.SQLColumns)Enum.Parse(typeof(JCM_MASTER__COST_CODE_Thin.SQLColumns), columnName, ignoreCase));
			}

			public static Sage.SQL.Column GetFromEnum(JCM_MASTER__COST_CODE_Thin.SQLColumns column)
			{
				switch (column)
				{
				case JCM_MASTER__COST_CODE_Thin.SQLColumns._Id:
					return _Id;
				case JCM_MASTER__COST_CODE_Thin.SQLColumns._RowVersion:
					return _RowVersion;
				case JCM_MASTER__COST_CODE_Thin.SQLColumns.Job:
					return Job;
				case JCM_MASTER__COST_CODE_Thin.SQLColumns.Extra:
					return Extra;
				case JCM_MASTER__COST_CODE_Thin.SQLColumns.Cost_Code:
					return Cost_Code;
				case JCM_MASTER__COST_CODE_Thin.SQLColumns.Description:
					return Description;
				case JCM_MASTER__COST_CODE_Thin.SQLColumns.Production_Unit_Desc:
					return Production_Unit_Desc;
				case JCM_MASTER__COST_CODE_Thin.SQLColumns.Group_Cost_Code:
					return Group_Cost_Code;
				case JCM_MASTER__COST_CODE_Thin.SQLColumns.Accumulate_As:
					return Accumulate_As;
				case JCM_MASTER__COST_CODE_Thin.SQLColumns.Cost_Unit_Description:
					return Cost_Unit_Description;
				case JCM_MASTER__COST_CODE_Thin.SQLColumns.Row_ID:
					return Row_ID;
				case JCM_MASTER__COST_CODE_Thin.SQLColumns.Row_Version:
					return Row_Version;
				default:
					throw new InvalidOperationException("Unknown SQL column Name");
				}
			}

			public static Sage.SQL.Column GetFromIndexedEnum(JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns column)
			{
				switch (column)
				{
				case JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns._Id:
					return _Id;
				case JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns.Job:
					return Job;
				case JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns.Extra:
					return Extra;
				case JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns.Cost_Code:
					return Cost_Code;
				case JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns.Group_Cost_Code:
					return Group_Cost_Code;
				case JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns.Row_ID:
					return Row_ID;
				default:
					throw new InvalidOperationException("Unknown indexed SQL column Name");
				}
			}

			public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column("_Id", Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
			public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column("_RowVersion", Datatype.VarBinary, false, null, null, null, null, null, null);
			public static readonly Sage.SQL.Column Job = new Sage.SQL.Column("Job", Datatype.NVarchar, true, 0, 15, null, null, null, null);
			public static readonly Sage.SQL.Column Extra = new Sage.SQL.Column("Extra", Datatype.NVarchar, true, 0, 15, null, null, null, null);
			public static readonly Sage.SQL.Column Cost_Code = new Sage.SQL.Column("Cost_Code", Datatype.NVarchar, true, 0, 17, null, null, null, null);
			public static readonly Sage.SQL.Column Description = new Sage.SQL.Column("Description", Datatype.NVarchar, true, 0, 35, null, null, null, null);
			public static readonly Sage.SQL.Column Production_Unit_Desc = new Sage.SQL.Column("Production_Unit_Desc", Datatype.NVarchar, true, 0, 11, null, null, null, null);
			public static readonly Sage.SQL.Column Group_Cost_Code = new Sage.SQL.Column("Group_Cost_Code", Datatype.Bit, true, null, null, null, null, null, null);
			public static readonly Sage.SQL.Column Accumulate_As = new Sage.SQL.Column("Accumulate_As", Datatype.NVarchar, true, 0, 25, null, null, null, null);
			public static readonly Sage.SQL.Column Cost_Unit_Description = new Sage.SQL.Column("Cost_Unit_Description", Datatype.NVarchar, true, 0, 11, null, null, null, null);
			public static readonly Sage.SQL.Column Row_ID = new Sage.SQL.Column("Row_ID", Datatype.NVarchar, true, 0, 41, null, null, null, null);
			public static readonly Sage.SQL.Column Row_Version = new Sage.SQL.Column("Row_Version", Datatype.NVarchar, true, 0, 25, null, null, null, null);
		}

		#endregion

		#region Reader Helper Accessors

		#region Read Methods

		public static void Read(Reader reader, JCM_MASTER__COST_CODE_Thin item, ref int columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			{
				if (!reader.IsDBNull(columnIndex))
				{
					item.Job = reader.GetString(columnIndex);
				}
				else
				{
					item.Job = null;
				}
				columnIndex++;
			}
			{
				if (!reader.IsDBNull(columnIndex))
				{
					item.Extra = reader.GetString(columnIndex);
				}
				else
				{
					item.Extra = null;
				}
				columnIndex++;
			}
			{
				if (!reader.IsDBNull(columnIndex))
				{
					item.Cost_Code = reader.GetString(columnIndex);
				}
				else
				{
					item.Cost_Code = null;
				}
				columnIndex++;
			}
			{
				if (!reader.IsDBNull(columnIndex))
				{
					item.Description = reader.GetString(columnIndex);
				}
				else
				{
					item.Description = null;
				}
				columnIndex++;
			}
			{
				if (!reader.IsDBNull(columnIndex))
				{
					item.Production_Unit_Desc = reader.GetString(columnIndex);
				}
				else
				{
					item.Production_Unit_Desc = null;
				}
				columnIndex++;
			}
			{
				if (!reader.IsDBNull(columnIndex))
				{
					item.Group_Cost_Code = reader.GetBoolean(columnIndex);
				}
				else
				{
					item.Group_Cost_Code = null;
				}
				columnIndex++;
			}
			{
				if (!reader.IsDBNull(columnIndex))
				{
					item.Accumulate_As = reader.GetString(columnIndex);
				}
				else
				{
					item.Accumulate_As = null;
				}
				columnIndex++;
			}
			{
				if (!reader.IsDBNull(columnIndex))
				{
					item.Cost_Unit_Description = reader.GetString(columnIndex);
				}
				else
				{
					item.Cost_Unit_Description = null;
				}
				columnIndex++;
			}
			{
				if (!reader.IsDBNull(columnIndex))
				{
					item.Row_ID = reader.GetString(columnIndex);
				}
				else
				{
					item.Row_ID = null;
				}
				columnIndex++;
			}
			{
				if (!reader.IsDBNull(columnIndex))
				{
					item.Row_Version = reader.GetString(columnIndex);
				}
				else
				{
					item.Row_Version = null;
				}
				columnIndex++;
			}

			reader.Command.Transaction.EnrollRecord(item);
		}

		public static void Read(Reader reader, JCM_MASTER__COST_CODE_Thin item)
		{
			int columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}

		public static void Read(Reader reader, PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				var columnIndex = 0;
				var sageTransferObject = new JCM_MASTER__COST_CODE_Thin();
				sageTransferObject.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, sageTransferObject, ref columnIndex);
				result.Add(sageTransferObject._Id, sageTransferObject);
			}

			result._Dirty = false;
		}

		public static void Read(Reader reader, List<JCM_MASTER__COST_CODE_Thin> orderedResult)
		{
			while (reader.Read())
			{
				var columnIndex = 0;
				var sageTransferObject = new JCM_MASTER__COST_CODE_Thin();
				sageTransferObject.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, sageTransferObject, ref columnIndex);
				orderedResult.Add(sageTransferObject);
			}
		}

		#endregion

		#region Cast Helper Methods

		private static object[] CastColumn(IndexedSQLColumns column, object[] values)
		{
			var columnValues = new List<object>(values.Length);
			foreach (var value in values)
			{
				switch (column)
				{
				case IndexedSQLColumns.Job:
					columnValues.Add(Convert.ToString(value));
					break;
				case IndexedSQLColumns.Extra:
					columnValues.Add(Convert.ToString(value));
					break;
				case IndexedSQLColumns.Cost_Code:
					columnValues.Add(Convert.ToString(value));
					break;
				case IndexedSQLColumns.Group_Cost_Code:
					columnValues.Add(Convert.ToBoolean(value));
					break;
				case IndexedSQLColumns.Row_ID:
					columnValues.Add(Convert.ToString(value));
					break;
				default:
					columnValues.Add(value);
					break;
				}
			}
			return columnValues.ToArray();
		}

		private static object[] CastColumn(SQLColumns column, object[] values)
		{
			var columnValues = new List<object>(values.Length);
			foreach (var value in values)
			{
				switch (column)
				{
				case SQLColumns._Id:
					columnValues.Add(Guid.Parse(value.ToString()));
					break;
				case SQLColumns.Job:
					columnValues.Add(Convert.ToString(value));
					break;
				case SQLColumns.Extra:
					columnValues.Add(Convert.ToString(value));
					break;
				case SQLColumns.Cost_Code:
					columnValues.Add(Convert.ToString(value));
					break;
				case SQLColumns.Description:
					columnValues.Add(Convert.ToString(value));
					break;
				case SQLColumns.Production_Unit_Desc:
					columnValues.Add(Convert.ToString(value));
					break;
				case SQLColumns.Group_Cost_Code:
					columnValues.Add(Convert.ToBoolean(value));
					break;
				case SQLColumns.Accumulate_As:
					columnValues.Add(Convert.ToString(value));
					break;
				case SQLColumns.Cost_Unit_Description:
					columnValues.Add(Convert.ToString(value));
					break;
				case SQLColumns.Row_ID:
					columnValues.Add(Convert.ToString(value));
					break;
				case SQLColumns.Row_Version:
					columnValues.Add(Convert.ToString(value));
					break;
				default:
					columnValues.Add(value);
					break;
				}
			}
			return columnValues.ToArray();
		}

		#endregion

		#endregion

		#region Write/Sync Methods

		#endregion

		#region Non-Generated Content
		public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
		{
			#region Conversion Ctors
			public PrimaryKey(JCM_MASTER__COST_CODE_Thin.PrimaryKey other)
				: base(other)
			{
			}

			public PrimaryKey(JCM_MASTER__COST_CODE_Thin item)
				: base(item)
			{
			}
			#endregion

			#region Ctors
			public PrimaryKey(Guid id)
				: base(id)
			{
			}
			#endregion

			#region Implicit Casts to PrimaryKey
			public static implicit operator JCM_MASTER__COST_CODE_Thin.PrimaryKey(Guid id) { return new JCM_MASTER__COST_CODE_Thin.PrimaryKey(id); }
			#endregion

			#region Implicit Casts from PrimaryKey
			public static implicit operator Guid(JCM_MASTER__COST_CODE_Thin.PrimaryKey key) { return key.Id; }
			public static implicit operator JCM_MASTER__COST_CODE_Thin.PrimaryKey(JCM_MASTER__COST_CODE_Thin item) { return new JCM_MASTER__COST_CODE_Thin.PrimaryKey(item._Id); }
			#endregion
		}

		public class PrimaryKeyContainer : System.Collections.Generic.SortedDictionary<JCM_MASTER__COST_CODE_Thin.PrimaryKey, JCM_MASTER__COST_CODE_Thin>
		{
			#region Members
			private bool _dirty;

			#endregion

			#region Ctors

			public PrimaryKeyContainer()
			{
			}

			#endregion

			#region Properties

			public System.Collections.Generic.List<JCM_MASTER__COST_CODE_Thin> ToList()
			{
				return this.Values.ToList();
			}

			public int? TotalCount { get; set; }
			#endregion

			#region Methods

			public new bool _Dirty
			{
				get
				{
					foreach (var sageTransferObject in this.Values)
					{
						if (sageTransferObject._Dirty)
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

			public void EnrollInTransaction(Sage.SQL.Transaction transaction)
			{
				foreach (var sageTransferObject in this.Values)
				{
					transaction.EnrollRecord(sageTransferObject);
				}
			}

			public new void Add(JCM_MASTER__COST_CODE_Thin.PrimaryKey key, JCM_MASTER__COST_CODE_Thin item)
			{
				base.Add(key, item);
				this._dirty = true;
			}

			public void Add(JCM_MASTER__COST_CODE_Thin item)
			{
				base.Add(new JCM_MASTER__COST_CODE_Thin.PrimaryKey(item), item);
				this._dirty = true;
			}

			private System.Collections.Generic.List<JCM_MASTER__COST_CODE_Thin> _deleted = new System.Collections.Generic.List<JCM_MASTER__COST_CODE_Thin>();

			public new void Clear()
			{
				this._deleted.AddRange(this.Values);
				this._dirty = true;
				base.Clear();
			}

			public new bool Remove(JCM_MASTER__COST_CODE_Thin.PrimaryKey key)
			{
				if (!this.ContainsKey(key)) return false;
				this._deleted.Add(this[key]);
				this._dirty = true;
				return base.Remove(key);
			}
			#endregion
		}

		[System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly System.Collections.Generic.List<JCM_MASTER__COST_CODE_Thin> list = new System.Collections.Generic.List<JCM_MASTER__COST_CODE_Thin>();
			public EnhancedList() { }
			public EnhancedList(int capacity) { list.Capacity = capacity; }
			public EnhancedList(System.Collections.Generic.List<JCM_MASTER__COST_CODE_Thin> other) { list = other; }
			public void Add(JCM_MASTER__COST_CODE_Thin item) { this.list.Add(item); }
			public void AddRange(IEnumerable<JCM_MASTER__COST_CODE_Thin> items) { this.list.AddRange(items); }
			public int BinarySearch(JCM_MASTER__COST_CODE_Thin item) { return this.list.BinarySearch(item); }
			public int BinarySearch(JCM_MASTER__COST_CODE_Thin item, System.Collections.Generic.IComparer<JCM_MASTER__COST_CODE_Thin> comparer) { return this.list.BinarySearch(item, comparer); }
			public int BinarySearch(int index, int count, JCM_MASTER__COST_CODE_Thin item, System.Collections.Generic.IComparer<JCM_MASTER__COST_CODE_Thin> comparer) { return this.list.BinarySearch(index, count, item, comparer); }
			public int Capacity { get { return this.list.Capacity; } set { this.list.Capacity = value; } }
			public void Clear() { this.list.Clear(); }
			public bool Contains(JCM_MASTER__COST_CODE_Thin item) { return this.list.Contains(item); }
			public void CopyTo(JCM_MASTER__COST_CODE_Thin[] array) { this.list.CopyTo(array); }
			public void CopyTo(JCM_MASTER__COST_CODE_Thin[] array, int arrayIndex) { this.list.CopyTo(array, arrayIndex); }
			public void CopyTo(int index, JCM_MASTER__COST_CODE_Thin[] array, int arrayIndex, int count) { this.list.CopyTo(index, array, arrayIndex, count); }
			public int Count { get { return this.list.Count; } }
			public bool Exists(System.Predicate<JCM_MASTER__COST_CODE_Thin> match) { return this.list.Exists(match); }
			public JCM_MASTER__COST_CODE_Thin Find(System.Predicate<JCM_MASTER__COST_CODE_Thin> match) { return this.list.Find(match); }
			public System.Collections.Generic.List<JCM_MASTER__COST_CODE_Thin> FindAll(System.Predicate<JCM_MASTER__COST_CODE_Thin> match) { return this.list.FindAll(match); }
			public int FindIndex(System.Predicate<JCM_MASTER__COST_CODE_Thin> match) { return this.list.FindIndex(match); }
			public int FindIndex(int startIndex, System.Predicate<JCM_MASTER__COST_CODE_Thin> match) { return this.list.FindIndex(startIndex, match); }
			public int FindIndex(int startIndex, int count, System.Predicate<JCM_MASTER__COST_CODE_Thin> match) { return this.list.FindIndex(startIndex, count, match); }
			public JCM_MASTER__COST_CODE_Thin FindLast(System.Predicate<JCM_MASTER__COST_CODE_Thin> match) { return this.list.FindLast(match); }
			public int FindLastIndex(System.Predicate<JCM_MASTER__COST_CODE_Thin> match) { return this.list.FindLastIndex(match); }
			public int FindLastIndex(int startIndex, System.Predicate<JCM_MASTER__COST_CODE_Thin> match) { return this.list.FindLastIndex(startIndex, match); }
			public int FindLastIndex(int startIndex, int count, System.Predicate<JCM_MASTER__COST_CODE_Thin> match) { return this.list.FindLastIndex(startIndex, count, match); }
			public void ForEach(System.Action<JCM_MASTER__COST_CODE_Thin> action) { this.list.ForEach(action); }
			public System.Collections.Generic.List<JCM_MASTER__COST_CODE_Thin>.Enumerator GetEnumerator() { return this.list.GetEnumerator(); }
			public System.Collections.Generic.List<JCM_MASTER__COST_CODE_Thin> GetRange(int index, int count) { return this.list.GetRange(index, count); }
			public int IndexOf(JCM_MASTER__COST_CODE_Thin item) { return this.list.IndexOf(item); }
			public int IndexOf(JCM_MASTER__COST_CODE_Thin item, int index) { return this.list.IndexOf(item, index); }
			public int IndexOf(JCM_MASTER__COST_CODE_Thin item, int index, int count) { return this.list.IndexOf(item, index, count); }
			public void Insert(int index, JCM_MASTER__COST_CODE_Thin item) { this.list.Insert(index, item); }
			public void InsertRange(int index, IEnumerable<JCM_MASTER__COST_CODE_Thin> collection) { this.list.InsertRange(index, collection); }
			public int LastIndexOf(JCM_MASTER__COST_CODE_Thin item) { return this.list.LastIndexOf(item); }
			public int LastIndexOf(JCM_MASTER__COST_CODE_Thin item, int index) { return this.list.LastIndexOf(item, index); }
			public int LastIndexOf(JCM_MASTER__COST_CODE_Thin item, int index, int count) { return this.list.LastIndexOf(item, index, count); }
			public bool Remove(JCM_MASTER__COST_CODE_Thin item) { return this.list.Remove(item); }
			public int RemoveAll(System.Predicate<JCM_MASTER__COST_CODE_Thin> match) { return this.list.RemoveAll(match); }
			public void RemoveAt(int index) { this.list.RemoveAt(index); }
			public void RemoveRange(int index, int count) { this.list.RemoveRange(index, count); }
			public void Reverse() { this.list.Reverse(); }
			public void Reverse(int index, int count) { this.list.Reverse(index, count); }
			public void Sort() { this.list.Sort(); }
			public void Sort(System.Comparison<JCM_MASTER__COST_CODE_Thin> comparison) { this.list.Sort(comparison); }
			public void Sort(System.Collections.Generic.IComparer<JCM_MASTER__COST_CODE_Thin> comparer) { this.list.Sort(comparer); }
			public void Sort(int index, int count, System.Collections.Generic.IComparer<JCM_MASTER__COST_CODE_Thin> comparer) { this.list.Sort(index, count, comparer); }
			public JCM_MASTER__COST_CODE_Thin[] ToArray() { return this.list.ToArray(); }
			public void TrimExcess() { this.list.TrimExcess(); }
			public bool TrueForAll(System.Predicate<JCM_MASTER__COST_CODE_Thin> match) { return this.list.TrueForAll(match); }

			public long TotalRowCount { get; set; }

			public static implicit operator System.Collections.Generic.List<JCM_MASTER__COST_CODE_Thin>(JCM_MASTER__COST_CODE_Thin.EnhancedList eList) { return eList.list; }
		}

		public class WhereTerm : Sage.SQL.WhereTerm
		{
			public WhereTerm(string column, string op, params object[] values)
				: base(Enum.Parse(typeof(JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns), column).ToString(), op, JCM_MASTER__COST_CODE_Thin.CastColumn((JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns)Enum.Parse(typeof(JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns), column), values))
			{
			}

			public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values)
				: base(Enum.Parse(typeof(JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns), column).ToString(), op, JCM_MASTER__COST_CODE_Thin.CastColumn((JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns)Enum.Parse(typeof(JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns), column), values))
			{
			}

			public WhereTerm(JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
				: base(column.ToString(), op, JCM_MASTER__COST_CODE_Thin.CastColumn(column, values))
			{
			}

			public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params object[] values)
				: base(column, op, values)
			{
			}
		}

		public class WhereTerms : System.Collections.Generic.List<JCM_MASTER__COST_CODE_Thin.WhereTerm>
		{
			private Sage.SQL.DyadicOperator dyadic = Sage.SQL.DyadicOperator.And;
			private System.Collections.Generic.List<JCM_MASTER__COST_CODE_Thin.WhereTerms> innerTerms = new System.Collections.Generic.List<JCM_MASTER__COST_CODE_Thin.WhereTerms>();

			public WhereTerms()
			{
			}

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
				Add((JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns)Enum.Parse(typeof(JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, false, values);
			}

			public void Add(string columnName, Sage.SQL.ComparisonOperator op, params object[] values)
			{
				Add((JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns)Enum.Parse(typeof(JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns), columnName), op, false, values);
			}

			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				Add((JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns)Enum.Parse(typeof(JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
			}

			public void Add(string columnName, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				Add((JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns)Enum.Parse(typeof(JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns), columnName), op, caseSensitive, values);
			}

			public void Add(JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns column, string op, params object[] values)
			{
				Add(column, (Sage.SQL.ComparisonOperator)op, false, values);
			}

			public void Add(JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
			{
				Add(column, op, false, values);
			}

			public void Add(JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
			{
				Add(column, (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
			}

			public void Add(JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				JCM_MASTER__COST_CODE_Thin.WhereTerm term = new JCM_MASTER__COST_CODE_Thin.WhereTerm(JCM_MASTER__COST_CODE_Thin.ColumnInformation.GetFromIndexedEnum(column), op, values);
				term.CaseSensitive = caseSensitive;
				base.Add(term);
			}

			public void Add(JCM_MASTER__COST_CODE_Thin.WhereTerms inner)
			{
				innerTerms.Add(inner);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns[] columns)
			{
				JCM_MASTER__COST_CODE_Thin.WhereTerms searchTerms = new JCM_MASTER__COST_CODE_Thin.WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach (JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns column in columns)
				{
					searchTerms.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(searchTerms);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				JCM_MASTER__COST_CODE_Thin.WhereTerms searchTerms = new JCM_MASTER__COST_CODE_Thin.WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach (string column in columns)
				{
					searchTerms.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(searchTerms);
			}

			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				JCM_MASTER__COST_CODE_Thin.WhereTerms searchTerms = new JCM_MASTER__COST_CODE_Thin.WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach (JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns column in System.Enum.GetValues(typeof(JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns)))
				{
					searchTerms.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(searchTerms);
			}

			public override string ToString()
			{
				if (Count == 0 && innerTerms.Count == 0)
				{
					return string.Empty;
				}
				return string.Format("WHERE (({0}))", CreateClause());
			}

			public string CreateClause()
			{
				var items = new System.Collections.Generic.List<string>();
				foreach (var item in this)
				{
					items.Add(item.ToString());
				}
				foreach (JCM_MASTER__COST_CODE_Thin.WhereTerms wt in innerTerms)
				{
					items.Add(wt.CreateClause());
				}
				return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), items));
			}

			public void BindParameters(Sage.SQL.Command command)
			{
				foreach (var term in this)
				{
					term.BindParameters(command);
				}

				foreach (var term in innerTerms)
				{
					term.BindParameters(command);
				}
			}

			public bool NeedsDateNow()
			{
				foreach (var term in this)
				{
					if (term.NeedsDateNowDeclaration())
					{
						return true;
					}
				}

				foreach (var term in innerTerms)
				{
					if (term.NeedsDateNow())
					{
						return true;
					}
				}

				return false;
			}
		}

		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction)
				: base(Enum.Parse(typeof(JCM_MASTER__COST_CODE_Thin.SQLColumns), columnName).ToString(), direction)
			{
			}

			public OrderByTerm(JCM_MASTER__COST_CODE_Thin.SQLColumns column, string direction)
				: base(column.ToString(), direction)
			{
			}

			public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction)
				: base(Enum.Parse(typeof(JCM_MASTER__COST_CODE_Thin.SQLColumns), columnName).ToString(), direction)
			{
			}

			public OrderByTerm(JCM_MASTER__COST_CODE_Thin.SQLColumns column, Sage.SQL.OrderByDirection direction)
				: base(column.ToString(), direction)
			{
			}
		}

		public class OrderByTerms : System.Collections.Generic.List<JCM_MASTER__COST_CODE_Thin.OrderByTerm>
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

			public int Skip { get; set; }
			public int Take { get; protected set; }
			public long TotalRowCount { get; set; }

			public void Add(string columnName)
			{
				base.Add(new JCM_MASTER__COST_CODE_Thin.OrderByTerm(columnName, Sage.SQL.OrderByDirection.Ascending));
			}

			public void Add(string columnName, string direction)
			{
				base.Add(new JCM_MASTER__COST_CODE_Thin.OrderByTerm(columnName, direction));
			}

			public void Add(JCM_MASTER__COST_CODE_Thin.SQLColumns column, string direction = "ASC")
			{
				base.Add(new JCM_MASTER__COST_CODE_Thin.OrderByTerm(column, direction));
			}

			public void Add(string columnName, Sage.SQL.OrderByDirection direction)
			{
				base.Add(new JCM_MASTER__COST_CODE_Thin.OrderByTerm(columnName, direction));
			}

			public void Add(JCM_MASTER__COST_CODE_Thin.SQLColumns column, Sage.SQL.OrderByDirection direction)
			{
				base.Add(new JCM_MASTER__COST_CODE_Thin.OrderByTerm(column, direction));
			}

			public override string ToString()
			{
				if (Count == 0)
				{
					return string.Empty;
				}
				string clause = string.Format("ORDER BY {0}", string.Join<JCM_MASTER__COST_CODE_Thin.OrderByTerm>(", ", ToArray()));
				if (Skip != 0 || Take != int.MaxValue)
				{
					clause += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
				}
				return clause;
			}
		}

		public class SubTable : Sage.SQL.Table
		{
			public SubTable(string name)
				: base(name)
			{
			}
			public static implicit operator JCM_MASTER__COST_CODE_Thin.SubTable(string subTableName)
			{
				return new JCM_MASTER__COST_CODE_Thin.SubTable(subTableName);
			}
		}

		public enum IndexedSQLColumns : int
		{
			_Id = 0,
			Job = 1,
			Extra = 2,
			Cost_Code = 3,
			Group_Cost_Code = 4,
			Row_ID = 5,
		}

		public enum SQLColumns : int
		{
			_Id = 0,
			_RowVersion = 1,
			Job = 2,
			Extra = 3,
			Cost_Code = 4,
			Description = 5,
			Production_Unit_Desc = 6,
			Group_Cost_Code = 7,
			Accumulate_As = 8,
			Cost_Unit_Description = 9,
			Row_ID = 10,
			Row_Version = 11,
		}
		#endregion		
	}
}
