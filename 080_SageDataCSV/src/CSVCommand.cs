using System;
using System.ComponentModel;
using System.Collections.Specialized;

using Sage.Data.CRE;

using System.Data;
using System.Text.RegularExpressions;
using System.IO;

namespace Sage.Data.CSV
{
	/// <summary>
	/// class CSVCommand.
	/// </summary>
 	[ToolboxItem(false), DesignTimeVisible(false)]
	public class CSVCommand : System.ComponentModel.Component, IDbCommand
	{
		CommandType _commandType = CommandType.Text;
		string _commandText;
		CSVConnection _connection;
		CSVParameterCollection _dataParameterCollection = new CSVParameterCollection();

		DataSet _results;
		DataSet _tableNames;
		int _rowNumber;
		const string COMMENTS = "Comments";
		const string REJECT = "Rejection";
		const string ROWNUMBER = "RowNumber";

		#region stored procedures
		void sp_GetDataTableNames()
		{
			if (this._tableNames != null)
				return;

			this._tableNames = new DataSet("TableNames");
			this._tableNames.Tables.Add(new DataTable("TableNames"));
			this._tableNames.Tables[0].Columns.Add(new DataColumn("TableNames", typeof(string)));
			DataRow drNewRow = this._tableNames.Tables[0].NewRow();
			drNewRow[0] = "CSV_File";

			this._tableNames.Tables[0].Rows.Add(drNewRow);
		}
		#endregion stored procedures

		void ReadAll()
		{
			///REGEX to pull apart line by comma, taking into account that string literals could have commas in them
			Regex quickBreak = new Regex(",(?=(?:[^\"]*\"[^\"]*\")*(?![^\"]*\"))");

			// If the data has already been read there is nothing to do
			if (this._results != null)
				return;

			var schema = ((CSVConnection)this.Connection).Schema;

			// Open the file for reading
			StreamReader oSR = new StreamReader(((CSVConnection)this.Connection).CSVData);

			// Declare working variables
			string s = string.Empty, comments = string.Empty;

			// If there is no Schema
			if (schema == null)
			{
				schema = new DataTable("Data");
				while (!oSR.EndOfStream)
				{
					s = oSR.ReadLine();
					// Make sure we are not looking at a blank line
					if (s.Trim() == string.Empty)
					{
						continue;
					}
					else if (s.StartsWith(";"))
					{
						// If it is a comment store it
						comments = comments + s + "\n";
					}
					else
					{
						// If this connection is in self defined column name mode.
						if (((CSVConnection)this.Connection).SelfDefined)
						{
							// Each non-empty split field becomes a column name; an empty field,
							// such as one from two adjacent commas, throws rather than adding an
							// unnamed column.
							foreach (string column in quickBreak.Split(s))
							{
								if (column.Length > 0)
									schema.Columns.Add(new DataColumn(column.Trim()));
								else
									throw new CSVCommandException("Invalid Column Name in CSV file.");
							}

							// Enrich the schema table with our reserved columns
							schema.Columns.Add(new DataColumn(ROWNUMBER, typeof(int)));
							schema.Columns.Add(new DataColumn(COMMENTS, typeof(String)));
							schema.Columns.Add(new DataColumn(REJECT, typeof(String)));

							// Only the first non-comment line is the header; the remaining lines
							// are read as data by the loop below.
							break;
						}
						else
						{
							// Get the number of columns in this CSV file
							string[] columns = quickBreak.Split(s);
							// Without a header the first line sets the width: a line of four
							// fields yields columns "0" to "3" plus the three reserved columns.
							int columncount = columns.Length;


							// This is dirty, but it works.
							for (int i = 0; i < columncount; i++)
								schema.Columns.Add(new DataColumn(i.ToString()));

							// pre-fab the columns for our extra data columns
							schema.Columns.Add(new DataColumn(ROWNUMBER, typeof(int)));
							schema.Columns.Add(new DataColumn(COMMENTS, typeof(string)));
							schema.Columns.Add(new DataColumn(REJECT, typeof(string)));

							// create a new row
							DataRow dr = schema.NewRow();

							// Loop thru all the datacolumns split from the CSV file
							for (int i = 0; i < columncount; i++)
							{
								// Copy the column into the appropriate column of our data.
								string sDataCell = columns[i].Trim();
								if (sDataCell.StartsWith("\"") && sDataCell.EndsWith("\""))
								{
									sDataCell = sDataCell.Substring(1, sDataCell.Length - 2);
									sDataCell = sDataCell.Replace("\"\"", "\"");
								}
								dr[i] = sDataCell;
							}

							// set the current row number.
							dr[columncount] = _rowNumber;

							// set any comments that we have been collecting.
							dr[columncount + 1] = comments;

							// add the row
							schema.Rows.Add(dr);

							// The first data line is stored here, so the shared loop below starts
							// at the second line.
							break;
						}
					}
				}
			}

			// While we are not at the end of the file...
			while (!oSR.EndOfStream)
			{
				// Read the next line
				s = oSR.ReadLine();

				// If we are not looking at a blank line...
				if (s.Trim() != string.Empty)
				{
					//increment our row number
					_rowNumber++;

					// Comment lines advance _rowNumber too, so RowNumber counts non-blank lines
					// and not just data rows.
					if (s.StartsWith(";"))
					{
						// well, this is a comment
						comments = comments + s + "\n";
					}
					else
					{
						// Get the column data for this line
						string[] columns = quickBreak.Split(s);

						// Create a new empty row
						DataRow dr = schema.NewRow();

						// set the current row number.
						dr[ROWNUMBER] = _rowNumber;

						// set any comments that we have been collecting.
						dr[COMMENTS] = comments;
						// Comments are attached to the next data row and then cleared, so each row
						// carries only the comment lines directly above it.
						dr[REJECT] = string.Empty;
						comments = String.Empty;

						// This should never happen, we should always have at least the number of columsn defined in our
						// schema for the most awkward addditional value columns.
						for (int i = 0; i < Math.Min(columns.Length, schema.Columns.Count - 3); i++)
						{
							string sDataCell = columns[i].Trim();

							// Handle double quoted strings...
							if (sDataCell.StartsWith("\"") && sDataCell.EndsWith("\""))
							{
								// A quoted cell loses its outer quotes and doubled quotes
								// collapse: "a""b" becomes a"b.
								sDataCell = sDataCell.Substring(1, sDataCell.Length - 2);
								sDataCell = sDataCell.Replace("\"\"", "\"");
							}
							dr[i] = sDataCell;
						}

						// Add the new row to our results
						schema.Rows.Add(dr);
					}
				}
			}

			// Create an empty dataset as the container for our schema
			this._results = new DataSet("Import");
			this._results.Tables.Add(schema);
		}

		DataSet SelectAll()
		{
			return _results.Copy();
		}

		DataSet Select(StringCollection straColumns)
		{
			return Select(straColumns, _results.Tables[0]);
		}
		/// <summary>
		/// Columns are moved out of a copy because a DataColumn can belong to only one table; the
		/// requested order sets the result order.
		/// </summary>
		DataSet Select(StringCollection straColumns, DataTable dtSource)
		{
			DataTable dtResults = new DataTable("Results");
			DataTable dtTmp = dtSource.Copy();

			foreach (string s in straColumns)
			{
				// Column names are matched by the DataTable's name lookup; any unknown name aborts
				// the whole select.
				if (!dtTmp.Columns.Contains(s))
					throw new CSVCommandException("Invalid Column in SELECT statement:  " + s);

				DataColumn c = dtTmp.Columns[s];
				dtTmp.Columns.Remove(s);
				dtResults.Columns.Add(c);
			}

			foreach (System.Data.DataRow drOrigRow in dtSource.Rows)
			{
				DataRow drNewRow = dtResults.NewRow();

				foreach (DataColumn cCol in dtResults.Columns)
				{
					drNewRow[cCol.ColumnName] = drOrigRow[cCol.ColumnName];
				}

				//add the row
				dtResults.Rows.Add(drNewRow);
			}

			// return any meaningful results.
			return new DataSet() { Tables = { dtResults } };
		}

		int ReadCount(string whereClause)
		{
			this.ReadAll();

			// The table is looked up by the name "Data", which is the name ReadAll and the
			// connection schema give it.
			return this._results.Tables["Data"].Select(whereClause).Length;
		}

		/// <summary>
		/// Each field value is a parameter name, so every value in the statement must match a
		/// parameter already in the collection.
		/// </summary>
		object Insert(StoredProcedure sp)
		{
			DataRow drData = this._results.Tables[0].NewRow();

			for (int i = 0; i < sp.FieldNames.Count; i++)
			{
				// The RowNumber, Comments and Rejection columns stay unset, so the new row is
				// written with no comment or rejection lines.
				drData[sp.FieldNames[i].ToString()] = _dataParameterCollection[sp.FieldValues[i].ToString()].Value;
			}

			this._results.Tables[0].Rows.Add(drData);

			this.WriteCSVFile();

			return true;
		}

		/// <summary>
		/// A statement with anything other than exactly one table updates nothing, yet the file is
		/// still rewritten and true returned.
		/// </summary>
		bool Update(StoredProcedure sp)
		{
			if (sp.TableNames.Count == 1)
			{
				DataRow[] rowsMatching =
					this._results.Tables[0].Select(sp.WhereClause);

				foreach (DataRow dr in rowsMatching)
				{
					for (int i = 0; i < sp.FieldNames.Count; i++)
					{
						dr[this._results.Tables[0].Columns[sp.FieldNames[i].ToString()].Ordinal]
							= sp.FieldValues[i];
					}
				}
			}

			this.WriteCSVFile();
			return true;
		}

		/// <summary>
		/// The file is truncated and fully rewritten from _results, so any row not held in _results
		/// is lost.
		/// </summary>
		void WriteCSVFile()
		{
			_connection.Open();
			FileStream fs = _connection.CSVData;
			fs.Position = 0;
			// Truncating before writing means a shorter result does not leave trailing bytes from
			// the old contents.
			fs.SetLength(0);
			StreamWriter oSW = new StreamWriter(fs);
			string line = string.Empty;

			// Write the schema line...
			if (_connection.SelfDefined)
			{
				foreach (DataColumn dc in _results.Tables[0].Columns)
				{
					if (dc.ColumnName != COMMENTS
						&& dc.ColumnName != ROWNUMBER
						&& dc.ColumnName != REJECT
						)
					{
						// Fields are joined with ", " and the leading separator is cut afterwards;
						// with no user columns, Substring(2) on an empty string throws.
						line = line + ", " + dc.ColumnName;
					}
				}
				line = line.Substring(2);
				oSW.WriteLine(line);
			}

			foreach (DataRow drRow in _results.Tables[0].Rows)
			{
				// Write any pre-existing comments first...
				if (drRow[COMMENTS].ToString() != string.Empty)
				{
					//newline..
					string s = drRow[COMMENTS].ToString();
					// Text wrapped in single quotes, as SQL literals are, has its quotes removed
					// before writing.
					if (s.StartsWith("'") && s.EndsWith("'"))
					{
						s = s.Substring(1, s.Length - 2);
					}
					// A single trailing newline is dropped so that splitting does not emit an
					// extra empty ";" line.
					if (s.EndsWith("\n")) { s = s.Substring(0, s.Length - 1); }
					string[] sa = s.Split('\n');
					for (int i = 0; i < sa.Length; i++)
					{
						// Each comment line is prefixed with ";" if needed so that ReadAll reads
						// it back as a comment.
						if (!sa[i].StartsWith(";")) { sa[i] = ";" + sa[i]; }
						oSW.WriteLine(sa[i]);
					}
				}

				if (drRow[REJECT].ToString() != string.Empty)
				{
					string s = drRow[REJECT].ToString();
					if (s.StartsWith("'") && s.EndsWith("'"))
					{
						s = s.Substring(1, s.Length - 2);
					}
					if (s.EndsWith("\n")) { s = s.Substring(0, s.Length - 1); }
					string[] sa = s.Split('\n');
					for (int i = 0; i < sa.Length; i++)
					{
						// Rejection notes are written as comment lines, so on the next read they
						// return inside the Comments column.
						oSW.WriteLine(";REJECT: " + sa[i]);
					}
				}

				// Write the row
				line = string.Empty;
				// Only the user columns are written; the last three columns are taken to be the
				// reserved ones.
				for (int i = 0; i < (_results.Tables[0].Columns.Count - 3); i++)
				{
					string s = drRow[i].ToString().Trim();
					if (s.StartsWith("'") && s.EndsWith("'"))
					{
						s = s.Substring(1, s.Length - 2);
					}
					if (s.Contains(",") || s.Contains("\""))
					{
						s = "\"" + s.Replace("\"", "\"\"") + "\"";
					}
					line = line + ", " + s;
				}
				line = line.Substring(2);
				oSW.WriteLine(line);
			}

			oSW.Flush();
			oSW.Close();
			_connection.Close();
		}

		DataSet sp_GetFieldDefinitions()
		{
			if (null == _results) { ReadAll(); }

			DataTable dtFieldDefsInterim = new DataTable("CSVFile");
			dtFieldDefsInterim.Columns.Add(new DataColumn("Name", typeof(string)));
			dtFieldDefsInterim.Columns.Add(new DataColumn("DataType", typeof(string)));

			// always use string due to CSV file type
			foreach (DataColumn dc in _results.Tables[0].Columns)
			{
				DataRow dr = dtFieldDefsInterim.NewRow();
				dr["Name"] = dc.ColumnName;
				dr["DataType"] = "string";
				dtFieldDefsInterim.Rows.Add(dr);
			}
			return new DataSet("FieldDefinitions") { Tables = { dtFieldDefsInterim } };
		}



		/// <summary>
		/// This is the heart of the CSVCommand class.  It parses any passed SQL and performs the 
		/// appropriate action based on what it finds.  Basically this one function does SELECT,
		/// UPDATE, INSERT and the multitude of stored procedure queries.
		/// </summary>
		public object Execute(out int recordsAffected)
		{
			recordsAffected = 0;

			this.Connection.Open();
			this.ReadAll();

			object returnValue;
			// The stored procedure names are matched without regard to case.
			string stUpper = this.CommandText.ToUpper();
			if (stUpper.StartsWith("SP_"))
			{
				switch (stUpper)
				{
					case "SP_GETDATATABLENAMES":
						this.sp_GetDataTableNames();
						returnValue = this._tableNames;
						break;
					case "SP_GETFIELDDEFINITIONS":
						returnValue = sp_GetFieldDefinitions();
						break;
					default:
						throw new CSVCommandException("Unsupported Stored Procedure: " + stUpper);
				}
			}
			else
			{
				//  first thing we gotta do is find single quotes in the original string, 
				//  we could mistake keywords for literal strings and perform keyword replacement
				//  inside of a literal string
				Regex stringSearcher = new Regex(@"'[^']*'");

				// Get all matches
				MatchCollection sqlStrings = stringSearcher.Matches(this.CommandText);

				// The command is uppercased for the parser, then each quoted literal is pasted
				// back at its offset in the original text to keep its case.
				string command = this.CommandText.ToUpper();

				foreach (Match m in sqlStrings)
				{
					// Find the literal in the original sql
					int startIndex = this.CommandText.IndexOf(m.Value);

					// determine it's length
					int length = m.Length;

					// remove the value from the SQL
					command = command.Remove(startIndex, length);

					// insert the value back into the sql
					command = command.Insert(startIndex, m.Value);

				}

				// The text is wrapped as a procedure body because the parser returns its
				// statements as StoredProcedure objects.
				command = "CREATE PROCEDURE foo () AS " + command;

				StoredProcedure sp = (StoredProcedure)(new xSQLController().Parse(command)[0]);

				// switch on query type
				switch (sp.TypeOfQuery)
				{
					// for selects, the results are dependent upon query syntax
					case StoredProcedure.QueryType.SELECT:
						// A "*" in the first select field returns every column, even if more
						// fields follow.
						DataTable dtFiltered = this._results.Tables[0].Clone();
						foreach (DataRow drMatch in this._results.Tables[0].Select(sp.WhereClause))
							dtFiltered.ImportRow(drMatch);
						if (sp.SelectFields[0] == "*")
						{
							returnValue = string.IsNullOrEmpty(sp.WhereClause) ? this.SelectAll() : new DataSet("Import") { Tables = { dtFiltered } };
						}
						else if (sp.Aggregate != StoredProcedure.AggregateFunction.NONE)
						{
							switch (sp.Aggregate)
							{
								case StoredProcedure.AggregateFunction.COUNT:
									// COUNT returns the count of the matching rows as an int, not
									// a DataSet.
									returnValue = this.ReadCount(sp.WhereClause);
									break;
								default:
									throw new CSVCommandException("Unsupported aggregate function: " + sp.Aggregate);
							}
						}
						else
						{
							returnValue = this.Select(sp.SelectFields, dtFiltered);
						}
						break;
					case StoredProcedure.QueryType.INSERT:
						returnValue = this.Insert(sp);
						break;
					case StoredProcedure.QueryType.UPDATE:
						returnValue = this.Update(sp);
						break;
					case StoredProcedure.QueryType.NONE:
						throw new CSVCommandException("Unable to parse query.");
					default:
						returnValue = null;
						break;
				}
			}

			// The connection is closed on success only; an exception leaves it open.
			this.Connection.Close();
			return returnValue;
		}

		/// <summary>
		/// This gives CSVCommand a reference to its parent connection.
		/// </summary>
		/// <param name="connection"></param>
		public void Initialize(CSVConnection connection)
		{
			this._connection = connection;
		}

		/// <summary>
		/// This initializes the schema if there is no pre existing schema defined for
		/// this connection.  This assumes that the CSVCommand.Execute() method has been
		/// called.  if the schema has already been initialized then this function will throw
		/// a CSVCommandException.
		/// </summary>
		public void DefineCSVColumns(DataTable dtColumns)
		{
			// read the data if it has not been read yet.
			if (this._results == null) { this.ReadAll(); }

			// if the column schema has already been defined.
			if (this._results.Tables[0].Columns.Count > 0)
			{
				throw new CSVCommandException("Columns are already defined for this CSV file.");
			}

			// Set the table from the passed in data passed into this method.
			foreach (DataColumn drColumn in dtColumns.Columns)
			{
				this._results.Tables[0].Columns.Add(new DataColumn(drColumn.ColumnName, drColumn.DataType, drColumn.Expression));
			}

			// Define our Comment and Rejection columns
			if (!this._results.Tables[0].Columns.Contains(CSVCommand.ROWNUMBER))
			{
				// RowNumber is added as a string here, while ReadAll and the connection schema
				// type it as int.
				this._results.Tables[0].Columns.Add(new DataColumn(CSVCommand.ROWNUMBER, typeof(String)));
			}
			if (!this._results.Tables[0].Columns.Contains(CSVCommand.COMMENTS))
			{
				this._results.Tables[0].Columns.Add(new DataColumn(CSVCommand.COMMENTS, typeof(String)));
			}
			if (!this._results.Tables[0].Columns.Contains(CSVCommand.REJECT))
			{
				this._results.Tables[0].Columns.Add(new DataColumn(CSVCommand.REJECT, typeof(String)));
			}
		}

		#region IDbCommand Members

		public void Cancel()
		{
			throw new CSVCommandException("The method or operation is not implemented.");
		}

		public string CommandText
		{
			get
			{
				return this._commandText;
			}
			set
			{
				this._commandText = value;
			}
		}

		public int CommandTimeout
		{
			get
			{
				return 0;
			}
			set
			{
				// we don't care, we don't use this.
			}
		}

		public CommandType CommandType
		{
			get
			{
				return _commandType;
			}
			set
			{
				if (value == CommandType.Text || value == CommandType.StoredProcedure)
				{
					_commandType = value;
				}
				else
				{
					throw new CSVCommandException(string.Format("Command Type {0} is not supported by CSVCommand.", value.ToString()));
				}
			}
		}

		public IDbConnection Connection
		{
			get
			{
				return this._connection;
			}
			set
			{
				// Only a CSVConnection is accepted; any other type, or null, throws.
				IDbConnection conn = value;
				if (conn is CSVConnection)
				{
					this._connection = conn as CSVConnection;
				}
				else
				{
					throw new CSVCommandException("Connection is not a valid type.  This command object cannot use this type of connection.");

				}
			}
		}

		public IDbDataParameter CreateParameter()
		{
			throw new CSVCommandException("No query for CSV takes parameters.");
		}

		public int ExecuteNonQuery()
		{
			if (null == this._connection)
			{
				throw new CSVCommandException("invalid connection.");
			}

			int i = 0;
			this.Execute(out i);
			return i;
		}

		public IDataReader ExecuteReader(CommandBehavior behavior)
		{
			return this.ExecuteReader();
		}

		public IDataReader ExecuteReader()
		{
			if (null == this._connection) { throw new CSVCommandException("invalid connection."); }

			CSVDataReader dr = new CSVDataReader();
			int i = 0;
			object loValue = Execute(out i);
			if (loValue is DataSet)
			{
				dr.Fill((DataSet)loValue, i, this._connection);
			}
			else
			{
				dr.Fill(null, i, this._connection);
			}
			return dr;
		}

		public object ExecuteScalar()
		{
			if (null == this._connection) { throw new CSVCommandException("invalid connection."); }

			int i = 0;
			// A non-DataSet result, such as the COUNT int or a bool, is returned as it is.
			object loValue = this.Execute(out i);
			DataSet ds = loValue as DataSet;
			if (ds == null && loValue != null) { return loValue; }
			if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
			{
				// Returns the first column of the first row, or null when there are no rows.
				return ds.Tables[0].Rows[0][0];
			}
			else
			{
				return null;
			}
		}

		public IDataParameterCollection Parameters
		{
			get { return _dataParameterCollection; }
		}

		public void Prepare()
		{
		}

		public IDbTransaction Transaction
		{
			get
			{
				return null;
			}
			set
			{
				// we don't know what this is so who really cares about it.
			}
		}

		public UpdateRowSource UpdatedRowSource
		{
			get
			{
				return System.Data.UpdateRowSource.None;
			}
			set
			{
				if (value != System.Data.UpdateRowSource.None)
				{
					throw new CSVCommandException("The method or operation is not implemented.");
				}
			}
		}

		#endregion

		#region IDisposable Members

		void IDisposable.Dispose()
		{
			throw new CSVCommandException("The method or operation is not implemented.");
		}

		#endregion


	}
}
