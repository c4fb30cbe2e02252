// Generated Entity Class -- this file should not be edited by hand
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

using Sage.PersistentStorage;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;


namespace Sage.ALLAREL.dbo
{
	public partial class GLM_MASTER__DERIVED_FLDS__FS_VIEW : GuidRecord, IPOCOCommon
	{
		#region Enums
		/// <summary>
		/// Member names are written into SQL verbatim through ToString, so each name must match a
		/// view column exactly. Renaming a member changes the generated SQL.
		/// </summary>
		public enum SQLColumns
		{
			_Id = 0,
			_RowVersion = 1,
			YTD_Credits = 2,
			YTD_Credit_1_Year_Ago = 3,
			End_Credit_1_Year_Ago = 4,
			Current_Period_Credit_Act = 5,
			Prior_1_Credit_Activity = 6,
			Prior_2_Credit_Activity = 7,
			Prior_3_Credit_Activity = 8,
			Prior_4_Credit_Activity = 9,
			Prior_5_Credit_Activity = 10,
			Prior_6_Credit_Activity = 11,
			Prior_7_Credit_Activity = 12,
			Prior_8_Credit_Activity = 13,
			Prior_9_Credit_Activity = 14,
			Prior_10_Credit_Activity = 15,
			Prior_11_Credit_Activity = 16,
			Prior_12_Credit_Activity = 17,
			Credit_1_Year_Ago = 18,
			Credit_1_Yr_1_Period_Ago = 19,
			Credit_1_Yr_2_Period_Ago = 20,
			Credit_1_Yr_3_Period_Ago = 21,
			Credit_1_Yr_4_Period_Ago = 22,
			Credit_1_Yr_5_Period_Ago = 23,
			Credit_1_Yr_6_Period_Ago = 24,
			Credit_1_Yr_7_Period_Ago = 25,
			Credit_1_Yr_8_Period_Ago = 26,
			Credit_1_Yr_9_Period_Ago = 27,
			Credit_1_Yr_10_Period_Ago = 28,
			Credit_1_Yr_11_Period_Ago = 29,
			Credit_1_Yr_12_Period_Ago = 30,
			QTD_Activity = 31,
			QTD_Debit_Activity = 32,
			QTD_Credit_Activity = 33,
			Current_Budget = 34,
			Last_Period_Budget = 35,
			QTD_Budget = 36,
			YTD_Budget = 37,
			CYTD_Credits = 38,
			CYTD_Credit_1_Year_Ago = 39,
			CEnd_Credit_1_Year_Ago = 40,
			CCur_Period_Credit_Act = 41,
			CPrior_1_Credit_Activity = 42,
			CPrior_2_Credit_Activity = 43,
			CPrior_3_Credit_Activity = 44,
			CPrior_4_Credit_Activity = 45,
			CPrior_5_Credit_Activity = 46,
			CPrior_6_Credit_Activity = 47,
			CPrior_7_Credit_Activity = 48,
			CPrior_8_Credit_Activity = 49,
			CPrior_9_Credit_Activity = 50,
			CPrior_10_Credit_Activity = 51,
			CPrior_11_Credit_Activity = 52,
			CPrior_12_Credit_Activity = 53,
			CCredit_1_Year_Ago = 54,
			CCredit_1_Yr_1_Per_Ago = 55,
			CCredit_1_Yr_2_Per_Ago = 56,
			CCredit_1_Yr_3_Per_Ago = 57,
			CCredit_1_Yr_4_Per_Ago = 58,
			CCredit_1_Yr_5_Per_Ago = 59,
			CCredit_1_Yr_6_Per_Ago = 60,
			CCredit_1_Yr_7_Per_Ago = 61,
			CCredit_1_Yr_8_Per_Ago = 62,
			CCredit_1_Yr_9_Per_Ago = 63,
			CCredit_1_Yr_10_Per_Ago = 64,
			CCredit_1_Yr_11_Per_Ago = 65,
			CCredit_1_Yr_12_Per_Ago = 66,
			CQTD_Activity = 67,
			CQTD_Debit_Activity = 68,
			CQTD_Credit_Activity = 69,
			CCurrent_Budget = 70,
			CLast_Period_Budget = 71,
			CQTD_Budget = 72,
			CYTD_Budget = 73,
			Period_1 = 74,
			Period_2 = 75,
			Period_3 = 76,
			Period_4 = 77,
			Period_5 = 78,
			Period_6 = 79,
			Period_7 = 80,
			Period_8 = 81,
			Period_9 = 82,
			Period_10 = 83,
			Period_11 = 84,
			Period_12 = 85,
			Period_13 = 86,
			Period_1_Forecast = 87,
			Period_2_Forecast = 88,
			Period_3_Forecast = 89,
			Period_4_Forecast = 90,
			Period_5_Forecast = 91,
			Period_6_Forecast = 92,
			Period_7_Forecast = 93,
			Period_8_Forecast = 94,
			Period_9_Forecast = 95,
			Period_10_Forecast = 96,
			Period_11_Forecast = 97,
			Period_12_Forecast = 98,
			Period_13_Forecast = 99,
			Period_1_Cash = 100,
			Period_2_Cash = 101,
			Period_3_Cash = 102,
			Period_4_Cash = 103,
			Period_5_Cash = 104,
			Period_6_Cash = 105,
			Period_7_Cash = 106,
			Period_8_Cash = 107,
			Period_9_Cash = 108,
			Period_10_Cash = 109,
			Period_11_Cash = 110,
			Period_12_Cash = 111,
			Period_13_Cash = 112,
			Period_1_Forecast_Cash = 113,
			Period_2_Forecast_Cash = 114,
			Period_3_Forecast_Cash = 115,
			Period_4_Forecast_Cash = 116,
			Period_5_Forecast_Cash = 117,
			Period_6_Forecast_Cash = 118,
			Period_7_Forecast_Cash = 119,
			Period_8_Forecast_Cash = 120,
			Period_9_Forecast_Cash = 121,
			Period_10_Forecast_Cash = 122,
			Period_11_Forecast_Cash = 123,
			Period_12_Forecast_Cash = 124,
			Period_13_Forecast_Cash = 125,
			Year_Ago_Period_1_1 = 126,
			Year_Ago_Period_2_1 = 127,
			Year_Ago_Period_3_1 = 128,
			Year_Ago_Period_4_1 = 129,
			Year_Ago_Period_5_1 = 130,
			Year_Ago_Period_6_1 = 131,
			Year_Ago_Period_7_1 = 132,
			Year_Ago_Period_8_1 = 133,
			Year_Ago_Period_9_1 = 134,
			Year_Ago_Period_10_1 = 135,
			Year_Ago_Period_11_1 = 136,
			Year_Ago_Period_12_1 = 137,
			Year_Ago_Period_13_1 = 138,
			Year_Ago_Period_1_Cash_1 = 139,
			Year_Ago_Period_2_Cash_1 = 140,
			Year_Ago_Period_3_Cash_1 = 141,
			Year_Ago_Period_4_Cash_1 = 142,
			Year_Ago_Period_5_Cash_1 = 143,
			Year_Ago_Period_6_Cash_1 = 144,
			Year_Ago_Period_7_Cash_1 = 145,
			Year_Ago_Period_8_Cash_1 = 146,
			Year_Ago_Period_9_Cash_1 = 147,
			Yr_Ago_Period_10_Cash_1 = 148,
			Yr_Ago_Period_11_Cash_1 = 149,
			Yr_Ago_Period_12_Cash_1 = 150,
			Yr_Ago_Period_13_Cash_1 = 151,
			FS_Print_RS_Error_Page = 152,
			FS_Print_Enhanced_RS_Info = 153,
		}

		/// <summary>
		/// Filters can only name these members. Because _Id is the only member, every WhereTerms
		/// filter, search and SearchAllColumns call can only target _Id, while ordering accepts any
		/// SQLColumns member.
		/// </summary>
		public enum IndexedSQLColumns
		{
			_Id = 0,
		}
		#endregion

		#region where term class
		/// <summary>
		/// This nested type hides Sage.SQL.WhereTerm inside this class, so WhereTerms holds only
		/// this column-checked kind.
		/// </summary>
		public class WhereTerm : Sage.SQL.WhereTerm
		{
			/// <summary>
			/// The column name is parsed into IndexedSQLColumns and turned back into text, so the
			/// column text in the SQL comes from an enum member name rather than the caller's
			/// string. Parsing is case-sensitive, and a non-numeric name that is not a member
			/// throws ArgumentException.
			/// </summary>
			public WhereTerm(string column, string op, params object[] values) : base(((Sage.ALLAREL.dbo.GLM_MASTER__DERIVED_FLDS__FS_VIEW.IndexedSQLColumns)System.Enum.Parse(typeof(GLM_MASTER__DERIVED_FLDS__FS_VIEW.IndexedSQLColumns), column)).ToString(), op, CastColumn((((Sage.ALLAREL.dbo.GLM_MASTER__DERIVED_FLDS__FS_VIEW.IndexedSQLColumns)System.Enum.Parse(typeof(GLM_MASTER__DERIVED_FLDS__FS_VIEW.IndexedSQLColumns), column))), values))
			{
			}

			public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values) : base(((Sage.ALLAREL.dbo.GLM_MASTER__DERIVED_FLDS__FS_VIEW.IndexedSQLColumns)System.Enum.Parse(typeof(GLM_MASTER__DERIVED_FLDS__FS_VIEW.IndexedSQLColumns), column)).ToString(), op, CastColumn((((Sage.ALLAREL.dbo.GLM_MASTER__DERIVED_FLDS__FS_VIEW.IndexedSQLColumns)System.Enum.Parse(typeof(GLM_MASTER__DERIVED_FLDS__FS_VIEW.IndexedSQLColumns), column))), values))
			{
			}

			public WhereTerm(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values))
			{
			}

			/// <summary>
			/// This overload passes values on as given, without CastColumn. Every WhereTerms.Add
			/// path ends up here through ColumnInformation.
			/// </summary>
			public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column, op, values)
			{
			}
		}
		#endregion

		#region where clause builder
		/// <summary>
		/// Helper class to rapidly define WHERE clauses for queries using always correct SQL syntax
		/// </summary>
		public class WhereTerms : System.Collections.Generic.List<WhereTerm>
		{
			/// <summary>
			/// A builder created with no operator joins its terms with AND.
			/// </summary>
			private Sage.SQL.DyadicOperator dyadic = Sage.SQL.DyadicOperator.And;

			private System.Collections.Generic.List<WhereTerms> innerTerms = new System.Collections.Generic.List<WhereTerms>();

			/// <summary>
			/// Creates a new WHERE clause builder that joins clauses with AND
			/// </summary>
			public WhereTerms() : base()
			{
			}

			/// <summary>
			/// Creates a new WHERE clause builder
			/// </summary>
			/// <param name="dyadicOperator">Either And or Or for how to join the terms in this WHERE clause</param>
			public WhereTerms(string dyadicOperator)
			{
				// Relies on the string conversion defined by Sage.SQL.DyadicOperator.
				this.dyadic = (Sage.SQL.DyadicOperator)dyadicOperator;
			}

			/// <summary>
			/// Creates a new WHERE clause builder
			/// </summary>
			/// <param name="dyadicOperator">Either And or Or for how to join the terms in this WHERE clause</param>
			public WhereTerms(Sage.SQL.DyadicOperator dyadicOperator)
			{
				this.dyadic = dyadicOperator;
			}

			/// <summary>
			/// Add a predicate to the WHERE clause specifying that the columnName must test according to this operator to the values
			/// </summary>
			/// <param name="columnName">Name of the column from the SQLColumns enum to check the value against</param>
			/// <param name="op">Operator for the comparison; = means the value of the column must equal one of the values in the values clause, or IS NULL if a null parameter is in the values clause, etc.</param>
			/// <param name="values">Values to compate the value of the columnName against; if more than one value is specified they will be OR'ed together</param>
			public void Add(string columnName, string op, params object[] values)
			{
				// Overloads without a caseSensitive argument always pass false.
				this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, false, values);
			}

			/// <summary>
			/// Add a predicate to the WHERE clause specifying that the columnName must test according to this operator to the values
			/// </summary>
			/// <param name="columnName">Name of the column from the SQLColumns enum to check the value against</param>
			/// <param name="op">Operator for the comparison; = means the value of the column must equal one of the values in the values clause, or IS NULL if a null parameter is in the values clause, etc.</param>
			/// <param name="values">Values to compate the value of the columnName against; if more than one value is specified they will be OR'ed together</param>
			public void Add(string columnName, Sage.SQL.ComparisonOperator op, params object[] values)
			{
				this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
			}

			/// <summary>
			/// Add a predicate to the WHERE clause specifying that the columnName must test according to this operator to the values
			/// </summary>
			/// <param name="columnName">Name of the column from the SQLColumns enum to check the value against</param>
			/// <param name="op">Operator for the comparison; = means the value of the column must equal one of the values in the values clause, or IS NULL if a null parameter is in the values clause, etc.</param>
			/// <param name="caseSensitive">Specifies whether the comparison is case sensitive. This is zero impact to the SQL for numeric, boolean or date type comparisons and the default is TRUE if the comparand is a string. (For MySQL strings use COLLATE caseinsensitivecollation in the Sage.MasterValues data and in the postgres data store set case_insensitive_collation to a case insensitive function, as in "name_citext_ops"), or null to use the database default.</param>
			/// <param name="values">Values to compate the value of the columnName against; if more than one value is specified they will be OR'ed together</param>
			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
			}

			/// <summary>
			/// Add a predicate to the WHERE clause specifying that the columnName must test according to this operator to the values
			/// </summary>
			/// <param name="columnName">Name of the column from the SQLColumns enum to check the value against</param>
			/// <param name="op">Operator for the comparison; = means the value of the column must equal one of the values in the values clause, or IS NULL if a null parameter is in the values clause, etc.</param>
			/// <param name="caseSensitive">Specifies whether the comparison is case sensitive. This is zero impact to the SQL for numeric, boolean or date type comparisons and the default is TRUE if the comparand is a string. (For MySQL strings use COLLATE caseinsensitivecollation in the Sage.MasterValues data and in the postgres data store set case_insensitive_collation to a case insensitive function, as in "name_citext_ops"), or null to use the database default.</param>
			/// <param name="values">Values to compate the value of the columnName against; if more than one value is specified they will be OR'ed together</param>
			public void Add(string columnName, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
			}

			/// <summary>
			/// Add a predicate to the WHERE clause specifying that the columnName must test according to this operator to the values
			/// </summary>
			/// <param name="column">Name of the column from the SQLColumns enum to check the value against</param>
			/// <param name="op">Operator for the comparison; = means the value of the column must equal one of the values in the values clause, or IS NULL if a null parameter is in the values clause, etc.</param>
			/// <param name="values">Values to compate the value of the columnName against; if more than one value is specified they will be OR'ed together</param>
			public void Add(IndexedSQLColumns column, string op, params object[] values)
			{
				this.Add(column, (Sage.SQL.ComparisonOperator)op, false, values);
			}

			/// <summary>
			/// Add a predicate to the WHERE clause specifying that the columnName must test according to this operator to the values
			/// </summary>
			/// <param name="column">Name of the column from the SQLColumns enum to check the value against</param>
			/// <param name="op">Operator for the comparison; = means the value of the column must equal one of the values in the values clause, or IS NULL if a null parameter is in the values clause, etc.</param>
			/// <param name="values">Values to compate the value of the columnName against; if more than one value is specified they will be OR'ed together</param>
			public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
			{
				this.Add(column, op, false, values);
			}

			/// <summary>
			/// Add a predicate to the WHERE clause specifying that the columnName must test according to this operator to the values
			/// </summary>
			/// <param name="column">Name of the column from the SQLColumns enum to check the value against</param>
			/// <param name="op">Operator for the comparison; = means the value of the column must equal one of the values in the values clause, or IS NULL if a null parameter is in the values clause, etc.</param>
			/// <param name="caseSensitive">Specifies whether the comparison is case sensitive. This is zero impact to the SQL for numeric, boolean or date type comparisons and the default is TRUE if the comparand is a string. (For MySQL strings use COLLATE caseinsensitivecollation in the Sage.MasterValues data and in the postgres data store set case_insensitive_collation to a case insensitive function, as in "name_citext_ops"), or null to use the database default.</param>
			/// <param name="values">Values to compate the value of the columnName against; if more than one value is specified they will be OR'ed together</param>
			public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
			{
				this.Add(column, (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
			}

			/// <summary>
			/// Add a predicate to the WHERE clause specifying that the columnName must test according to this operator to the values
			/// </summary>
			/// <param name="column">Name of the column from the SQLColumns enum to check the value against</param>
			/// <param name="op">Operator for the comparison; = means the value of the column must equal one of the values in the values clause, or IS NULL if a null parameter is in the values clause, etc.</param>
			/// <param name="caseSensitive">Specifies whether the comparison is case sensitive. This is zero impact to the SQL for numeric, boolean or date type comparisons and the default is TRUE if the comparand is a string. (For MySQL strings use COLLATE caseinsensitivecollation in the Sage.MasterValues data and in the postgres data store set case_insensitive_collation to a case insensitive function, as in "name_citext_ops"), or null to use the database default.</param>
			/// <param name="values">Values to compate the value of the columnName against; if more than one value is specified they will be OR'ed together</param>
			public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				// The term is built from the Column overload, so values reach it uncoerced.
				// CaseSensitive must be set after construction because no constructor takes it.
				WhereTerm whereTerm = new WhereTerm(GLM_MASTER__DERIVED_FLDS__FS_VIEW.ColumnInformation.GetFromIndexedEnum(column), op, values);
				whereTerm.CaseSensitive = caseSensitive;
				base.Add(whereTerm);
			}

			/// <summary>
			/// Inner groups are kept apart from direct terms. They are always rendered and bound
			/// after all direct terms, whatever order they were added in.
			/// </summary>
			public void Add(WhereTerms inner)
			{
				this.innerTerms.Add(inner);
			}

			/// <summary>
			/// Add a predicate that will search more than one column
			/// </summary>
			/// <param name="criteria">Parameter value to test for contains</param>
			/// <param name="caseSensitive">Specifies whether the comparison is case sensitive. This is zero impact to the SQL for numeric, boolean or date type comparisons and the default is TRUE if the comparand is a string. (For MySQL strings use COLLATE caseinsensitivecollation in the Sage.MasterValues data and in the postgres data store set case_insensitive_collation to a case insensitive function, as in "name_citext_ops"), or null to use the database default.</param>
			/// <param name="columns">Columns to search in an outer WHERE (a, b OR c is treated as (a,b) OR c being the outer WHERE</param>
			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				// The OR group is nested as one inner group, so it is ANDed, or joined by this
				// builder's operator, with the other terms.
				WhereTerms orTerms = new WhereTerms(Sage.SQL.DyadicOperator.Or);

				foreach (IndexedSQLColumns inA in columns)
				{
				    // One Contains term is added per column, each with the same criteria and case
				    // setting.
				    orTerms.Add(inA, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}

				this.Add(orTerms);
			}

			/// <summary>
			/// Add a predicate that will search more than one column
			/// </summary>
			/// <param name="criteria">Parameter value to test for contains</param>
			/// <param name="caseSensitive">Specifies whether the comparison is case sensitive. This is zero impact to the SQL for numeric, boolean or date type comparisons and the default is TRUE if the comparand is a string. (For MySQL strings use COLLATE caseinsensitivecollation in the Sage.MasterValues data and in the postgres data store set case_insensitive_collation to a case insensitive function, as in "name_citext_ops"), or null to use the database default.</param>
			/// <param name="columns">Columns to search in an outer WHERE (a, b OR c is treated as (a,b) OR c being the outer WHERE</param>
			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				WhereTerms orTerms = new WhereTerms(Sage.SQL.DyadicOperator.Or);

				foreach (string inA in columns)
				{
				    // Each string column name is parsed against IndexedSQLColumns, so the same
				    // name rules apply as in Add.
				    orTerms.Add(inA, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}

				this.Add(orTerms);
			}

			/// <summary>
			/// Add a predicate that will search all columns in the SQLColumns enum
			/// </summary>
			/// <param name="criteria">Parameter value to test for contains</param>
			/// <param name="caseSensitive">Specifies whether the comparison is case sensitive. This is zero impact to the SQL for numeric, boolean or date type comparisons and the default is TRUE if the comparand is a string. (For MySQL strings use COLLATE caseinsensitivecollation in the Sage.MasterValues data and in the postgres data store set case_insensitive_collation to a case insensitive function, as in "name_citext_ops"), or null to use the database default.</param>
			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				WhereTerms orTerms = new WhereTerms(Sage.SQL.DyadicOperator.Or);

				// With only _Id in the enum, this yields a single Contains term on _Id.
				foreach (IndexedSQLColumns inA in System.Enum.GetValues(typeof(IndexedSQLColumns)))
				{
				    orTerms.Add(inA, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}

				this.Add(orTerms);
			}

			/// <summary>
			/// Returns the SQL for a WHERE clause with the AND'ed together predicates stored in this object
			/// </summary>
			/// <returns>Formatted WHERE clause, or empty string if no test predicates have been added to this WHERE clause</returns>
			public override string ToString()
			{
				// The empty-string result lets callers append the clause unconditionally. An inner
				// group counts as content even if it holds no terms.
				if (this.Count == 0 && this.innerTerms.Count == 0)
				{
				    return string.Empty;
				}

				// ToString wraps CreateClause once more. The example above becomes WHERE ((((a)
				// AND (b) AND (((c) OR (d)))))).
				return string.Format("WHERE (({0}))", this.CreateClause());
			}
			
			public string CreateClause()
			{
				List<string> clauses = new List<string>();

				foreach (WhereTerm inA in this)
				{
				    clauses.Add(inA.ToString());
				}

				foreach (WhereTerms inB in this.innerTerms)
				{
				    clauses.Add(inB.CreateClause());
				}

				// Terms are joined by the builder's operator and the whole list is wrapped in
				// double parentheses. For example, with direct terms a and b, the operator
				// printing as AND, and one inner OR group of c and d, the result is ((a) AND (b)
				// AND (((c) OR (d)))).
				return string.Format("(({0}))", string.Join(string.Format(") {0} (", this.dyadic), clauses));
			}

			/// <summary>
			/// Binding walks direct terms first and then inner groups, recursively, in the same
			/// order CreateClause renders them. Change both together so the placeholders and the
			/// bound parameters stay in step.
			/// </summary>
			public void BindParameters(Sage.SQL.Command command)
			{
				foreach (WhereTerm inA in this)
				{
				    inA.BindParameters(command);
				}

				foreach (WhereTerms inB in this.innerTerms)
				{
				    inB.BindParameters(command);
				}
			}
			
			/// <summary>
			/// Returns true at the first term needing a date-now declaration, searching direct
			/// terms before inner groups, recursively.
			/// </summary>
			public Boolean NeedsDateNow()
			{
				foreach (WhereTerm inA in this)
				{
				    if (inA.NeedsDateNowDeclaration())
				        return true;
				}

				foreach (WhereTerms inB in this.innerTerms)
				{
				   if (inB.NeedsDateNow())
				       return true;
				}
				return false;
			}
		}
		#endregion

		#region order by class
		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			/// <summary>
			/// The column name is parsed against SQLColumns, so any view column may be ordered on.
			/// An unknown non-numeric name throws ArgumentException, and the direction text is
			/// passed through unchanged.
			/// </summary>
			public OrderByTerm(string columnName, string direction) : base(System.Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
			{
			}

			public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction)
			{
			}

			public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction) : base(System.Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
			{
			}

			public OrderByTerm(SQLColumns column, Sage.SQL.OrderByDirection direction) : base(column.ToString(), direction)
			{
			}
		}
		#endregion

		#region Order by builder
		/// <summary>
		/// Simple helper class to rapidly define an ORDER BY clause for a query using always valid SQL syntax
		/// </summary>
		public class OrderByTerms : System.Collections.Generic.List<OrderByTerm>
		{
			public OrderByTerms() : base()
			{
				this.Skip = 0;
				// int.MaxValue is the "no limit" sentinel tested in ToString. Any other Take value
				// turns paging on.
				this.Take = int.MaxValue;
				this.TotalRowCount = 0;
			}

			/// <summary>
			/// TotalRowCount is not set here and starts at zero, the same as in the default
			/// constructor.
			/// </summary>
			public OrderByTerms(int skip, int take) : base()
			{
				this.Skip = skip;
				this.Take = take;
			}

			public int Skip { get; set; }

			/// <summary>
			/// Only constructors or subclasses can change the page size after creation.
			/// </summary>
			public int Take { get; protected set; }

			/// <summary>
			/// Total number of rows for queries with Skip and/or Take values
			/// </summary>
			public long TotalRowCount { get; set; }

			/// <summary>
			/// Add an order by clause for a column in the SQLColumns enum ordering ascending
			/// </summary>
			/// <param name="columnName">Column in the ORDERBY clause</param>
			public void Add(string columnName)
			{
				// A bare column name always orders ascending.
				this.Add(new OrderByTerm(columnName, Sage.SQL.OrderByDirection.Ascending));
			}

			/// <summary>
			/// Add an order by clause for a column in the SQLColumns enum ordering ascending
			/// </summary>
			/// <param name="columnName">Column in the ORDERBY clause</param>
			public void Add(string columnName, string direction)
			{
				this.Add(new OrderByTerm(columnName, direction));
			}

			/// <summary>
			/// Add an order by clause for a column in the SQLColumns enum ordering ascending
			/// </summary>
			/// <param name="column">Column in the ORDERBY clause</param>
			public void Add(SQLColumns column, string direction = "ASC")
			{
				// When no direction is given, the ordering defaults to "ASC".
				this.Add(new OrderByTerm(column, direction));
			}


			/// <summary>
			/// Add an order by clause for a column in the SQLColumns enum with a given direction
			/// </summary>
			/// <param name="column">Column in the ORDERBY clause</param>
			/// <param name="direction">Direction to order the column</param>
			public void Add(string columnName, Sage.SQL.OrderByDirection direction)
			{
				this.Add(new OrderByTerm(columnName, direction));
			}

			/// <summary>
			/// Add an order by clause for a column in the SQLColumns enum with a given direction
			/// </summary>
			/// <param name="column">Column in the ORDERBY clause</param>
			/// <param name="direction">Direction to order the column</param>
			public void Add(SQLColumns column, Sage.SQL.OrderByDirection direction)
			{
				this.Add(new OrderByTerm(column, direction));
			}

			/// <summary>
			/// Returns the SQL for an ORDER BY clause with the columns in the orderings stored in this object
			/// </summary>
			/// <returns>Formatted ORDER BY clause, or empty string if no orderings have been added to this ORDER BY clause</returns>
			public override string ToString()
			{
				// With no orderings the result is an empty string, and any Skip or Take is dropped
				// with it.
				if (this.Count == 0)
				{
				    return string.Empty;
				}

				string orderBy = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", this.ToArray()));

				// The Skip 0 and Take int.MaxValue defaults mean no paging, and in that case no
				// OFFSET is written. Skip 20 with Take 10 appends " OFFSET 20 ROWS FETCH NEXT 10
				// ROWS ONLY". Paging is only emitted when at least one ordering exists, because an
				// empty list returns early above.
				if (this.Skip != 0 || this.Take != int.MaxValue)
				{
				    orderBy += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, this.Take);
				}

				return orderBy;
			}
		}
		#endregion

		#region SubTable
		/// <summary>
		/// Support for named subtables (views or standard table names to be qualified by Sage to be in the same database as the current context)
		/// </summary>
		public class SubTable : Sage.SQL.Table
		{
			public SubTable(string name) : base(name)
			{
			}

			/// <summary>
			/// Lets a plain table or view name be used wherever a SubTable is expected.
			/// </summary>
			public static implicit operator SubTable(string subTableName)
			{
				return new SubTable(subTableName); 
			}
		}
		#endregion

		private static readonly string[] metaDataTaskPermissions =
		{
			"Sage.SUDA.dbo.GLM_MASTER__DERIVED_FLDS__FS_VIEW¦UnitTest",
			"MP > Mobile Projects",
		};

		public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
		{
			/// <summary>
			/// This constructor is intended for deserialization.
			/// </summary>
			public PrimaryKey(GLM_MASTER__DERIVED_FLDS__FS_VIEW.PrimaryKey other) : base(other)
			{
			}

			/// <summary> 
			/// Initializes a new instance of the <see cref="GLM_MASTER__DERIVED_FLDS__FS_VIEW.PrimaryKey" /> class. 
			/// </summary>
			public PrimaryKey(GLM_MASTER__DERIVED_FLDS__FS_VIEW item) : base(item)
			{
			}

			public PrimaryKey(global::System.Guid id)
			: base(id)
			{
			}

			/// <summary>
			/// Changes the System.Guid into the primary key for this table.
			/// </summary>
			public static implicit operator GLM_MASTER__DERIVED_FLDS__FS_VIEW.PrimaryKey(global::System.Guid id)
			{
				return new GLM_MASTER__DERIVED_FLDS__FS_VIEW.PrimaryKey(id);
			}

			/// <summary>
			/// Change the primary key instance into a System.Guid instance.
			/// </summary>
			public static implicit operator Guid(GLM_MASTER__DERIVED_FLDS__FS_VIEW.PrimaryKey key)
			{
				return key.Id;
			}

			/// <summary>
			/// Gives you the primary key from the object. 
			/// </summary>
			public static implicit operator GLM_MASTER__DERIVED_FLDS__FS_VIEW.PrimaryKey(
				GLM_MASTER__DERIVED_FLDS__FS_VIEW item)
			{
				return new GLM_MASTER__DERIVED_FLDS__FS_VIEW.PrimaryKey(item._Id);
			}
		}

		public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, GLM_MASTER__DERIVED_FLDS__FS_VIEW>
		{
			private bool _dirty;
			private List<GLM_MASTER__DERIVED_FLDS__FS_VIEW> _deleted = new List<GLM_MASTER__DERIVED_FLDS__FS_VIEW>();

			public List<GLM_MASTER__DERIVED_FLDS__FS_VIEW> ToList()
			{
				return Values.ToList();
			}
			public int? TotalCount { get; set; }

			public bool _Dirty
			{
				get
				{
					foreach (var item in Values)
						if (item._Dirty)
							return true;
					return _dirty;
				}

				set
				{
					_dirty = value;
				}
			}

			public void EnrollInTransaction(Transaction transaction)
			{
				foreach (var item in Values)
					transaction.EnrollRecord(item);
			}

			public void Add(PrimaryKey key, GLM_MASTER__DERIVED_FLDS__FS_VIEW item)
			{
				base.Add(key, item);
				_dirty = true;
			}

			public void Add(GLM_MASTER__DERIVED_FLDS__FS_VIEW item)
			{
				base.Add(new PrimaryKey(item), item);
				_dirty = true;
			}

			public new void Clear()
			{
				_deleted.AddRange(Values);
				_dirty = true;
				base.Clear();
			}

			public new bool Remove(PrimaryKey key)
			{
				if (!ContainsKey(key)) return false;
				_deleted.Add(base[key]);
				_dirty = true;
				return base.Remove(key);
			}
		}

		[DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly List<GLM_MASTER__DERIVED_FLDS__FS_VIEW> list = new List<GLM_MASTER__DERIVED_FLDS__FS_VIEW>();

			public EnhancedList()
			{
			}

			public EnhancedList(int capacity)
			{
				list.Capacity = capacity;
			}

			public EnhancedList(List<GLM_MASTER__DERIVED_FLDS__FS_VIEW> other)
			{
				list = other;
			}

			public void Add(GLM_MASTER__DERIVED_FLDS__FS_VIEW item)
			{
				list.Add(item);
			}

			public void AddRange(IEnumerable<GLM_MASTER__DERIVED_FLDS__FS_VIEW> items)
			{
				list.AddRange(items);
			}

			public int BinarySearch(GLM_MASTER__DERIVED_FLDS__FS_VIEW item)
			{
				return list.BinarySearch(item);
			}

			public int BinarySearch(GLM_MASTER__DERIVED_FLDS__FS_VIEW item, IComparer<GLM_MASTER__DERIVED_FLDS__FS_VIEW> comparer)
			{
				return list.BinarySearch(item, comparer);
			}

			public int BinarySearch(int index, int count, GLM_MASTER__DERIVED_FLDS__FS_VIEW item, IComparer<GLM_MASTER__DERIVED_FLDS__FS_VIEW> comparer)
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
			
			public bool Contains(GLM_MASTER__DERIVED_FLDS__FS_VIEW item)
			{
				return list.Contains(item);
			}

			public void CopyTo(GLM_MASTER__DERIVED_FLDS__FS_VIEW[] array)
			{
				list.CopyTo(array);
			}

			public void CopyTo(GLM_MASTER__DERIVED_FLDS__FS_VIEW[] array, int arrayIndex)
			{
				list.CopyTo(array, arrayIndex);
			}

			public void CopyTo(int index, GLM_MASTER__DERIVED_FLDS__FS_VIEW[] array, int arrayIndex, int count)
			{
				list.CopyTo(index, array, arrayIndex, count);
			}

			public int Count
			{
				get
				{
					return list.Count;
				}
			}

			public bool Exists(Predicate<GLM_MASTER__DERIVED_FLDS__FS_VIEW> match)
			{
				return list.Exists(match);
			}

			public GLM_MASTER__DERIVED_FLDS__FS_VIEW Find(Predicate<GLM_MASTER__DERIVED_FLDS__FS_VIEW> match)
			{
				return list.Find(match);
			}

			public List<GLM_MASTER__DERIVED_FLDS__FS_VIEW> FindAll(Predicate<GLM_MASTER__DERIVED_FLDS__FS_VIEW> match)
			{
				return list.FindAll(match);
			}

			public int FindIndex(Predicate<GLM_MASTER__DERIVED_FLDS__FS_VIEW> match)
			{
				return list.FindIndex(match);
			}

			public int FindIndex(int startIndex, Predicate<GLM_MASTER__DERIVED_FLDS__FS_VIEW> match)
			{
				return list.FindIndex(startIndex, match);
			}

			public int FindIndex(int startIndex, int count, Predicate<GLM_MASTER__DERIVED_FLDS__FS_VIEW> match)
			{
				return list.FindIndex(startIndex, count, match);
			}

			public GLM_MASTER__DERIVED_FLDS__FS_VIEW FindLast(Predicate<GLM_MASTER__DERIVED_FLDS__FS_VIEW> match)
			{
				return list.FindLast(match);
			}

			public int FindLastIndex(Predicate<GLM_MASTER__DERIVED_FLDS__FS_VIEW> match)
			{
				return list.FindLastIndex(match);
			}

			public int FindLastIndex(int startIndex, Predicate<GLM_MASTER__DERIVED_FLDS__FS_VIEW> match)
			{
				return list.FindLastIndex(startIndex, match);
			}

			public int FindLastIndex(int startIndex, int count, Predicate<GLM_MASTER__DERIVED_FLDS__FS_VIEW> match)
			{
				return list.FindLastIndex(startIndex, count, match);
			}

			public void ForEach(Action<GLM_MASTER__DERIVED_FLDS__FS_VIEW> action)
			{
				list.ForEach(action);
			}

			public List<GLM_MASTER__DERIVED_FLDS__FS_VIEW>.Enumerator GetEnumerator()
			{
				return list.GetEnumerator();
			}

			public List<GLM_MASTER__DERIVED_FLDS__FS_VIEW> GetRange(int index, int count)
			{
				return list.GetRange(index, count);
			}

			public int IndexOf(GLM_MASTER__DERIVED_FLDS__FS_VIEW item)
			{
				return list.IndexOf(item);
			}

			public int IndexOf(GLM_MASTER__DERIVED_FLDS__FS_VIEW item, int index)
			{
				return list.IndexOf(item, index);
			}

			public int IndexOf(GLM_MASTER__DERIVED_FLDS__FS_VIEW item, int index, int count)
			{
				return list.IndexOf(item, index, count);
			}

			public void Insert(int index, GLM_MASTER__DERIVED_FLDS__FS_VIEW item)
			{
				list.Insert(index, item);
			}

			public void InsertRange(int index, IEnumerable<GLM_MASTER__DERIVED_FLDS__FS_VIEW> collection)
			{
				list.InsertRange(index, collection);
			}

			public int LastIndexOf(GLM_MASTER__DERIVED_FLDS__FS_VIEW item)
			{
				return list.LastIndexOf(item);
			}

			public int LastIndexOf(GLM_MASTER__DERIVED_FLDS__FS_VIEW item, int index)
			{
				return list.LastIndexOf(item, index);
			}

			public int LastIndexOf(GLM_MASTER__DERIVED_FLDS__FS_VIEW item, int index, int count)
			{
				return list.LastIndexOf(item, index, count);
			}

			public bool Remove(GLM_MASTER__DERIVED_FLDS__FS_VIEW item)
			{
				return list.Remove(item);
			}

			public int RemoveAll(Predicate<GLM_MASTER__DERIVED_FLDS__FS_VIEW> match)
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

			public void Sort(Comparison<GLM_MASTER__DERIVED_FLDS__FS_VIEW> comparison)
			{
				list.Sort(comparison);
			}

			public void Sort(IComparer<GLM_MASTER__DERIVED_FLDS__FS_VIEW> comparer)
			{
				list.Sort(comparer);
			}

			public void Sort(int index, int count, IComparer<GLM_MASTER__DERIVED_FLDS__FS_VIEW> comparer)
			{
				list.Sort(index, count, comparer);
			}

			public GLM_MASTER__DERIVED_FLDS__FS_VIEW[] ToArray()
			{
				return list.ToArray();
			}

			public void TrimExcess()
			{
				list.TrimExcess();
			}

			public bool TrueForAll(Predicate<GLM_MASTER__DERIVED_FLDS__FS_VIEW> match)
			{
				return list.TrueForAll(match);
			}

			public static implicit operator List<GLM_MASTER__DERIVED_FLDS__FS_VIEW>(GLM_MASTER__DERIVED_FLDS__FS_VIEW.EnhancedList eList)
			{
				return eList.list;
			}

			/// <summary>
			/// This frequently used extra information, how many objects would
			/// be read without a LIMIT in the query.
			/// </summary>
			public long TotalRowCount { get; set; }
		}

		public partial class ColumnInformation
		{
			/// <summary>
			/// Gets the Column object associated with that name, if any.
			/// </summary>
			/// <param name="columnName">This is the name of the column, ignoring any actually prefix.</param>
			/// <param name="ignoreCase">True if you want to ignore case</param>
			public static Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((SQLColumns) Enum.Parse(typeof (SQLColumns), columnName, ignoreCase));
			}
		}

		public static string[] SQLColumnNames { get; } =
		{
			"_Id",
			"_RowVersion",
			"YTD_Credits",
			"YTD_Credit_1_Year_Ago",
			"End_Credit_1_Year_Ago",
			"Current_Period_Credit_Act",
			"Prior_1_Credit_Activity",
			"Prior_2_Credit_Activity",
			"Prior_3_Credit_Activity",
			"Prior_4_Credit_Activity",
			"Prior_5_Credit_Activity",
			"Prior_6_Credit_Activity",
			"Prior_7_Credit_Activity",
			"Prior_8_Credit_Activity",
			"Prior_9_Credit_Activity",
			"Prior_10_Credit_Activity",
			"Prior_11_Credit_Activity",
			"Prior_12_Credit_Activity",
			"Credit_1_Year_Ago",
			"Credit_1_Yr_1_Period_Ago",
			"Credit_1_Yr_2_Period_Ago",
			"Credit_1_Yr_3_Period_Ago",
			"Credit_1_Yr_4_Period_Ago",
			"Credit_1_Yr_5_Period_Ago",
			"Credit_1_Yr_6_Period_Ago",
			"Credit_1_Yr_7_Period_Ago",
			"Credit_1_Yr_8_Period_Ago",
			"Credit_1_Yr_9_Period_Ago",
			"Credit_1_Yr_10_Period_Ago",
			"Credit_1_Yr_11_Period_Ago",
			"Credit_1_Yr_12_Period_Ago",
			"QTD_Activity",
			"QTD_Debit_Activity",
			"QTD_Credit_Activity",
			"Current_Budget",
			"Last_Period_Budget",
			"QTD_Budget",
			"YTD_Budget",
			"CYTD_Credits",
			"CYTD_Credit_1_Year_Ago",
			"CEnd_Credit_1_Year_Ago",
			"CCur_Period_Credit_Act",
			"CPrior_1_Credit_Activity",
			"CPrior_2_Credit_Activity",
			"CPrior_3_Credit_Activity",
			"CPrior_4_Credit_Activity",
			"CPrior_5_Credit_Activity",
			"CPrior_6_Credit_Activity",
			"CPrior_7_Credit_Activity",
			"CPrior_8_Credit_Activity",
			"CPrior_9_Credit_Activity",
			"CPrior_10_Credit_Activity",
			"CPrior_11_Credit_Activity",
			"CPrior_12_Credit_Activity",
			"CCredit_1_Year_Ago",
			"CCredit_1_Yr_1_Per_Ago",
			"CCredit_1_Yr_2_Per_Ago",
			"CCredit_1_Yr_3_Per_Ago",
			"CCredit_1_Yr_4_Per_Ago",
			"CCredit_1_Yr_5_Per_Ago",
			"CCredit_1_Yr_6_Per_Ago",
			"CCredit_1_Yr_7_Per_Ago",
			"CCredit_1_Yr_8_Per_Ago",
			"CCredit_1_Yr_9_Per_Ago",
			"CCredit_1_Yr_10_Per_Ago",
			"CCredit_1_Yr_11_Per_Ago",
			"CCredit_1_Yr_12_Per_Ago",
			"CQTD_Activity",
			"CQTD_Debit_Activity",
			"CQTD_Credit_Activity",
			"CCurrent_Budget",
			"CLast_Period_Budget",
			"CQTD_Budget",
			"CYTD_Budget",
			"Period_1",
			"Period_2",
			"Period_3",
			"Period_4",
			"Period_5",
			"Period_6",
			"Period_7",
			"Period_8",
			"Period_9",
			"Period_10",
			"Period_11",
			"Period_12",
			"Period_13",
			"Period_1_Forecast",
			"Period_2_Forecast",
			"Period_3_Forecast",
			"Period_4_Forecast",
			"Period_5_Forecast",
			"Period_6_Forecast",
			"Period_7_Forecast",
			"Period_8_Forecast",
			"Period_9_Forecast",
			"Period_10_Forecast",
			"Period_11_Forecast",
			"Period_12_Forecast",
			"Period_13_Forecast",
			"Period_1_Cash",
			"Period_2_Cash",
			"Period_3_Cash",
			"Period_4_Cash",
			"Period_5_Cash",
			"Period_6_Cash",
			"Period_7_Cash",
			"Period_8_Cash",
			"Period_9_Cash",
			"Period_10_Cash",
			"Period_11_Cash",
			"Period_12_Cash",
			"Period_13_Cash",
			"Period_1_Forecast_Cash",
			"Period_2_Forecast_Cash",
			"Period_3_Forecast_Cash",
			"Period_4_Forecast_Cash",
			"Period_5_Forecast_Cash",
			"Period_6_Forecast_Cash",
			"Period_7_Forecast_Cash",
			"Period_8_Forecast_Cash",
			"Period_9_Forecast_Cash",
			"Period_10_Forecast_Cash",
			"Period_11_Forecast_Cash",
			"Period_12_Forecast_Cash",
			"Period_13_Forecast_Cash",
			"Year_Ago_Period_1_1",
			"Year_Ago_Period_2_1",
			"Year_Ago_Period_3_1",
			"Year_Ago_Period_4_1",
			"Year_Ago_Period_5_1",
			"Year_Ago_Period_6_1",
			"Year_Ago_Period_7_1",
			"Year_Ago_Period_8_1",
			"Year_Ago_Period_9_1",
			"Year_Ago_Period_10_1",
			"Year_Ago_Period_11_1",
			"Year_Ago_Period_12_1",
			"Year_Ago_Period_13_1",
			"Year_Ago_Period_1_Cash_1",
			"Year_Ago_Period_2_Cash_1",
			"Year_Ago_Period_3_Cash_1",
			"Year_Ago_Period_4_Cash_1",
			"Year_Ago_Period_5_Cash_1",
			"Year_Ago_Period_6_Cash_1",
			"Year_Ago_Period_7_Cash_1",
			"Year_Ago_Period_8_Cash_1",
			"Year_Ago_Period_9_Cash_1",
			"Yr_Ago_Period_10_Cash_1",
			"Yr_Ago_Period_11_Cash_1",
			"Yr_Ago_Period_12_Cash_1",
			"Yr_Ago_Period_13_Cash_1",
			"FS_Print_RS_Error_Page",
			"FS_Print_Enhanced_RS_Info",
		};

	}
}
