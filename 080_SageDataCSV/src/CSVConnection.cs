/*
 * Keeps the settings of a CSV data source and the one file stream that commands read and write.
 * Setting the connection string closes any open stream and parses the filename, selfdefined and
 * schema keys. Open then opens or creates the named file, and CSVData passes that stream to
 * CSVCommand. Schema, when a schema file is named, builds the column table from that file, ending
 * with the three reserved columns the command fills.
 */
using System;
using System.ComponentModel;

using System.Data;
using System.IO;

namespace Sage.Data.CSV
{
	/// <summary>
	/// CSVConnection Class: Generic Class to handle connection to CSV files, and to ensure proper command
	/// parsing to emulate other more formal DBMS systems...
	/// </summary>
 	[ToolboxItem(false)]
	public class CSVConnection : System.ComponentModel.Component, IDbConnection
	{
		string _connectionString;
		/// <summary>
		/// Starts at the enum default, Closed; only Open and Close change it.
		/// </summary>
		ConnectionState _connectionState;

		//  all of this stuff comes at once, when we open the connection.
		string _filename;
		string _schema;
		/// <summary>
		/// Defaults to true when the connection string has no selfdefined key, so the first data
		/// line is read as column names.
		/// </summary>
		bool _selfDefinedCSV = true;
		FileStream _fsCSVData;

		private System.ComponentModel.Container components;

		/// <summary>
		/// These must equal CSVCommand's constants, because the command finds the reserved columns
		/// by these names.
		/// </summary>
		const string COMMENTS = "Comments";
		const string REJECT = "Rejection";
		const string ROWNUMBER = "RowNumber";

		public CSVConnection(System.ComponentModel.IContainer container)
		{
			// Registering with the container lets disposing the container dispose this connection,
			// which closes its file.
			container.Add(this);
			InitializeComponent();
		}

		public CSVConnection()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.Close();
			}
			base.Dispose(disposing);
		}
		#region IDbConnection Members

		public IDbTransaction BeginTransaction(IsolationLevel il)
		{
			// The isolation level is ignored.
			return BeginTransaction();
		}

		public IDbTransaction BeginTransaction()
		{
			CSVTransaction loRetValue = new CSVTransaction();
			loRetValue.BeginTransaction(this);
			return loRetValue;
		}

		public void ChangeDatabase(string databaseName)
		{
			// The name is stored as the connection string without being parsed, so Open reopens
			// the file already held in _filename.
			this.Close();
			this._connectionString = databaseName;
			this.Open();
		}

		public void Close()
		{
			// The stream is closed but not cleared, so CSVData still returns it; Open checks
			// State, not the stream, to decide whether to reopen.
			if (this._fsCSVData != null)
			{
				this._fsCSVData.Close();
			}

			this._connectionState = System.Data.ConnectionState.Closed;
		}

		public int ConnectionTimeout
		{
			get { return 0; }
		}

		public IDbCommand CreateCommand()
		{
			CSVCommand myCommand = new CSVCommand();
			myCommand.Initialize(this);
			return myCommand;
		}

		public string Database
		{
			get
			{
				return this._connectionString;
			}
		}

		public void Open()
		{
			// Opening only when not already open lets the repeated Open calls CSVCommand makes
			// share one stream; OpenOrCreate creates an empty file if none exists.
			if (this.State != ConnectionState.Open)
			{
				this._fsCSVData = File.Open(this._filename, FileMode.OpenOrCreate, FileAccess.ReadWrite);
				this._connectionState = System.Data.ConnectionState.Open;
			}
		}

		public ConnectionState State
		{
			get
			{
				return this._connectionState;
			}
		}

		#endregion

		public string ConnectionString
		{
			get
			{
				return this._connectionString;
			}
			set
			{
				this._connectionString = value;
				this.ParseConnectionString();
			}
		}

		public void Initialize(string connectionString)
		{
			this._connectionString = connectionString;
			this.ParseConnectionString();
		}

		/// <summary>
		/// This function parse our connection string literal into settable properties and will also
		/// read the CSV Schema if present.
		/// </summary>
		void ParseConnectionString()
		{
			// Before we parse the connection string make sure that our connection 
			// properties are reset.
			this.Close();

			// Example: "FileName=data.csv; SelfDefined=false" sets _filename to "data.csv" and
			// _selfDefinedCSV to false. Keys are trimmed and lower-cased, values are kept as they
			// are, text after a second '=' is dropped, and unknown or empty keys are ignored.
			string[] properties = _connectionString.Split(';');

			foreach (string line in properties)
			{
				string[] data = line.Split('=');
				string key = data[0].Trim().ToLower();
				string value = string.Empty;

				if (data.Length > 1)
				{
					value = data[1];
				}

				switch (key)
				{
					case "filename":

						this._filename = value;
						break;
					case "selfdefined":
						// Convert.ToBoolean accepts only true or false, in any case; any other
						// value, an empty one included, throws a FormatException.
						this._selfDefinedCSV = Convert.ToBoolean(value);
						break;
					case "schema":
						this._schema = value;
						break;
				}
			}
		}

		public FileStream CSVData
		{
			get
			{
				return this._fsCSVData;
			}
		}

		public bool SelfDefined
		{
			get
			{
				return this._selfDefinedCSV;
			}
		}

		public DataTable Schema
		{
			get
			{
				// Each get opens and reads the schema file again. With no schema key it returns
				// null, and CSVCommand then takes its columns from the data file.
				if (this._schema != null)
				{
					DataTable dtSchema = new DataTable("Data");

					//  read the schema file...
					FileStream fsCSVSchema;
					try
					{
						fsCSVSchema = File.Open(this._schema, FileMode.Open, FileAccess.Read);
					}
					catch (Exception e)
					{
						throw new Exception("Unable to read CSV Schema.  CSVConnection.cs", e);
					}
					StreamReader oSR = new StreamReader(fsCSVSchema);
					string s;
					string comment = string.Empty;
					while (!oSR.EndOfStream)
					{
						s = oSR.ReadLine();
						// Comment lines are collected, but the loop stops at the first other line,
						// so that line alone defines the columns; a blank line is not skipped and
						// counts as that line.
						if (s.StartsWith(";"))
						{
							comment = comment + s + "\n";
						}
						else
						{
							if (this.SelfDefined)
							{
								// Names are split on every comma, without the command's quote
								// handling. "Name, Age" gives Name, Age, RowNumber, Comments and
								// Rejection, and an empty name, as in "a,,b", throws.
								foreach (string value in s.Split(','))
								{
									if (value.Length > 0)
										dtSchema.Columns.Add(new DataColumn(value.Trim()));
									else
										throw new CSVCommandException("Invalid Column Name in CSV file.");
								}
								dtSchema.Columns.Add(new DataColumn(ROWNUMBER, typeof(Int32)));
								dtSchema.Columns.Add(new DataColumn(COMMENTS, typeof(String)));
								dtSchema.Columns.Add(new DataColumn(REJECT, typeof(String)));
							}
							else
							{
								// Without names, the columns are numbered from zero: "x,y,z" gives
								// 0, 1 and 2, then the three reserved columns.
								string[] sa = s.Split(',');
								int cols = sa.Length;
								for (int i = 0; i < cols; i++)
								{
									dtSchema.Columns.Add(new DataColumn(i.ToString()));
								}
								dtSchema.Columns.Add(new DataColumn(ROWNUMBER, typeof(Int32)));
								dtSchema.Columns.Add(new DataColumn(COMMENTS, typeof(String)));
								dtSchema.Columns.Add(new DataColumn(REJECT, typeof(String)));
							}
							break;
						}
					}
					oSR.Close();
					fsCSVSchema.Close();
					// A file that holds only comments gives a table with no columns.
					return dtSchema;
				}
				else
				{
					return null;
				}
			}
		}
	}
}
