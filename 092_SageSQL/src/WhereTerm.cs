using System;
using System.Collections.Generic;
using Sage.PersistentStorage.Interfaces;
using Sage.ExtensionMethods;
using Sage.SQL.SQLWhereParser;

namespace Sage.SQL
{
	/// <summary>
	/// A Class that wraps parameterized set of a SQL WHERE clause, such as ([TableName].[LastName] = @LastName_1).
	/// </summary>
	public class WhereTerm
	{
		public string ColumnName { get; protected set; }
		/// <summary>Gets or sets the Sage.SQL.ComparisonOperator for this term.</summary>
		public ComparisonOperator Operator { get; set; }
		public bool CaseSensitive { get; set; }

		/// <summary>
		/// Override of ToString returning the SQL text of this term.
		/// </summary>
		/// <returns>A representative String.</returns>
		public override string ToString()
		{
			// An expression is set by the column-to-column, parsed and explicit-expression
			// constructors, and it bypasses the operator switch entirely.
			if (!String.IsNullOrEmpty(this.Expression))
			{
				// A pre-built expression takes precedence.
				return this.Expression;
			}
			// The switch matches on the operator text, so the case labels must stay in step with
			// how ComparisonOperator prints itself.
			switch (this.Operator.ToString())
			{
				case ("="):
				case ("!="):
				case (">"):
				case ("<"):
				case (">="):
				case ("<="):
					// The collation placeholder sits straight after the column name, for example
					// "[Name]«COLLATE_CI» = @Name_1", and is expected to be replaced before
					// execution.
					return String.Format("{0}{3} {1} {2}", ColumnName, Operator, this.ParametersWithValues[0].Item1, GetOptionalCollateClause());

				case ("LIKE"):
				case ("NOT LIKE"):
					// Here the ComparisonOperator assures the proper formatting of the Parameter before its passed in.
					return String.Format("{0}{3} {1} {2}", ColumnName, Operator, this.ParametersWithValues[0].Item1, GetOptionalCollateClause());

				case ("BETWEEN"):
				case ("NOT BETWEEN"):
					// Needs exactly two parameters; with fewer, the index throws.
					return String.Format("{0}{4} {1} {2} AND {3}", ColumnName, Operator, this.ParametersWithValues[0].Item1, this.ParametersWithValues[1].Item1, GetOptionalCollateClause());

				case ("IN"):
				case ("NOT IN"):
					List<string> values = new List<string>();
					foreach (var parameter in this.ParametersWithValues)
						values.Add(parameter.Item1);
					// Every parameter becomes one list item; an empty value list produces "IN ()".
					return String.Format("{0}{3} {1} ({2})", ColumnName, Operator, String.Join(", ", values), GetOptionalCollateClause());

				case ("IS NULL"):
				case ("IS NOT NULL"):
					return String.Format("{0} {1}", ColumnName, Operator);

				case ("SOUNDSLIKE"):
					// DIFFERENCE returns 0 to 4, so the threshold of 4 keeps only the closest
					// matches.
					return String.Format("(DIFFERENCE({0},{1}) >= {2})", ColumnName, this.ParametersWithValues[0].Item1, 4);

				case ("CONTAINS"):
				case ("STARTSWITH"):
				case ("ENDSWITH"):
					// The wildcards were already put into the parameter value by the constructor,
					// so only LIKE is needed here.
					return String.Format("{0}{2} LIKE {1}", ColumnName, this.ParametersWithValues[0].Item1, GetOptionalCollateClause());

				case ("DOESNOTCONTAIN"):
					return String.Format("{0}{2} NOT LIKE {1}", ColumnName, this.ParametersWithValues[0].Item1, GetOptionalCollateClause());

				case ("ISTODAY"):
					// Covers the day from @NowDate up to one nanosecond before 24 hours later;
					// @NowDate must be declared by the caller, which NeedsDateNowDeclaration
					// signals.
					return String.Format("({0} >= CAST(@NowDate AS DATETIME2)) AND ({0} <= DATEADD(NS,-1,DATEADD(HOUR, 24, CAST(@NowDate AS DATETIME2))))", ColumnName);
				case ("ISTHISWEEK"):
					// Week boundaries follow DATEPART(DW), so they depend on the server's
					// DATEFIRST setting.
					return String.Format("{0} >= CAST(DATEADD(DAY, -DATEPART(DW,@NowDate)+1, @NowDate) AS DATETIME2) AND {0} < CAST(DATEADD(DAY, 8-DATEPART(DW,@NowDate), @NowDate) AS DATETIME2)", ColumnName);

				case ("ISNOTNULLOREMPTY"):
					return String.Format("({0} IS NOT NULL) AND ({0} != N'')", ColumnName);

				default:
					throw new NotImplementedException("Unknown Sage.SQL.ComparisonOperator.");
			}
		}

		/// <summary>
		/// Binds the parameter placeholder in this term to the proper value in the Command.
		/// </summary>
		/// <param name="command">The Command object to bind the parameter to.</param>
		public void BindParameters(Command command)
		{
			// An expression-only term binds whatever list it was built with; a column-to-column
			// term has an empty list and binds nothing.
			foreach (var parameter in this.ParametersWithValues)
				command.SetParameter(parameter.Item1, parameter.Item2);
		}

		public bool NeedsDateNowDeclaration()
		{
			return this.Operator == ComparisonOperator.IsToday
				|| this.Operator == ComparisonOperator.IsThisWeek;
		}

		private bool IsStringColumn { get; set; }
		protected string GetOptionalCollateClause()
		{
			// The collation placeholder applies only to string comparisons; other types get
			// nothing added.
			if (this.IsStringColumn)
			{
				if (this.CaseSensitive)
					return "«COLLATE_CS»";
				else
					return "«COLLATE_CI»";
			}
			else
				return String.Empty;
		}

		// NOTE: Since it's protected we can't change these to internal for unit tests, so just test them indirectly.
		/// <summary>
		/// Program Constructor of new where term using column name, operator, and a collection of parameter values
		/// </summary>
		/// <param name="columnName">The column name to where.</param>
		/// <param name="op">The text of the Sage.SQL.ComparisonOperator to use to search within this term.</param>
		/// <param name="values">A collection of object values to test.</param>
		protected WhereTerm(string columnName, string op, params object[] values)
		{
			// The parameter name uses the raw column name through MakeUnique, while the SQL text
			// uses the bracket-escaped form.
			this.ColumnName = String.Format("[{0}]", columnName.EscapeBrackets());
			this.Operator = (ComparisonOperator)op;
			if (values != null && values.Length > 0)
			{
				foreach (var v in values)
				{
					if (this.Operator == ComparisonOperator.Contains || this.Operator == ComparisonOperator.DoesNotContain)
					{
						// The LIKE operator is very expensive, and should only be used when appropriate like here.
						this.ParametersWithValues.Add(new Tuple<string, object>("@" + columnName.MakeUnique(), String.Format("%{0}%", v)));
					}
					else if (this.Operator == ComparisonOperator.StartsWith)
					{
						this.ParametersWithValues.Add(new Tuple<string, object>("@" + columnName.MakeUnique(), String.Format("{0}%", v)));
					}
					else if (this.Operator == ComparisonOperator.EndsWith)
					{
						this.ParametersWithValues.Add(new Tuple<string, object>("@" + columnName.MakeUnique(), String.Format("%{0}", v)));
					}
					else
					{
						this.ParametersWithValues.Add(new Tuple<string, object>("@" + columnName.MakeUnique(), v));
					}
				}
				// Only the first value decides whether the term is textual; a null first value
				// counts as not textual.
				this.IsStringColumn = this.ParametersWithValues[0].Item2 is String;
			}
		}

		/// <summary>
		/// Program Constructor of new where term using column name, operator, and a collection of parameter values
		/// </summary>
		/// <param name="columnName">The column name to where.</param>
		/// <param name="op">The Sage.SQL.ComparisonOperator object representing the operator to use to search within this term.</param>
		/// <param name="values">A collection of object values to test.</param>
		protected WhereTerm(string columnName, ComparisonOperator op, params object[] values)
		{
			this.ColumnName = String.Format("[{0}]", columnName.EscapeBrackets());
			this.Operator = op;
			if (values != null && values.Length > 0)
			{
				foreach (var v in values)
				{
					if (this.Operator == ComparisonOperator.Contains || this.Operator == ComparisonOperator.DoesNotContain)
					{
						// The LIKE operator is very expensive, and should only be used when appropriate like here.
						this.ParametersWithValues.Add(new Tuple<string, object>("@" + columnName.MakeUnique(), String.Format("%{0}%", v)));
					}
					else if (this.Operator == ComparisonOperator.StartsWith)
					{
						this.ParametersWithValues.Add(new Tuple<string, object>("@" + columnName.MakeUnique(), String.Format("{0}%", v)));
					}
					else if (this.Operator == ComparisonOperator.EndsWith)
					{
						this.ParametersWithValues.Add(new Tuple<string, object>("@" + columnName.MakeUnique(), String.Format("%{0}", v)));
					}
					else
					{
						this.ParametersWithValues.Add(new Tuple<string, object>("@" + columnName.MakeUnique(), v));
					}
				}
				this.IsStringColumn = this.ParametersWithValues[0].Item2 is String;
			}
		}

		/// <summary>
		/// Column-to-Column Variant.
		/// </summary>
		/// <param name="column">The left-hand column.</param>
		/// <param name="op">The operator to compare with.</param>
		/// <param name="column2">The right-hand column.</param>
		protected WhereTerm(Column column, ComparisonOperator op, Column column2)
		{
			// Pattern operators are rejected because the wildcards are put into parameter values,
			// and there is no parameter here.
			string columnName = String.Format("[{0}]", column.Name.EscapeBrackets());
			string column2Name = String.Format("[{0}]", column2.Name.EscapeBrackets());

			string columnParam = column2Name;
			if (op == ComparisonOperator.Contains || op == ComparisonOperator.DoesNotContain)
			{
				throw new NotImplementedException("Can't handle this Sage.SQL.ComparisonOperator yet.");
			}
			else if (op == ComparisonOperator.StartsWith)
			{
				throw new NotImplementedException("Can't handle this Sage.SQL.ComparisonOperator yet.");
			}
			else if (op == ComparisonOperator.EndsWith)
			{
				throw new NotImplementedException("Can't handle this Sage.SQL.ComparisonOperator yet.");
			}

			this.Operator = op;
			this.ColumnName = columnName;
			// The second column stands in the parameter slot so ToString renders it as the
			// right-hand side. The text is then fixed as the expression and the list is cleared,
			// so nothing is bound.
			this.ParametersWithValues.Add(new Tuple<string, object>(columnParam, null));
			this.IsStringColumn = column.Datatype.Type == Datatype.Category.Textual;
			// Expression must be empty before ToString, or the earlier value would be returned
			// instead of the newly built text.
			this.Expression = null;
			this.Expression = this.ToString();
			this.ParametersWithValues.Clear();
		}

		/// <summary>
		/// Program Constructor of new where term using column, operator, and a collection of parameter values
		/// </summary>
		/// <param name="column">The column to where.</param>
		/// <param name="op">The Sage.SQL.ComparisonOperator object representing the operator to use to search within this term.</param>
		/// <param name="values">A collection of object values to test.</param>
		protected WhereTerm(Column column, ComparisonOperator op, params object[] values)
		{
			this.Operator = op;

			ParsedWhereResults parsedWhereResults = null;
			// Only exact numeric and temporal columns are handed to the parser; every other
			// category takes the general path below.
			switch (column.Datatype.Type)
			{
				case Datatype.Category.ExactNumeric:
					parsedWhereResults = SQLWhereParser.SQLWhereParser.ParseExactNumeric(this, column, values);
					break;

				case Datatype.Category.Temporal:
					parsedWhereResults = SQLWhereParser.SQLWhereParser.ParseTemporal(this, column, values);
					break;
			}
			if (parsedWhereResults != null)
			{
				// The parsing above generated whole corrected where clauses/expressions in their own approiate forms.
				this.ColumnName = !String.IsNullOrEmpty(parsedWhereResults.ColumnName) ? parsedWhereResults.ColumnName : column.Name.EscapeBrackets();
				if (!String.IsNullOrEmpty(parsedWhereResults.Expression))
				{
					this.Expression = parsedWhereResults.Expression;
				}
				this.Operator = parsedWhereResults.Operator ?? op;
				this.ParametersWithValues.AddRange(parsedWhereResults.ParametersWithValues);
				this.IsStringColumn = parsedWhereResults.IsStringColumn;

				return;
			}

			// Columns whose type the operator cannot compare are cast to nvarchar(max), and their
			// values are bound as strings to match.
			bool castColumnToNVarchar = column.Datatype.Type != Datatype.Category.Textual && (op.CompatibleDatatypes & column.Datatype.Type) == 0;
			if (castColumnToNVarchar)
			{
				this.ColumnName = String.Format("CAST([{0}] AS [nvarchar](max))", column.Name.EscapeBrackets());
			}
			else
			{
				this.ColumnName = String.Format("[{0}]", column.Name.EscapeBrackets());
			}

			this.Operator = op;
			if (values != null && values.Length > 0)
			{
				foreach (var v in values)
				{
					if (this.Operator == ComparisonOperator.Contains || this.Operator == ComparisonOperator.DoesNotContain)
					{
						// The LIKE operator is very expensive, and should only be used when appropriate like here.
						this.ParametersWithValues.Add(new Tuple<string, object>("@" + column.Name.MakeUnique(), String.Format("%{0}%", v)));
					}
					else if (this.Operator == ComparisonOperator.StartsWith)
					{
						this.ParametersWithValues.Add(new Tuple<string, object>("@" + column.Name.MakeUnique(), String.Format("{0}%", v)));
					}
					else if (this.Operator == ComparisonOperator.EndsWith)
					{
						this.ParametersWithValues.Add(new Tuple<string, object>("@" + column.Name.MakeUnique(), String.Format("%{0}", v)));
					}
					else if (castColumnToNVarchar)
					{
						this.ParametersWithValues.Add(new Tuple<string, object>("@" + column.Name.MakeUnique(), v?.ToString()));
					}
					else
					{
						this.ParametersWithValues.Add(new Tuple<string, object>("@" + column.Name.MakeUnique(), v));
					}
					// Set once per value but always to the same result; with no values it stays
					// false, so no collation placeholder is added.
					this.IsStringColumn = column.Datatype.Type == Datatype.Category.Textual || castColumnToNVarchar;
				}
			}
		}

		/// <summary>
		/// Constructor that permits manually specifying a fully formed expression
		/// </summary>
		/// <param name="expression">The fully formed expression.</param>
		/// <param name="parametersWithValues">The parameters used by the expression, with their values.</param>
		protected WhereTerm(string expression, List<Tuple<string, object>> parametersWithValues)
		{
			this.Expression = expression;
			// The list passed in is stored as given, not copied, so later changes by the caller
			// affect binding.
			this.ParametersWithValues = parametersWithValues;
		}

		#region Private Members

		private string Expression { get; set; }
		/// <summary>
		/// Each item pairs a parameter name with the value to bind; ToString reads only the names.
		/// </summary>
		protected readonly List<Tuple<string, object>> ParametersWithValues = new List<Tuple<string, object>>();
		#endregion Private Members
	}
}
