// The job advanced search view (PJ job list with its status and PJ settings flags) that PJMJobSQLRepository.JobAdvancedSearch reads, in the generated form of its sibling views.
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using Sage.SQL;
using Sage.PersistentStorage.Interfaces;
using System.Linq;

namespace Sage.ALLAREL.dbo
{
	public partial class PJJobAdvancedSearch
	{
		/// <summary>
		/// A tree of filter conditions: its own terms and any nested groups, all joined by one
		/// operator. It renders to a WHERE clause and binds its values to a Command.
		/// </summary>
		public class WhereTerms : List<PJJobAdvancedSearch.WhereTerm>
		{
			private List<WhereTerms> innerTerms = new List<WhereTerms>();
			private DyadicOperator dyadic = DyadicOperator.And;

			public WhereTerms() { }
			public WhereTerms(string dyadicOperator)
			{
				dyadic = (DyadicOperator)dyadicOperator;
			}
			public WhereTerms(DyadicOperator dyadicOperator)
			{
				dyadic = dyadicOperator;
			}

			/// <summary>
			/// The string overloads parse the name against IndexedSQLColumns, so _RowVersion and
			/// Row_Version throw ArgumentException. Every Add overload ends in the last one, with
			/// caseSensitive false unless it is given.
			/// </summary>
			public void Add(string columnName, string op, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values);
			}

			public void Add(string columnName, ComparisonOperator op, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
			}

			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values);
			}

			public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
			}

			public void Add(IndexedSQLColumns column, string op, params object[] values)
			{
				Add(column, (ComparisonOperator)op, false, values);
			}

			public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
			{
				Add(column, op, false, values);
			}

			public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
			{
				Add(column, (ComparisonOperator)op, caseSensitive, values);
			}

			public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				// Uses the Column-based WhereTerm constructor, which passes the values on
				// unchanged. The IndexedSQLColumns constructor runs them through CastColumn first.
				var term = new WhereTerm(PJJobAdvancedSearch.ColumnInformation.GetFromIndexedEnum(column), op, values);
				term.CaseSensitive = caseSensitive;
				Add(term);
			}

			/// <summary>
			/// Goes into innerTerms, not into the list, so Count does not include nested groups.
			/// The group is kept by reference, so later changes to it show in this clause.
			/// </summary>
			public void Add(WhereTerms inner)
			{
				innerTerms.Add(inner);
			}

			/// <summary>
			/// Builds an OR group of Contains terms, one per column. The group then joins this
			/// level's other conditions through this level's operator.
			/// </summary>
			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				WhereTerms searchQueries = new WhereTerms(DyadicOperator.Or);
				foreach (IndexedSQLColumns column in columns)
				{
					searchQueries.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}

				this.Add(searchQueries);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				WhereTerms searchQueries = new WhereTerms(DyadicOperator.Or);
				foreach (string column in columns)
				{
					searchQueries.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}

				this.Add(searchQueries);
			}

			/// <summary>
			/// Covers every IndexedSQLColumns value, including _Id and the two flag columns.
			/// </summary>
			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				WhereTerms searchQueries = new WhereTerms(DyadicOperator.Or);
				foreach (IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
				{
					searchQueries.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}

				this.Add(searchQueries);
			}

			public override string ToString()
			{
				if (this.Count == 0 && innerTerms.Count == 0)
				{
					return string.Empty;
				}

				// Returns an empty string only when there are neither terms nor nested groups;
				// otherwise CreateClause's text is wrapped once more in parentheses.
				return string.Format("WHERE (({0}))", CreateClause());
			}

			/// <summary>
			/// For own terms A and B plus an inner group of C and D, with op standing for each
			/// level's operator text, the result is "((A) op (B) op (((C) op (D))))".
			/// </summary>
			public string CreateClause()
			{
				List<string> clauses = new List<string>();
				foreach (WhereTerm term in this)
				{
					clauses.Add(term.ToString());
				}

				foreach (WhereTerms term in innerTerms)
				{
					clauses.Add(term.CreateClause());
				}

				return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), clauses));
			}

			/// <summary>
			/// Visits terms in the same order as CreateClause: own terms first, then nested groups
			/// depth first.
			/// </summary>
			public void BindParameters(Command command)
			{
				foreach (WhereTerm term in this)
				{
					term.BindParameters(command);
				}

				foreach (var term in innerTerms)
				{
					term.BindParameters(command);
				}
			}

			/// <summary>
			/// Stops at the first term, at any depth, that needs the date-now declaration.
			/// </summary>
			public bool NeedsDateNow()
			{
				foreach (WhereTerm term in this)
				{
					if (term.NeedsDateNowDeclaration())
					{
						return true;
					}
				}

				foreach (WhereTerms terms in innerTerms)
				{
					if (terms.NeedsDateNow())
					{
						return true;
					}
				}

				return false;
			}
		}
	}
}
