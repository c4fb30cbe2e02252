/*
 * Turns a block of text holding one or more procedure definitions into StoredProcedure objects.
 * Blank lines separate procedures, lines starting with "--" become each procedure's comment block,
 * and the remaining lines are joined into a single-line raw text. Each raw text then goes through
 * a fixed chain of regex passes. These take the name and parameters, decide the query kind (SELECT
 * first, then UPDATE, DELETE, INSERT and CREATE FILE), pull out tables, fields, aliases,
 * select-back columns and the WHERE and ORDER BY text, and then validate the result. Most problems
 * are recorded in each procedure's ErrorList; repeated field aliases instead raise DataException.
 * The static helpers rewrite WHERE filters by resolving field aliases and collect the field names
 * those filters compare.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Sage.Data.CRE
{
	internal sealed class xSQLParser
	{
		#region "Local Variables"
		/// <summary>
		/// Results list shared across calls: Parse appends to it and returns this same instance, so
		/// a second Parse on one parser returns the procedures of both inputs.
		/// </summary>
		ArrayList _storedProcedures = new ArrayList();
		private const string selectRegularExpression = @"(?i)([\s]+|)(?'lock'SELECT AND LOCK |SELECT )[\s]*(?'distinct'DISTINCT |)[\s]*(?'selectfields'.*)[\s]+FROM[\s]+(?'tables'[@<>a-zA-Z0-9_/'\| ,]*)(?'ending'WHERE |ORDER BY )|(?i)([\s]+|)(?'lock'SELECT AND LOCK |SELECT )[\s]*(?'distinct'DISTINCT |)[\s]*(?'selectfields'.*)[\s]+FROM[\s]+(?'tables'[@<>a-zA-Z0-9_/'\| ,]*)|(?i)([\s]+|)(?'lock'UNLOCK)[\s]+(?'tables'[@<>a-zA-Z0-9_/'\|]*)";
		#endregion

		#region Public Methods

		/// <summary>
		/// Parses the list of stored procedures into individual StoredProcedure objects.
		/// </summary>
		/// <param name="storedProcedures">The SQL stored procedure to parse.</param>
		public ArrayList Parse(string storedProcedures)
		{
			// Splitting on '\n' alone leaves any '\r' at the end of each line; Trim removes it
			// from the joined text, and CleanAndAddRawProcedure strips it from the original text.
			string[] procs = storedProcedures.Split('\n');
			string currentProc = string.Empty;
			string commentBlock = string.Empty;
			string originalText = string.Empty;
			foreach (string procLine in procs)
			{
				string finishedProc = procLine.Trim(); //remove whitespace

				// A comment line is collected wherever it falls, even between statement lines, so
				// every comment before the next blank line belongs to the same procedure.
				if (finishedProc.StartsWith("--"))  //probably a comment
				{
					commentBlock += finishedProc + "\r\n";
				}
				else if (finishedProc.Length > 0)
				{
					//build the proc
					currentProc += " " + finishedProc;
					// The untrimmed line is kept so OriginalText preserves indentation; e.g. the
					// lines "CREATE ..." and "  SELECT *" give "\nCREATE ...\n  SELECT *".
					originalText += string.Format("\n{0}", procLine);
				}
				else // end of the proc, package it up
				{
					// A blank line closes the current procedure. Consecutive blank lines just pass
					// empty text, which is ignored, and a comment block gathered without any code
					// is dropped by the reset below.
					CleanAndAddRawProcedure(currentProc, originalText, commentBlock);
					currentProc = string.Empty;
					commentBlock = string.Empty;
					originalText = string.Empty;
				}
			}

			//catch the last proc as the file may not have an ending newline
			CleanAndAddRawProcedure(currentProc, originalText, commentBlock);
			return _storedProcedures;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Finishes one procedure and appends it to the results after running the analysis passes
		/// on it. Empty text means there is no procedure, so nothing is added for it.
		/// </summary>
		private void CleanAndAddRawProcedure(string currentProc, string originalText, string commentBlock)
		{
			if (currentProc.Length == 0)
				return;

			// Only the final line break is removed; each earlier comment line keeps its "\r\n"
			// separator.
			if (commentBlock.EndsWith("\r\n"))
				commentBlock = commentBlock.Substring(0, commentBlock.Length - 2);
			else if (commentBlock.EndsWith("\n"))
				commentBlock = commentBlock.Substring(0, commentBlock.Length - 1);
			currentProc = currentProc.Replace("\r", " "); //format text and remove line feeds
			originalText = originalText.Replace("\r", ""); //format text and remove line feeds

			currentProc = currentProc.Replace("\t", " "); //format text and remove tabs
			StoredProcedure rawProc = new StoredProcedure();
			// Parse put a space before every line, including the first, so RawText would otherwise
			// start with a blank.
			currentProc = currentProc.TrimStart();
			rawProc.CommentBlock = commentBlock;
			rawProc.RawText = currentProc;
			rawProc.OriginalText = originalText;
			Parse(rawProc);
			_storedProcedures.Add(rawProc);
		}

		/// <summary>
		/// Order matters here. Name and parameters come first because later passes swap display
		/// parameter names for the raw names held in Parameters. The SELECT test runs before the
		/// others, so any text the SELECT pattern matches is typed SELECT even if it also contains
		/// UPDATE, DELETE, INSERT or CREATE FILE.
		/// </summary>
		private void Parse(StoredProcedure p)
		{
			GetName(p);
			GetParameters(p);
			GetSelectValue(p);
			if (p.TypeOfQuery == StoredProcedure.QueryType.NONE)
				IsUpdateQuery(p);
			if (p.TypeOfQuery == StoredProcedure.QueryType.NONE)
				IsDeleteQuery(p);
			if (p.TypeOfQuery == StoredProcedure.QueryType.NONE)
				IsInsertQuery(p);
			if (p.TypeOfQuery == StoredProcedure.QueryType.NONE)
				IsCreateQuery(p);

			// Runs for every query type, so UPDATE and DELETE statements also get their WHERE and
			// ORDER BY text here.
			GetWhereLogic(p);

			// These checks only add messages; the procedure is still added to the results with
			// whatever parts were found.
			if (p.Name.Length == 0)
			{
				p.ErrorList.Add(
					"StoredProcedure is missing name. Syntax is [CREATE PROCEDURE spName (@Param1 dataType[(size)], @Param2 dataType[(size)]) AS] SELECT|UPDATE|DELETE|INSERT");
			}
			if (p.TypeOfQuery == StoredProcedure.QueryType.NONE)
			{
				p.ErrorList.Add(string.Format(
					"Illformed query: {0}\r\n. SQL parser cannot parse the query. " +
					"Syntax is [CREATE PROCEDURE spName (@Param1 dataType[(size)], @Param2 dataType[(size)]) AS] " +
					"SELECT|UPDATE|DELETE|INSERT", p.RawText));
			}
			CheckFieldsForTableName(p);
			CheckWhereClauseForUnsupportedFields(p);
		}

		/// <summary>
		/// A plain case-sensitive substring test: either provider constant appearing anywhere in
		/// the WHERE text adds the error.
		/// </summary>
		private void CheckWhereClauseForUnsupportedFields(StoredProcedure p)
		{
			if (p.WhereClause.Contains(DataProviderConstants.NOTES) || p.WhereClause.Contains(DataProviderConstants.LINKS))
			{
				p.ErrorList.Add(ProviderResources.InvalidNotesLinksFieldUsageInWhereClause);
			}
		}

		/// <summary>
		/// For SELECT queries, gathers the fields compared in the WHERE clause plus all select
		/// fields. Each field's prefix is checked against every table, by its name or its mapped
		/// parameter, ignoring case. The flag starts as "more than one table" and a matching prefix
		/// flips it. It therefore ends true for an unqualified field among several tables, e.g.
		/// tables A and B with field Name, and also for a qualified field when there is only one
		/// table. Only the first such field is reported, because the loop stops there.
		/// </summary>
		private void CheckFieldsForTableName(StoredProcedure p)
		{
			if (p.TypeOfQuery == StoredProcedure.QueryType.SELECT)
			{
				// Using the translated text means aliased fields in the WHERE clause are checked
				// under their original names.
				string where = TranslateWhereClause(p);
				ArrayList tokens = Tokenizer.Tokenize(where);
				ArrayList fieldNames = GetFieldNamesFromTokens(tokens);

				foreach (string selectField in p.SelectFields)
				{
					fieldNames.Add(selectField);
				}

				foreach (string field in fieldNames)
				{
					bool containsQualifiedField = (p.TableNames.Count > 1);
					if (field != "*")
					{
						bool hasQualifiedField = containsQualifiedField;
						foreach (string tableName in p.TableNames)
						{
							string param = p.GetParameterFromTableParameter(tableName);
							if ((field.ToLower().StartsWith(string.Format(CultureInfo.CurrentCulture, "{0}.", param.ToLower()))) || 
								(field.ToLower().StartsWith(string.Format(CultureInfo.CurrentCulture, "{0}.", tableName.ToLower()))))
							{
								hasQualifiedField = !containsQualifiedField;
								// A matching prefix ending in "*", such as A.* with tables A and
								// B, is reported separately; a bare "*" is skipped above.
								if (containsQualifiedField && field.EndsWith("*"))
								{
									p.ErrorList.Add(string.Format(CultureInfo.CurrentCulture, ProviderResources.TableStarFormatNotSupported, field));
								}
								break;
							}
						}

						if (hasQualifiedField)
						{
							p.ErrorList.Add(string.Format(CultureInfo.CurrentCulture, ProviderResources.FieldNameMissingTableQualifier, field));
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Takes the name from CREATE PROCEDURE name ( ... ) AS, where the name is letters, digits
		/// and underscores only; without a match Name is left unchanged.
		/// </summary>
		private void GetName(StoredProcedure rawProc)
		{
			//expression will find out the name of a stored proc and the parameter for the sp
			Regex expression =
				new Regex(@"(?i)CREATE[\s]+PROCEDURE[\s]+(?'name'[a-zA-Z0-9_]*)[\s]*\(.*\)[\s]*AS");
			Match match = expression.Match(rawProc.RawText);
			if (match.Success)
			{
				rawProc.Name = match.Groups["name"].Value;
			}
		}

		/// <summary>
		/// Quote-aware fallback split for INSERT values. Each alternative takes one value: a
		/// single- or double-quoted string, which may contain commas, or an unquoted run free of
		/// commas and quotes. The first three alternatives require a trailing comma and the last
		/// three take the final value. For "'a,b', 3" the plain split gives three pieces, but this
		/// yields "'a,b'" and "3". Blank results, including empty matches at the end, are dropped,
		/// so an empty value between two commas is lost.
		/// </summary>
		private string[] ExamineInsertValues(string[] names, string rawValues)
		{
			ArrayList values = new ArrayList();
			Regex valueExpression =
				new Regex(@"(?'value''.*?'[\s]*,)|(?'value'\"".*?\""[\s]*,)|(?'value'[^,\""']*?[\s]*,)|(?'value''.*?'[\s]*)|(?'value'\"".*?\""[\s]*)|(?'value'[^,\""']*[\s]*)");
			MatchCollection matches = valueExpression.Matches(rawValues);
			foreach (Match match in matches)
			{
				string value = match.Groups["value"].Value;
				if (value.EndsWith(","))
					value = value.Remove(value.Length - 1);
				value = value.Trim();
				if (value.Length > 0)
				{
					values.Add(value);
				}
			}
			return (string[])values.ToArray(typeof(string));
		}

		/// <summary>
		/// Reads the text between the first "(" and the last ")" that is followed by AS, and splits
		/// it on commas into one SQLParameter per piece. The pattern is not tied to CREATE
		/// PROCEDURE, so any such bracketed text before AS is read this way. A piece that fails
		/// Initialize is still added after its error message.
		/// </summary>
		private void GetParameters(StoredProcedure rawProc)
		{
			//expression will find out the name of a stored proc and the parameter for the sp
			Regex expression =
				new Regex(@"(?i)\((?'preamble'.*)\)[\s]*AS");
			Match match = expression.Match(rawProc.RawText);
			if (match.Success)
			{
				string parameterList = match.Groups["preamble"].Value;
				string[] parameters = parameterList.Split(',');
				foreach (string param in parameters)
				{
					if (param.Length > 0)
					{
						SQLParameter nextParam = new SQLParameter();
						if (!nextParam.Initialize(param))
						{
							rawProc.ErrorList.Add(
								string.Format(
								"Parameter format is invalid for param {0}.  Format is @ParamName datatype[(size)]",
								param));
						}

						rawProc.Parameters.Add(nextParam);
					}
				}
			}
		}


		/// <summary>
		/// We want to ensure that :TB: is changed to __param...
		/// </summary>
		private ArrayList ParseOutTables(string[] tables, StoredProcedure rawProc)
		{
			// Normalises each table entry. "@@Name" loses one @ and is kept as the literal
			// "@Name". "@p<Tmpl>" becomes "__paramp<Tmpl>", and its template lookup must return
			// text that is non-empty and differs from the name, or an error is recorded. Other
			// entries are only trimmed, and the output keeps the input order.
			ArrayList parsedTables = new ArrayList();

			foreach (string t in tables)
			{
				string current = t.Trim();
				if (current.StartsWith("@@"))
				{
					current = current.Remove(0, 1);
				}
				else if (current.StartsWith("@"))
				{
					current = current.Remove(0, 1);
					current = "__param" + current;
					string template = rawProc.GetTemplateFromTableParameter(current);
					if (template == current || template.Length == 0)
						rawProc.ErrorList.Add("Parameterized table is not in the correct format.  Format is \"@parameter<templatetable>\"");
				}

				parsedTables.Add(current.Trim());
			}

			return parsedTables;
		}

		/// <summary>
		/// Rewrites each "Table AS Alias" entry (AS in any case) to just the alias and records
		/// alias to table in TableAliasHash; e.g. "Customers AS C" becomes "C". The greedy original
		/// group means "A AS B AS C" gives original "A AS B". Hashtable.Add throws
		/// ArgumentException if the same alias appears twice.
		/// </summary>
		private void GetTableAliases(StoredProcedure rawProc)
		{
			Regex expression = new Regex(@"(?i)(?'original'.*)[\s]+AS[\s]+(?'alias'.*)");
			ArrayList tableNames = new ArrayList();

			foreach (string t in rawProc.TableNames)
			{
				Match match = expression.Match(t);
				if (match.Success)
				{
					string original = match.Groups["original"].Value.Trim();
					string alias = match.Groups["alias"].Value.Trim();

					rawProc.TableAliasHash.Add(alias, original);
					tableNames.Add(alias);
				}
				else
				{
					tableNames.Add(t);
				}
			}
			rawProc.TableNames = tableNames;
		}

		/// <summary>
		/// The reverse of GetTableAliases: "Name AS N" stores N to Name in FieldAliasHash but keeps
		/// "Name" in SelectFields, so aliases are resolved through the hash. The value check
		/// compares the original text exactly, with case.
		/// </summary>
		private void GetFieldAliases(StoredProcedure rawProc)
		{
			Regex expression = new Regex(@"(?i)(?'original'.*)[\s]+AS[\s]+(?'alias'.*)");
			StringCollection selectFields = new StringCollection();

			foreach (string t in rawProc.SelectFields)
			{
				Match match = expression.Match(t);
				if (match.Success)
				{	
					string original = match.Groups["original"].Value.Trim();
					string alias = match.Groups["alias"].Value.Trim();
					if (rawProc.FieldAliasHash.ContainsKey(alias))
						throw new DataException(string.Format("Field alias {0} can only be used once.", alias));
					if (rawProc.FieldAliasHash.ContainsValue(original))
						throw new DataException(string.Format("Fields cannot be aliased more than once in a query."));
					rawProc.FieldAliasHash.Add(alias, original);
					selectFields.Add(original);
				}
				else
				{
					selectFields.Add(t);
				}
			}
			rawProc.SelectFields = selectFields;
		}

		/// <summary>
		/// Reports a subquery whenever the SELECT pattern matches anywhere in the text, including
		/// UNLOCK followed by a name.
		/// </summary>
		private bool ContainsSubQuery(string whereClause)
		{
			Regex expression = new Regex(selectRegularExpression);
			Match match = expression.Match(whereClause);
			return match.Success;
		}

		/// <summary>
		/// Pulls the WHERE and ORDER BY text using six alternatives. Matching takes the leftmost
		/// position first and only then the alternative order. So for "SELECT * FROM T WHERE a = 1
		/// ORDER BY b" the WHERE position is reached first and the fifth alternative gives where "a
		/// = 1" and order by "b". For text ending in "WHERE x = 1 SELECT_BACK_COLUMNS = ... BY
		/// ...", the third alternative keeps the select-back part out of the where text. Groups
		/// that took no part read as empty strings.
		/// </summary>
		private void GetWhereLogic(StoredProcedure rawProc)
		{
			Regex expression =
				new Regex(@"(?i)ORDER BY[\s]+(?'orderbyclause'.*)[\s]+SELECT_BACK_COLUMNS[\s]*=[\s]*(?'selectbackcolumns'.*)[\s]+BY[\s]+(?'primaryKeyColumn'.*)|(?i)WHERE[\s]+(?'whereclause'.*)[\s]+ORDER BY[\s]+(?'orderbyclause'.*)[\s]+SELECT_BACK_COLUMNS[\s]*=[\s]*(?'selectbackcolumns'.*)[\s]+BY[\s]+(?'primaryKeyColumn'.*)|(?i)WHERE[\s]+(?'whereclause'.*)[\s]+SELECT_BACK_COLUMNS[\s]*=[\s]*(?'selectbackcolumns'.*)[\s]+BY[\s]+(?'primaryKeyColumn'.*)|(?i)ORDER BY[\s]+(?'orderbyclause'.*)|(?i)WHERE[\s]+(?'whereclause'.*)[\s]+ORDER BY[\s]+(?'orderbyclause'.*)|(?i)WHERE[\s]+(?'whereclause'.*)");
			//the only out of order we have is order by .... where ..., so first check that, then the others allowed
			Match match = expression.Match(rawProc.RawText);
			if (match.Success)
			{
				rawProc.WhereClause = match.Groups["whereclause"].Value;
				rawProc.OrderByClause = match.Groups["orderbyclause"].Value;
				// Plain substring replacement over the whole WHERE text, one parameter at a time
				// in Parameters order.
				foreach (SQLParameter param in rawProc.Parameters)
				{
					string displayParam = param.Name; //param already has __param translation
					displayParam = StoredProcedure.TranslateParamsForDisplay(displayParam); //so lets translate it back
					rawProc.WhereClause = rawProc.WhereClause.Replace(displayParam, param.Name); //and put the raw name back in
				}
				
				// Checked before the quote escaping below, on text that already carries the raw
				// parameter names.
				if (ContainsSubQuery(rawProc.WhereClause))
					rawProc.ErrorList.Add(ProviderResources.SubqueriesNotSupported);

				//doing this so we can send audits values to the ado data accessor as an update string.
				rawProc.WhereClause = rawProc.WhereClause.Replace("\"", "\\\"");
			}
		}

		/// <summary>
		/// When the select pattern matches, fills in the DISTINCT and lock flags, the field list
		/// and the table list. An UNLOCK statement also matches, so it is typed SELECT with
		/// LockAction.Unlock and an empty field list. CheckForAggregateFunctions runs whether or
		/// not the pattern matched.
		/// </summary>
		private void GetSelectValue(StoredProcedure rawProc)
		{
			Regex regex = new Regex(selectRegularExpression);            

			Match match = regex.Match(rawProc.RawText);
			if (match.Success)
			{
				rawProc.TypeOfQuery = StoredProcedure.QueryType.SELECT;
				rawProc.SelectStatement = match.Groups["selectfields"].Value.Trim();

				string distinct = match.Groups["distinct"].Value.ToUpper();
				string ending = match.Groups["ending"].Value.ToUpper();

				// The captured keyword keeps its trailing space, so the comparisons here and below
				// include it.
				if (distinct == "DISTINCT ")
				{
					rawProc.Distinct = true;
				}

				string lock1 = match.Groups["lock"].Value.ToUpper();           

				if (lock1.ToUpper() == "SELECT AND LOCK ")
				{
					rawProc.Lock = StoredProcedure.LockAction.Lock;
				}           
				else if (lock1.ToUpper() == "UNLOCK")
				{
					rawProc.Lock = StoredProcedure.LockAction.Unlock;
				}
            
				StringCollection collection = new StringCollection();
				// Splitting on commas breaks a function with several arguments into separate
				// columns; CheckForAggregateFunctions then sees the comma in SelectStatement and
				// reports it.
				string[] columns = rawProc.SelectStatement.Split(',');
				foreach (string column in columns)
				{
					if (column.Trim().Length == 0)
						continue;

					string parsedColumn = column.Trim();
					foreach (SQLParameter param in rawProc.Parameters)
					{
						string displayParam = param.Name; //param already has __param translation
						displayParam = StoredProcedure.TranslateParamsForDisplay(displayParam); //so lets translate it back
						parsedColumn = parsedColumn.Replace(displayParam, param.Name); //and put the raw name back in                        
					}
					collection.Add(parsedColumn);
				}
				rawProc.SelectFields = collection;
				// Table names are normalised before aliases are split off, and table aliases are
				// handled before field aliases.
				string[] tables = match.Groups["tables"].Value.Split(',');
				rawProc.TableNames = ParseOutTables(tables, rawProc);
				GetTableAliases(rawProc);
				GetFieldAliases(rawProc);
			}
			CheckForAggregateFunctions(rawProc);
		}

		private string SetupParam(string param, string wrap)
		{
			if (param.Substring(0, 1) == "@")
				return string.Format("__param{0}", param.Remove(0, 1));
			else
				return string.Format("{0}{1}{0}", wrap, param);
		}

		/// <summary>
		/// Treats any "text(text)" in the select list as an aggregate call, and rejects a list with
		/// more than one comma-separated item before changing anything. With a single column such
		/// as "COUNT(*)", the function part is COUNT and the field part is *. SelectStatement and
		/// SelectFields are reduced to that field. Aggregate is set by looking up the enum member
		/// named by the upper-cased function, since enum members are public static fields.
		/// </summary>
		private void CheckForAggregateFunctions(StoredProcedure rawProc)
		{
			Regex exp = new Regex(@"(?i)(?'func'.*)\((?'field'.*)\)");
			Match match = exp.Match(rawProc.SelectStatement);
			if (match.Success)
			{
				string[] fieldValues = rawProc.SelectStatement.Split(',');
				if (fieldValues.Length > 1)
				{
					rawProc.ErrorList.Add(
						string.Format(
						"Aggregate functions may only contain 1 parameter and cannot be combined with any other field in the SELECT clause:... {0} ...",
						rawProc.SelectStatement));
					return;
				}
				string aggFunc = match.Groups["func"].Value;
				string aggField = match.Groups["field"].Value;

				rawProc.SelectStatement = aggField;
				rawProc.SelectFields.Clear();
				rawProc.SelectFields.Add(aggField);

				aggFunc = aggFunc.ToUpper();
				System.Reflection.FieldInfo info = rawProc.Aggregate.GetType().GetField(aggFunc);
				if (info != null)
				{
					// An unknown name leaves Aggregate at its previous value, which the star check
					// below then uses.
					rawProc.Aggregate = (StoredProcedure.AggregateFunction)info.GetValue(info);
				}
				else
				{
					rawProc.ErrorList.Add(string.Format("Invalid aggregate function: {0}", aggFunc));
				}
				// Only COUNT may take "*"; e.g. SUM(*) is reported.
				if ((aggField == "*" && rawProc.Aggregate != StoredProcedure.AggregateFunction.COUNT) || aggField.IndexOf(",") != -1)
				{
					rawProc.ErrorList.Add(string.Format("{0} can only take a single argument and * is not allowed.", aggFunc));
				}
			}
		}

		private void IsCreateQuery(StoredProcedure rawProc)
		{
			Regex expression =
				new Regex(
				@"(?i)CREATE FILE[\s]+\""(?'filename'.*)\""[\s]+WITH[\s]+\""(?'settings'.*)\""");
			Match match = expression.Match(rawProc.RawText);
			if (match.Success)
			{
				rawProc.TypeOfQuery = StoredProcedure.QueryType.CREATE;
				rawProc.FileName = SetupParam(match.Groups["filename"].Value, "\"");
				string[] settings = match.Groups["settings"].Value.Split(',');
				rawProc.DictionaryName = SetupParam(settings[0].Trim(), "\"");
				if (settings.Length == 2)
					rawProc.FileCode = SetupParam(settings[1].Trim(), "");
			}
		}
		
		/// <summary>
		/// Three UPDATE forms, tried in order: with WHERE and select-back columns, with WHERE only,
		/// and without WHERE; the third form's table list allows no spaces. The SET text goes to
		/// ProcessSetFields, and the WHERE text is taken later by GetWhereLogic. Select-back groups
		/// that took no part are empty, so GetSelectBackColumns returns empty lists.
		/// </summary>
		private void IsUpdateQuery(StoredProcedure rawProc)
		{
			Regex expression =
				new Regex(
				@"(?i)UPDATE[\s]+(?'tables'[@<>a-zA-Z0-9_/'\| ,]*)[\s]+SET[\s]+(?'setclauses'.*)[\s]+WHERE[\s]+(?'wherefilter'.*)[\s]+SELECT_BACK_COLUMNS[\s]*=[\s]*(?'selectbackcolumns'.*)[\s]+BY[\s]+(?'primaryKeyColumn'.*)|(?i)UPDATE[\s]+(?'tables'[@<>a-zA-Z0-9_/'\| ,]*)[\s]+SET[\s]+(?'setclauses'.*)[\s]+WHERE|(?i)UPDATE[\s]+(?'tables'[@<>a-zA-Z0-9_/'\|,]*)[\s]+SET[\s]+(?'setclauses'.*)");
			Match match = expression.Match(rawProc.RawText);
			if (match.Success)
			{
				rawProc.TypeOfQuery = StoredProcedure.QueryType.UPDATE;
				string[] tables = match.Groups["tables"].Value.Split(',');
				rawProc.TableNames = ParseOutTables(tables, rawProc);
				string rawSetFields = match.Groups["setclauses"].Value;
				rawProc.SelectBackColumns = GetSelectBackColumns(rawProc, match.Groups["selectbackcolumns"].Value);
				rawProc.SelectBackPrimaryKeyColumns = GetSelectBackColumns(rawProc, match.Groups["primaryKeyColumn"].Value);
				ProcessSetFields processFields = new ProcessSetFields();
				processFields.Execute(rawSetFields, rawProc);
			}
		}

		/// <summary>
		/// Matches DELETE FROM with or without a following WHERE; only the table list is kept here.
		/// </summary>
		private void IsDeleteQuery(StoredProcedure rawProc)
		{
			Regex expression =
				new Regex(
				@"(?i)DELETE[\s]+FROM[\s]+(?'tablenames'[@<>a-zA-Z0-9_/'\| ,]*)[\s]+WHERE|(?i)DELETE[\s]+FROM[\s]+(?'tablenames'[@<>a-zA-Z0-9_/'\| ,]*)[\s]*");
			Match match = expression.Match(rawProc.RawText);
			if (match.Success)
			{
				rawProc.TypeOfQuery = StoredProcedure.QueryType.DELETE;
				string[] tables = match.Groups["tablenames"].Value.Split(',');
				rawProc.TableNames = ParseOutTables(tables, rawProc);
			}
		}

		/// <summary>
		/// Recognises INSERT INTO tables (names) VALUES (values), optionally followed by
		/// select-back columns. Names and values are first split on commas; if the counts differ,
		/// the values are split again with the quote-aware ExamineInsertValues. E.g. names "A, B"
		/// with values "'x,y', 2" give three value pieces on the plain split and two afterwards. A
		/// remaining mismatch is only reported, and both lists are still filled.
		/// </summary>
		private void IsInsertQuery(StoredProcedure rawProc)
		{
			Regex expression =
				new Regex(
				@"(?i)INSERT[\s]+INTO[\s]+(?'tables'[@<>a-zA-Z0-9_/'\| ,]*)[\s]*\((?'names'.*)\)[\s]*VALUES[\s]*\((?'values'.*)\)[\s]+SELECT_BACK_COLUMNS[\s]*=[\s]*(?'selectbackcolumns'.*)[\s]+BY[\s]+(?'primaryKeyColumn'.*)|(?i)INSERT[\s]+INTO[\s]+(?'tables'[@<>a-zA-Z0-9_/'\| ,]*)[\s]*\((?'names'.*)\)[\s]*VALUES[\s]*\((?'values'.*)\)");
			Match match = expression.Match(rawProc.RawText);
			if (match.Success)
			{
				rawProc.TypeOfQuery = StoredProcedure.QueryType.INSERT;
				string[] tables = match.Groups["tables"].Value.Split(',');
				rawProc.TableNames = ParseOutTables(tables, rawProc);
				rawProc.SelectBackColumns = GetSelectBackColumns(rawProc, match.Groups["selectbackcolumns"].Value);
				rawProc.SelectBackPrimaryKeyColumns = GetSelectBackColumns(rawProc, match.Groups["primaryKeyColumn"].Value);
				string[] values = match.Groups["names"].Value.Split(',');
				string[] fieldValues = match.Groups["values"].Value.Split(',');
				if (fieldValues.Length != values.Length)
				{
					fieldValues = ExamineInsertValues(values, match.Groups["values"].Value);
				}
				if (fieldValues.Length != values.Length)
				{
					rawProc.ErrorList.Add("Failed to parse insert query.  Check VALUES syntax, it may be incorrect.");
				}
				foreach (string t in values)
				{
					rawProc.FieldNames.Add(t.Trim());
				}
				foreach (string t in fieldValues)
				{
					string parsedField = t.Trim();
					// Same display-to-raw parameter name replacement as for select columns and
					// WHERE text.
					foreach (SQLParameter param in rawProc.Parameters)
					{
						string displayParam = param.Name; //param already has __param translation
						displayParam = StoredProcedure.TranslateParamsForDisplay(displayParam); //so lets translate it back
						parsedField = parsedField.Replace(displayParam, param.Name); //and put the raw name back in
					}

					rawProc.FieldValues.Add(parsedField);
				}
			}        
		}


		/// <summary>
		/// Splits one condition into field, operator, optional quotes and value, and must consume
		/// the whole token because of \Z. NOT LIKE is tried before LIKE so that "a NOT LIKE 'x'" is
		/// not read as field "a NOT". The third form covers operators made of &lt;, &gt; and =;
		/// e.g. "Name = 'Bob'" gives field Name, operator =, quotes ' and ', and value Bob.
		/// </summary>
		private static Regex _extractInformation = new Regex(
			@"(?i)[\s]*(?'fieldname'.+?)[\s]+(?'operation'NOT LIKE)[\s]+(?'leftquote'[""']?)(?'fieldvalue'.*?)(?'rightquote'[""']?)[\s]*\Z|[\s]*(?'fieldname'.+?)[\s]+(?'operation'LIKE)[\s]+(?'leftquote'[""']?)(?'fieldvalue'.*?)(?'rightquote'[""']?)[\s]*\Z|[\s]*(?'fieldname'.+?)[\s]*(?'operation'[<>=]+)[\s]*(?'leftquote'[""']?)(?'fieldvalue'.*?)(?'rightquote'[""']?)[\s]*\Z");
		/// <summary>
		/// Reads "Column AS Type" for select-back columns; e.g. "Id AS Int32" gives column Id and
		/// type word Int32.
		/// </summary>
		private static Regex _extractSelectBackFields = new Regex(@"(?i)(?'field'.*)[\s]+AS[\s]+(?'type'\w*)");
		/// <summary>
		/// Group names of the condition pattern, shared by its readers below.
		/// </summary>
		private static string FIELDNAME = "fieldname";
		private static string OPERATION = "operation";
		private static string FIELDVALUE = "fieldvalue";
		private static string LEFTQUOTE = "leftquote";
		private static string RIGHTQUOTE = "rightquote";

		/// <summary>
		/// Exposes the shared condition pattern so other code can split conditions the same way.
		/// </summary>
		public static Regex ExtractInformation
		{
			get { return _extractInformation; }
		}

		/// <summary>
		/// Builds one DataColumn per non-blank comma-separated entry; blank input, as when the
		/// select-back group took no part, yields an empty list with no error. A bare "System.Name"
		/// resolves core library types, so "Id AS Int32, Name AS String" gives two columns. An
		/// unknown type adds the format error and skips that column.
		/// </summary>
		public static List<DataColumn> GetSelectBackColumns(StoredProcedure sp, string columns)
		{
			List<DataColumn> result = new List<DataColumn>();
			string[] list = columns.Split(',');

			foreach (string column in list)
			{
				if (column.Trim().Length > 0)
				{
					Match m = _extractSelectBackFields.Match(column);
					// A column that doesn't match the pattern, or names no known System type, is a
					// format error.
					Type columnType = m.Success
						? Type.GetType(string.Format(CultureInfo.CurrentCulture, "System.{0}", m.Groups["type"].Value.Trim()))
						: null;
					if (columnType == null)
					{
						sp.ErrorList.Add(
							@"Select back column format is incorrect.  Format is: SELECT_BACK_COLUMNS = Column1 as Type, Column2 as Type BY PrimaryKey as Type");
					}
					else
					{
						result.Add(new DataColumn(m.Groups["field"].Value.Trim(), columnType));
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Replaces each table name or alias in TableNames everywhere in the WHERE text with the
		/// parameter form StoredProcedure maps it to, as plain substring replacement, then resolves
		/// field aliases.
		/// </summary>
		public static string TranslateWhereClause(StoredProcedure sp)
		{
			string newWhereClause = sp.WhereClause;
			//remove everything incompatible with rampart if we can
			//for example; TB: gets replaced by TB_NoteEmails in all of the where clauses
			foreach (string tableName in sp.TableNames)
			{
				string param = sp.GetParameterFromTableParameter(tableName);
				newWhereClause = newWhereClause.Replace(tableName, param);
			}
			newWhereClause = ReplaceFieldAliases(newWhereClause, sp.FieldAliasHash);
			return newWhereClause;
		}

		/// <summary>
		/// Splits the filter into tokens with ParenRemover and rebuilds each condition token with
		/// an upper-cased operator. Aliases are resolved on the field side, and on the value side
		/// too when the value has no quotes. E.g. with N mapped to C.Name, "C.N = 'x'" becomes
		/// "C.Name = 'x'". Other tokens keep their text. The tokens are joined with single spaces,
		/// and "||" and "&amp;&amp;" become OR and AND.
		/// </summary>
		public static string ReplaceFieldAliases(string filters, Hashtable fieldAliasHash)
		{
			string translatedFilters = "";
			ParenRemover pr = new ParenRemover();
			ArrayList filterValues = new ArrayList();
			ArrayList tokens = pr.Process(filters);
			for (int i = 0; i < tokens.Count; i++)
			{
				IToken token = (IToken)tokens[i];
				if (token is ElementToken)
				{
					Match m = _extractInformation.Match(token.Text);
					if (m.Success)
					{
						//to replace the values, we need to unpack...take apart each field, the value, and the operator
						string fieldName = m.Groups[FIELDNAME].Value;
						string fieldValue = m.Groups[FIELDVALUE].Value;
						string fieldOp = m.Groups[OPERATION].Value.ToUpper();
						string leftQuote = m.Groups[LEFTQUOTE].Value;
						string rightQuote = m.Groups[RIGHTQUOTE].Value;
						string originalFieldName = "";
						string tablePart = "";
						GetOriginalFieldName(fieldName, ref tablePart, ref originalFieldName, fieldAliasHash);
						string originalFieldValue = fieldValue;
						string tablePart2 = "";
						if (leftQuote.Length == 0 && rightQuote.Length == 0) //if theres a quote, its a string value, else a field
							GetOriginalFieldName(fieldValue, ref tablePart2, ref originalFieldValue, fieldAliasHash);

						//and put it back together...
						token.Text = string.Format("{0}{1} {2} {5}{3}{4}{6}", tablePart, originalFieldName, fieldOp, tablePart2, originalFieldValue, leftQuote, rightQuote);
					}
				}
				filterValues.Add(token.Text);
			}
			translatedFilters = string.Join(" ", (string[])filterValues.ToArray(typeof(string))).Replace("||", "OR").Replace("&&", "AND");
			return translatedFilters;
		}

		/// <summary>
		/// Splits "T.F" into prefix "T." and field F, keeping only the first two dot-separated
		/// parts. The field is then looked up among alias keys, ignoring case. On a hit it becomes
		/// the aliased original without its own table part, so the caller's prefix stays; otherwise
		/// the field name is returned as written.
		/// </summary>
		private static void GetOriginalFieldName(string fieldName, ref string tablePart, ref string newFieldName, Hashtable fieldAliasHash)
		{
			newFieldName = fieldName;
			tablePart = "";

			string[] tableSplit = newFieldName.Split('.');
			if (tableSplit.Length > 1)
			{
				newFieldName = tableSplit[1];
				tablePart = string.Format("{0}.", tableSplit[0]);
			}

			foreach (string key in fieldAliasHash.Keys)
			{
				//get the original field...
				string originalName = fieldAliasHash[key].ToString();

				string[] tableCheck = originalName.Split('.');
				if (tableCheck.Length > 1)
					originalName = tableCheck[1];
				//compare w/ key
				if (String.Compare(key, newFieldName, true) == 0)
				{
					//return original field
					newFieldName = originalName;
					return;
				}
			}
		}

		/// <summary>
		/// Collects only the field side of each condition token, e.g. "Name = 'Bob'" adds Name;
		/// values, operators and tokens that are not conditions are ignored.
		/// </summary>
		public static ArrayList GetFieldNamesFromTokens(ArrayList tokens)
		{
			ArrayList fields = new ArrayList();
			for (int i = 0; i < tokens.Count; i++)
			{
				IToken token = (IToken)tokens[i];
				if (token is ElementToken)
				{
					Match m = _extractInformation.Match(token.Text);
					if (m.Success)
					{
						//to replace the values, we need to unpack...take apart each field, the value, and the operator
						string fieldName = m.Groups[FIELDNAME].Value;
						fields.Add(fieldName);
					}
				}
			}
			return fields;
		}
		#endregion
	}
}
