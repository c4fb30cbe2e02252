/*
 * Wraps a lower-level connection and cursor layer so callers can read and change records as
 * DataTables. OpenConnection stores the options, user and password, then opens the connection, a
 * schema cursor and a transaction object. Each public ExecuteScan or ExecuteNonQuery call writes
 * its own settings into member fields: parameters, lock action, action type and sort. It then runs
 * the private ExecuteScan, which gets a cursor, sets filters, scans forward or backward and
 * selects, inserts, updates or deletes. ResetCallState clears those settings afterwards.
 * Comma-separated table names are scanned one table at a time and joined in memory. Static events
 * are shared by every instance, and caches for cursors and field metadata persist across calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using Sage.Configuration;
using Sage.Data.CRE.Transactional;

namespace Sage.Data.CRE
{
	/// <summary>
	/// Settings for one call live in member fields from the moment a public query method sets them
	/// until its finally block calls ResetCallState, so the helper methods read them instead of
	/// taking parameters.
	/// </summary>
	internal sealed class DataBridge : IDataBridge, IDataBridgeFormatting, ITransactional, IDataBridgeKeys, IDataBridgeCacheManagement
	{
		#region Member Variables
		private string _connectionType = "";
		private string _connectionid = "";
		private string _connectpwd = "";
		private string _dataFolder = "";
		/// <summary>
		/// Names of tables whose TableChanged notification is held while _delayFlush is true. Each
		/// name is stored once, and FlushCache raises the held notifications and empties the list.
		/// </summary>
		private StringCollection _delayFlushTables = new StringCollection();
		/// <summary>
		/// Set from the inverse of OpenOptions.DISABLE_DATAPATH_ZZ_TABLES in Initialize.
		/// SetupConnectionAndState passes it to the connection's ICacheCoherencyControl.Enabled
		/// when the connection supports that interface.
		/// </summary>
		private bool _connectionCacheCoherencyManagerEnabled = true;

		// Core Data Access Interfaces.
		private IDataConnection _connection = null;
		/// <summary>
		/// Read cursor on ZZ_SCHEMA_TABLES, used by ValidTableName and GetTableNames. It is
		/// reopened after file creation, after connection setup and after a refresh.
		/// </summary>
		private IDataCursor _tableCursor = null;
		/// <summary>
		/// Recreated whenever the connection is set up or a file is created. DetermineLockAction
		/// and the private ExecuteScan consult it for lock behaviour.
		/// </summary>
		private TSTransaction _transaction = null;

		// Behavior Options
		private bool _rlsOn = false;
		/// <summary>
		/// Every cursor in this class is created with the negation of this flag as its third
		/// argument.
		/// </summary>
		private bool _open_compatible = false;
		/// <summary>
		/// Inverted into the connection's UpgradeControlFile setting when the connection supports
		/// IControlFileManagement.
		/// </summary>
		private bool _disable_cf_up = false;
		/// <summary>
		/// Without the CAN_WRITE option, ExecuteNonQuery throws before it touches any table.
		/// </summary>
		private bool _can_write = false;
		/// <summary>
		/// Kept so that GetSystemConnection can open its second bridge with the same options.
		/// </summary>
		private OpenOptions _cachedOptions;
		/// <summary>
		/// Created on the first GetSystemConnection call and closed along with this bridge in
		/// CloseConnection.
		/// </summary>
		private IDataBridge _cachedSystemConnection = null;

		//Cursor Caching
		private bool _delayFlush = false;
		/// <summary>
		/// Cursors keyed by mode and table name, for example "READ:CUST" and "WRITE:CUST". Entries
		/// are added only while _caching is true.
		/// </summary>
		private Hashtable _cachedTableCursors = new Hashtable();
		private bool _caching = false;

		/// <summary>
		/// Maps a table name to a map from field name to TSFieldInfo. GetFieldObject fills it
		/// lazily, and entries stay for the life of the instance.
		/// </summary>
		private Dictionary<string, Dictionary<string, TSFieldInfo>> _cachedFieldInfo = new Dictionary<string, Dictionary<string, TSFieldInfo>>();
		/// <summary>
		/// Maps a table name to its field names in schema ordinal order. The private GetFields
		/// fills it the first time a table is seen.
		/// </summary>
		private Dictionary<string, List<string>> _tableFieldsCache = new Dictionary<string, List<string>>();

		//State Information
		private ArrayList _rlsSettings = null;
		/// <summary>
		/// Maps parameter names to values for the current call. These values are substituted into
		/// table names, filters and post-filter expressions.
		/// </summary>
		private Hashtable _parameterHash = null;
		private LockAction _lockAction = LockAction.NoLocking;
		/// <summary>
		/// The Key and Value hold the first and last record numbers that MeetsCriteria accepts, and
		/// FilterBuilder.BuildFilters sets them. A Key of UNINITIALIZED means there is no window.
		/// For example, Key 2 and Value 4 accept records 2, 3 and 4, and the scan stops after
		/// record 5.
		/// </summary>
		private DictionaryEntry _rnfSettings = new DictionaryEntry(UNINITIALIZED, 0);
		private ActionType _action = ActionType.SELECT;
		private RecordUpdateMode _updateMode = RecordUpdateMode.NORMAL;
		/// <summary>
		/// Records whether filtering happens inside the cursor (PREFILTERING) or afterwards with
		/// DataTable.Select (POSTFILTERING).
		/// </summary>
		private FilterType _filterType = FilterType.NONE;
		private string _sortClause = "";
		private bool _descending = false;
		/// <summary>
		/// When this is set, each insert or update appends a row holding the written record's
		/// values for these columns.
		/// </summary>
		private DataTable _selectBackColumns = null;

		//Constants
		private const int XIO_RECORD = 2;
		private const int XIO_HEADER = 1;
		/// <summary>
		/// Sentinel Key value in _rnfSettings meaning that no record-number window is active.
		/// </summary>
		private const int UNINITIALIZED = -100;
		/// <summary>
		/// Marks a string value as an embedded command of the form ___command___data. ResolveValue
		/// looks for this marker.
		/// </summary>
		private const string COMMANDLEADER = "___";
		/// <summary>
		/// Parameter key whose value ProcessWhereClause ANDs onto the caller's filters.
		/// </summary>
		private const string whereClause = "__paramWhereClause";
		private const int NOTFOUND = -1;
		/// <summary>
		/// A change to this table makes OnTableChanged reset the connection's metadata cache and
		/// raise ConnectionRefreshed.
		/// </summary>
		private const string CustomDescriptionAndSectionsTable = "CTL_TS_SECTIONS";
		/// <summary>
		/// Key under which each result column's ExtendedProperties holds its TSFieldInfo. AddRow
		/// reads it when filling rows column by column.
		/// </summary>
		private const string FIELDINFO_EXTENDEDPROPERTY = "FieldInfo";

		//Enumerations
		private enum FilterType { NONE, PREFILTERING, POSTFILTERING };
		/// <summary>
		/// TestFilterCapability returns DataFilter whenever the cursor implements IDataFilter, even
		/// if it also implements IFileFilter.
		/// </summary>
		private enum FilterCapability { FileFilter, DataFilter, None };
		private enum ActionType { SELECT, INSERT, UPDATE, DELETE };
		/// <summary>
		/// SetupDataFilter picks BYKEY_CHANGESONLY for non-select actions when
		/// FilterBuilder.KeyedQuery accepts the filters. In that mode, any scanned record that
		/// fails the local filters raises DataConflictException.
		/// </summary>
		private enum RecordUpdateMode { NORMAL, BYKEY_CHANGESONLY };
		#endregion

		#region IDataBridge Members

		// Property - DataFolder associated with this DataBridge
		public string DataFolder
		{
			// Returns an empty string before OpenConnection and after CloseConnection, because
			// _connection is null then.
			get
			{
				if (_connection != null)
					return _connection.DatabaseQualifier;
				return "";
			}
		}

		//Transactional
		public IDataConnection Transactional
		{
			get { return this._connection; }
		}

		// Internal Cursor to the Table Schema View
		private IDataCursor TableCursor
		{
			get
			{
				// Reopens the schema cursor whenever it is not in the Open state, so callers
				// always get a usable cursor.
				if (this._tableCursor.State != CursorState.Open)
					this._tableCursor = this._connection.CreateCursor("ZZ_SCHEMA_TABLES", CursorMode.READ, !this._open_compatible);
				return this._tableCursor;
			}
		}

		//CONNECTION REFRESHED EVENT
		private static ConnectionRefreshedEventHandler _delegateConnectionRefreshed = null;
		/// <summary>
		/// Collection of clients that register to be notified when the connection is refreshed.
		/// </summary>
		public event ConnectionRefreshedEventHandler ConnectionRefreshed
		{
			add
			{
				// The delegate is static, so the subscriber list is shared by every DataBridge
				// instance. The first subscriber is stored directly.
				if (_delegateConnectionRefreshed == null)
				{
					_delegateConnectionRefreshed = value;
				}
				else
				{
					lock (_delegateConnectionRefreshed)
					{
						// A handler already in the invocation list is not added again. Delegates
						// compare equal by target and method, so OpenConnection called twice on
						// one bridge still registers it once.
						ArrayList clients = new ArrayList(_delegateConnectionRefreshed.GetInvocationList());
						if (!clients.Contains(value))
						{
							_delegateConnectionRefreshed += value;
						}
					}
				}
			}
			remove
			{
				if (_delegateConnectionRefreshed != null)
				{
					// Removal works with a newly built delegate because delegate equality compares
					// target and method.
					lock (_delegateConnectionRefreshed)
					{
						_delegateConnectionRefreshed -= value;
					}
				}
			}
		}


		//TABLE CHANGED EVENT
		private static TableChangedHandler _delegateTableChanged = null;
		/// <summary>
		/// Collection of clients that register to be notified when the content of
		/// a table is altered.
		/// </summary>
		public event TableChangedHandler TableChanged
		{
			add
			{
				if (_delegateTableChanged == null)
				{
					_delegateTableChanged = value;
				}
				else
				{
					lock (_delegateTableChanged)
					{
						// Same rule as ConnectionRefreshed: a handler is added only once, and
						// handlers on different bridges differ by target, so each open bridge gets
						// its own entry.
						ArrayList clients = new ArrayList(_delegateTableChanged.GetInvocationList());
						if (!clients.Contains(value))
						{
							_delegateTableChanged += value;
						}
					}
				}
			}
			remove
			{
				if (_delegateTableChanged != null)
				{
					lock (_delegateTableChanged)
					{
						_delegateTableChanged -= value;
					}
				}
			}
		}

		public void DelayCacheFlush(bool delay)
		{
			// While this is true, ExecuteNonQuery queues the names of changed tables instead of
			// raising TableChanged. FlushCache sends the queued notifications.
			this._delayFlush = delay;
		}


		public void FlushCache()
		{
			// Cached cursors are closed and the schema cursor reopened before the queued table
			// notifications go out.
			this.RaiseConnectionRefreshed();

			if (_delegateTableChanged != null)
			{
				lock (_delegateTableChanged)
				{
					// Each queued table is announced once, because the queue holds no duplicates.
					foreach (string tablename in this._delayFlushTables)
					{
						_delegateTableChanged(this, tablename);
					}
				}
			}
			this._delayFlushTables.Clear();
		}

		public string GetTableName(string path, string recordType)
		{
			return TableNameServices.GetTableName(path, recordType);
		}

		public void TestConnection(string datafolder, string connectiontype, string username, string password, OpenOptions options)
		{
			// Builds a connection as SetupConnectionAndState does, but only tests it. It is never
			// opened, gets no schema cursor or transaction, and stays in _connection.
			this.Initialize(datafolder, connectiontype, username, password, options);
			this._connection = ConnectionFactory.CreateConnection(this._connectionType);
			this._connection.DatabaseQualifier = PathRegistrar.ResolveUrl(this._dataFolder);
			this._connection.Password = this._connectpwd; ;
			this._connection.UserID = this._connectionid;
			this._connection.TestConnection();
		}

		public void OpenConnection(string datafolder, string connectiontype, string username, string password, OpenOptions options)
		{
			this.Initialize(datafolder, connectiontype, username, password, options);
			this.SetupConnectionAndState();
			// Subscribes this bridge to the static TableChanged event, so changes made through any
			// bridge reach OnTableChanged here.
			this.TableChanged += new TableChangedHandler(this.OnTableChanged);
		}


		/// <summary>
		/// Get a connection to the SYSTEM datafolder;
		/// </summary>
		/// <returns></returns>
		public IDataBridge GetSystemConnection()
		{
			// The first call opens a bridge on "local" with connection type "System", reusing this
			// connection's user, password and options. Later calls return the same instance until
			// CloseConnection.
			if (this._cachedSystemConnection == null)
			{
				this._cachedSystemConnection = new DataBridge();
				this._cachedSystemConnection.OpenConnection("local", "System", this._connection.UserID, this._connection.Password, this._cachedOptions);
			}
			return this._cachedSystemConnection;
		}

		/// <summary>
		/// Turns on the ability to cache cursors for the duration of the connection.
		/// All cursors opened on these tables remain open and can be used repeatedly.
		/// </summary>
		public void StartCursorCaching()
		{
			// From now on, cursors obtained through GetCursor are stored and reused, and
			// CloseCursor leaves them open.
			this._caching = true;
		}

		/// <summary>
		/// Release all cursors held onto by caching, and turn off the caching mechanism
		/// </summary>
		public void StopCursorCaching()
		{
			this._caching = false;
			this.CloseCachedCursors();
		}

		public void CloseConnection()
		{
			// Undoes the subscription made in OpenConnection, so a closed bridge no longer reacts
			// to table changes.
			this.TableChanged -= new TableChangedHandler(this.OnTableChanged);

			if (this._tableCursor != null)
			{
				this._tableCursor.Close();
				this._tableCursor = null;
			}

			// Also closes every cached cursor and clears the cache.
			this.StopCursorCaching();

			if (this._cachedSystemConnection != null)
			{
				this._cachedSystemConnection.CloseConnection();
				this._cachedSystemConnection = null;
			}

			// The connection is closed last, after the cursors and the system bridge built on it.
			if (this._connection != null)
			{
				this._connection.Close();
				this._connection = null;
			}
		}

		public void CreateFile(string fileName, string dictionaryName, int fileCode)
		{
			// After the file is created, the schema cursor is reopened and a new transaction
			// object is built, so later lookups use fresh cursors.
			this._connection.CreateFile(fileName, dictionaryName, fileCode);
			this._tableCursor.Close();
			this._tableCursor = this._connection.CreateCursor("ZZ_SCHEMA_TABLES", CursorMode.READ, !this._open_compatible);
			this._transaction = new TSTransaction(this._connection, this._open_compatible);
		}

		/// <summary>
		/// Formats text according to the specified field's format
		/// </summary>
		/// <param name="code">DB.TXT code of the field</param>
		/// <param name="sectionnumber">The section number of the string to format</param>
		/// <param name="text">The string to be formatted</param>
		/// <param name="format">TRUE for formatting, FALSE for unformatting</param>
		/// <returns>The formatted text</returns>
		public string FormatField(int code, int sectionnumber, string text, bool format)
		{
			// If the connection supplies no formatter, the text comes back unchanged whether
			// formatting or unformatting.
			string newText = text;
			IDataFormat formatter = this._connection.CreateFormatter();
			if (formatter != null)
			{
				if (format)
					newText = formatter.FormatField(code, sectionnumber, text);
				else
					newText = formatter.UnformatField(code, sectionnumber, text);
			}
			return newText;
		}


		/// <summary>
		/// Standalone method to get a char * component out of a larger string
		/// </summary>
		/// <param name="fieldCode">Code number of the field (ie. in DB.TXT)</param>
		/// <param name="sectionNumber">char * with sectionNumber components, defaults to 1 section</param>
		/// <param name="section">The section to get</param>
		/// <param name="text">The string being parsed</param>
		/// <returns></returns>
		public string GetSection(int fieldCode, int sectionNumber, int section, string text)
		{
			string retVal = text;
			// Without a formatter the whole text is returned as the section.
			IDataFormat formatter = this._connection.CreateFormatter();
			if (formatter != null)
			{
				retVal = formatter.GetSection(fieldCode, sectionNumber, section, text);
			}
			return retVal;
		}


		/// <summary>
		/// Gets the section count of a char * field
		/// </summary>
		/// <param name="fieldCode">Code number of the field</param>
		/// <returns>The number of sections defined by the fielda; zero if there is no defined section for the field</returns>
		public int GetSectionCount(int fieldCode)
		{
			// Stays zero when the connection supplies no formatter.
			int retVal = 0;
			IDataFormat formatter = this._connection.CreateFormatter();
			if (formatter != null)
			{
				retVal = formatter.GetNumSections(fieldCode);
			}
			return retVal;
		}

		#endregion

		#region IDataBridgeMetaData Members

		/// <summary>
		/// Determines validity of a table name
		/// </summary>
		/// <param name="tablename">The name of the table</param>
		/// <returns>T or F</returns>
		public bool ValidTableName(string tablename)
		{
			// Looks up the table name on the shared schema cursor by exact match. The cursor is
			// left positioned on the found record.
			TableCursor.RecordBuffer["TABLE_NAME"] = tablename;
			return TableCursor.FetchEQ();
		}
		
		/// <summary>
		/// Returns a single row containing the record count for a given table
		/// </summary>
		/// <param name="tableName"></param>
		/// <returns></returns>
		public DataTable GetRecordCount(string tableName)
		{
			// The result always has a COUNT column. An unknown table yields a table with no rows
			// rather than a count of zero.
			DataTable dataTable = new DataTable(tableName);
			dataTable.Columns.Add("COUNT", typeof(int));

			if (!this.ValidTableName(tableName))
				return dataTable;

			int count = 0;
			using (IDataCursor cursor = this._connection.CreateCursor(tableName, CursorMode.READ, !this._open_compatible))
			{
				// Uses the cursor's own count when it implements IDataCursorEx; otherwise it walks
				// every record. With three records, FetchFirst and two FetchNext calls return
				// true, the third FetchNext returns false, and count ends at 3.
				IDataCursorEx cursorEx = cursor as IDataCursorEx;
				if (cursorEx != null)
					count = cursorEx.FetchCount();
				else
				{
					bool fetched = cursor.FetchFirst();
					count = 0;

					while (fetched == true)
					{
						count++;
						fetched = cursor.FetchNext();
					}
				}
				cursor.Close();
				dataTable.Rows.Add(new object[] { count });
			}
			return dataTable;
		}

		/// <summary>
		/// Gets field information for a given table from the database
		/// </summary>
		/// <param name="tablename"></param>
		/// <returns></returns>
		public ArrayList GetFields(string tablename)
		{
			// A temporary read cursor is opened for each call. After the first call for a table,
			// field names and field details come from the caches.
			ArrayList retVal = new ArrayList();
			using (IDataCursor cursor = this._connection.CreateCursor(tablename, CursorMode.READ, !this._open_compatible))
			{
				retVal = GetFields(cursor, tablename);
				cursor.Close();
			}
			return retVal;
		}

		public void GetFieldDefSchema(DataTable table)
		{
			// Reflects over the public fields of FieldDef, and each must carry exactly one
			// FieldAttribute or the method throws. Fields marked Internal are skipped. Every other
			// field becomes a column named after the field, with its caption taken from the
			// attribute's Name.
			FieldInfo[] fieldInfos = new FieldDef().GetType().GetFields();
			foreach (FieldInfo fieldInfo in fieldInfos)
			{
				FieldAttribute[] attributes = (FieldAttribute[])fieldInfo.GetCustomAttributes(typeof(FieldAttribute), false);
				if (attributes.Length == 1)
				{
					if (!attributes[0].Internal)
					{
						DataColumn column = table.Columns.Add(fieldInfo.Name, fieldInfo.FieldType);
						column.Caption = attributes[0].Name;
					}
				}
				else
					throw new SystemStoredProcedureException("Illegal number of attributes per field");
			}
		}

		public ITSFieldInfo GetFieldObject(string tableName, string fieldName)
		{
			// Passes no cursor, so the private overload opens a temporary one when the field is
			// not cached.
			return GetFieldObject(null, tableName, fieldName);
		}

		private TSFieldInfo GetFieldObject(IDataCursor cursor, string tableName, string fieldName)
		{
			if (!this._cachedFieldInfo.ContainsKey(tableName))
			{
				this._cachedFieldInfo.Add(tableName, new Dictionary<string, TSFieldInfo>());
			}

			Dictionary<string, TSFieldInfo> cachedFieldInfo = this._cachedFieldInfo[tableName];

			if (!cachedFieldInfo.ContainsKey(fieldName))
			{
				TSFieldInfo fieldInfo = null;
				// DEFAULT_VALUES gets an empty placeholder TSFieldInfo instead of schema data.
				if (fieldName == DataProviderConstants.DEFAULT_VALUES)
				{
					fieldInfo = new TSFieldInfo();
				}
				else if (fieldName == DataProviderConstants.NOTES || fieldName == DataProviderConstants.LINKS)
				{
					// Notes and Links are not in the schema, so they are built here as string
					// fields of length 100000 with resource descriptions.
					fieldInfo = new TSFieldInfo();
					fieldInfo.DataType = typeof(string);
					fieldInfo.Name = fieldName;
					fieldInfo.Description = fieldName == DataProviderConstants.LINKS ? ProviderResources.Links : ProviderResources.Notes;
					fieldInfo.Length = 100000;
				}
				else
				{
					// Without a cursor, a temporary read cursor is opened. An unknown field name
					// leaves fieldInfo null, so nothing is cached. Any exception is rethrown with
					// the table and field names in its message.
					if (cursor == null)
					{
						try
						{
							using (IDataCursor cursor2 = this._connection.CreateCursor(tableName, CursorMode.READ, !this._open_compatible))
							{
								if (cursor2.RecordBuffer.FieldSchema.IsValidFieldName(fieldName))
									fieldInfo = new TSFieldInfo(cursor2.RecordBuffer.FieldSchema, string.Empty, fieldName);
								cursor2.Close();
							}
						}
						catch (Exception ex)
						{
							throw new DataBridgeBaseException(string.Format(ProviderResources.UnableToRetrieveFieldInformation, tableName, fieldName, ex.Message), ex);
						}
					}
					else
					{
						// With a caller-supplied cursor, the field name is passed straight to
						// TSFieldInfo without the IsValidFieldName check.
						fieldInfo = new TSFieldInfo(cursor.RecordBuffer.FieldSchema, string.Empty, fieldName);
					}
				}

				// Null results are not cached, so a failed lookup is tried again on the next call.
				if (fieldInfo != null)
					cachedFieldInfo.Add(fieldName, fieldInfo);
			}

			return cachedFieldInfo.ContainsKey(fieldName) ? cachedFieldInfo[fieldName] : null;
		}
		#endregion

		#region IDataBridge Members

		/// <summary>
		/// Fetch field values from records in a certain database table
		/// </summary>
		/// <param name="tablename">Name of the data table to be accessed</param>
		/// <param name="filters">A string containing the filters separated by ANDs</param> 
		/// <param name="parameterHash">a table of parameterized column names (Keys) with their parameter values</param>
		/// <param name="selectFields">an array containing the fields names to be selected</param>
		/// <param name="fieldAliases">a collections of aliases for fields in the table: key = schemaname; value = alias name.</param>
		/// <param name="lockAction">An enumerator indicating the type of locking that should be performed for the selected data</param>
		/// <returns>A DataTable of records meeting the filter criteria with only the selected fields made available</returns> 
		public DataTable ExecuteScan(string tablename, string filters, Hashtable parameterHash, Hashtable tableAliases, StringCollection selectFields, Hashtable fieldAliases, LockAction lockAction)
		{
			return ExecuteScan(tablename, filters, parameterHash, tableAliases, selectFields, fieldAliases, lockAction, "");
		}
		
		/// <summary>
		/// Fetch field values from records in a certain database table
		/// </summary>
		/// <param name="tablename">Name of the data table to be accessed</param>
		/// <param name="filters">A string containing the filters separated by ANDs</param> 
		/// <param name="parameterHash">a table of parameterized column names (Keys) with their parameter values</param>
		/// <param name="selectFields">an array containing the fields names to be selected</param>
		/// <param name="fieldAliases">a collections of aliases for fields in the table: key = schemaname; value = alias name.</param>
		/// <param name="lockAction">An enumerator indicating the type of locking that should be performed for the selected data</param>
		/// <param name="sortClause"></param>
		/// <returns>A DataTable of records meeting the filter criteria with only the selected fields made available</returns> 
		public DataTable ExecuteScan(string tablename, string filters, Hashtable parameterHash, Hashtable tableAliases, StringCollection selectFields, Hashtable fieldAliases, LockAction lockAction, string sortClause)
		{
			DataTable dataTable = null;
			// Call settings are stored before any scanning, because the private helpers read them
			// from fields. The finally block clears them again.
			this._parameterHash = parameterHash;
			this._lockAction = this.DetermineLockAction(lockAction);
			this._action = ActionType.SELECT;
			this._sortClause = sortClause;
			// Appends the whereClause parameter, if present, to the caller's filters.
			filters = this.ProcessWhereClause(filters, parameterHash);
			this._descending = FilterBuilder.DescendingSort(this._sortClause);

			try
			{
				int recordAffected = 0;
				// A name such as "A,B" means a join. Each table is scanned separately and the
				// results are combined in memory.
				string[] tables = tablename.Split(',');
				ArrayList nameList = new ArrayList();
				if (tables.Length >= 2)
				{
					// SSIS Refactor
					// The prior behavior sent down every filter to the cursor. 
					// For cross-table or cross database joins, this would result in undefined behavior. 
					// We have modified this to strip out and join filters so they are terminated at the join layer.

					string newFilters = filters;
					// If the filters contain " OR " in any letter case, no filters go to the
					// per-table scans. The empty newFilters then makes JoinTables build every
					// combination and filter the whole product.
					if (newFilters.ToUpper().Contains(" OR "))
						newFilters = "";

					// SSIS Refactor
					// Join semantics in the CRE are extremely inefficient when performing a join of multiple tables.
					// If table A has 100 records and B has 100 records, we will retrieve 10000 records only to then
					// join them into 100 records. To optimize some common joines, we were want to evaluate the join
					// filters to see if we can avoid retrieving all records in the tables being joined. Specifically
					// if we are joining Table A to Table B on Table A's primary key we can retrieve a single record out
					// of Table B if table A only has a single record (eg. Company and Database).
					var results = new ArrayList();
					var resultTables = new Dictionary<string, DataTable>();
					foreach (string newTable in tables)
					{
						// Each table gets its own filters. RewriteJoinFilters can add a constant
						// condition based on tables already scanned, so only tables earlier in the
						// list can help later ones.
						DataTable tableResult = this.ExecuteModifiedScan(newTable, this.RewriteJoinFilters(newTable, resultTables, newFilters),
							new ArrayList(tables), tableAliases, selectFields, out recordAffected);
						// Renames the result to its alias, so later join filters find it under the
						// name the caller wrote.
						this.SetAliasTableName(tableResult, newTable, tableAliases);
						results.Add(tableResult);
						resultTables.Add(tableResult.TableName, tableResult);
						nameList.Add(tableResult.TableName);
					}
					// Each JoinTables pass merges the first two result sets into one at index 0,
					// until a single table remains.
					while (results.Count > 1)
						dataTable = this.JoinTables(results, filters, ((newFilters.Length == 0) ? true : false), nameList, selectFields, out recordAffected);
				}
				else if (tables.Length == 1)
				{
					// SSIS Refactor - Aliases can't be used on the next ExecuteScan as a resolved name is found in case its a real table AND an alias.
					// We'll remove the alias here and instead ensure the act of ExecuteScan below properly assigns the alias name to the table.
					// See full FAB context for details on this change.
					string newTablename = tablename;
					// For a single table, the alias is replaced by the real table name before the
					// scan. SetAliasTableName is not applied here.
					if (tableAliases != null)
						newTablename = (tableAliases[tablename] == null) ? tablename : (string)tableAliases[tablename];
					dataTable = ExecuteScan(newTablename, filters, selectFields, null, out recordAffected);
				}
			}
			catch (TSMarshalDataException tsmde)
			{
				// Two error codes are turned into SecurityException and OutOfMemoryException.
				// Every other marshal error is rethrown.
				if (tsmde.GetErrorCode() == tsErrorCodes.XREC_SYSNORLSRECALL)
					throw new SecurityException(tsmde.Message, tsmde);
				else if (tsmde.GetErrorCode() == tsErrorCodes.XREC_SYSMEMORY)
					throw new System.OutOfMemoryException(tsmde.Message, tsmde);
				else
					throw tsmde;
			}
			finally
			{

				// Renames result columns whose names appear as keys in fieldAliases. This runs in
				// the finally block before the call settings are reset.
				if (fieldAliases != null && fieldAliases.Count > 0 && dataTable != null)
				{
					foreach (DataColumn column in dataTable.Columns)
					{
						if (fieldAliases.ContainsKey(column.ColumnName))
							column.ColumnName = fieldAliases[column.ColumnName].ToString();
					}
				}
				this.ResetCallState();
			}
			return dataTable;
		}


		/// <summary>
		/// Insert, update or delete records in a certain database table
		/// </summary>
		/// <param name="tablename"></param>
		/// <param name="filters"></param>
		/// <param name="parameterHash"></param>
		/// <param name="values"></param>
		/// <param name="recordsAffected"></param>
		public void ExecuteNonQuery(string tablename, string filters, Hashtable parameterHash, Hashtable values, QueryType querytype, out int recordsAffected)
		{
			ExecuteNonQuery(tablename, filters, parameterHash, values, querytype, null, out recordsAffected);
		}

		public void ExecuteNonQuery(string tablename, string filters, Hashtable parameterHash, Hashtable values, QueryType querytype, DataTable selectBackColumns, out int recordsAffected)
		{
			string[] tables = tablename.Split(',');
			recordsAffected = 0;
			this._parameterHash = parameterHash;
			this._selectBackColumns = selectBackColumns;
			try
			{
				recordsAffected = 0;
				// The action defaults to SELECT so that any query type other than insert, delete
				// or update is rejected by the next check.
				this._action = ActionType.SELECT;

				switch (querytype)
				{
					case QueryType.INSERT:
						this._action = ActionType.INSERT;
						break;

					case QueryType.DELETE:
						this._action = ActionType.DELETE;
						break;

					case QueryType.UPDATE:
						this._action = ActionType.UPDATE;
						break;

					default:
						break;
				}
				if (this._action == ActionType.SELECT)
					throw new System.InvalidOperationException("Invalid argument, ACTIONTYPE.SELECT");

				// The write permission comes from the CAN_WRITE open option.
				if (!this._can_write) // VSO 120623 - return an error when trying to write to a read only connection.
					throw new System.InvalidOperationException("You do not have write permission.");

				// For several tables, each table receives only the filters and values that belong
				// to it, and the affected counts are added together.
				if (tables.Length >= 2)
				{
					foreach (string newTable in tables)
					{
						int tableRecordsAffected;
						this.ExecuteModifiedNonQuery(newTable, filters, new ArrayList(tables), values, out tableRecordsAffected);
						recordsAffected += tableRecordsAffected;
					}
				}
				else if (tables.Length == 1)
				{
					// A single table goes straight to the private ExecuteScan, with values but no
					// select fields.
					this.ExecuteScan(tablename, filters, null, values, out recordsAffected);
				}
			}
			catch (TSMarshalDataException tsmde)
			{
				if (tsmde.GetErrorCode() == tsErrorCodes.XREC_SYSNORLSRECALL)
					throw new System.Security.SecurityException(tsmde.Message, tsmde);
				else if (tsmde.GetErrorCode() == tsErrorCodes.XREC_SYSMEMORY)
					throw new System.OutOfMemoryException(tsmde.Message, tsmde);
				else
					throw tsmde;
			}

			finally
			{
				this.ResetCallState();
				// TableChanged is raised only if at least one record was affected, and only after
				// ResetCallState has run. Each named table is either queued, when delayed, or
				// announced at once.
				if (recordsAffected > 0 && _delegateTableChanged != null)
				{
					lock (_delegateTableChanged)
					{
						foreach (string newTable in tables)
						{
							if (this._delayFlush)
							{
								if (!this._delayFlushTables.Contains(newTable))
									this._delayFlushTables.Add(newTable);
							}
							else
								_delegateTableChanged(this, newTable);
						}
					}
				}
			}
		}


		/// <summary>
		/// Provides direct access to the underlying transaction manager
		/// </summary>
		/// <returns></returns>
		public ITSTransaction GetTransaction()
		{
			return this._transaction;
		}

		/// <summary>
		/// Returns all table names for the connection's target data path
		/// </summary>
		/// <returns></returns>
		public string[] GetTableNames()
		{
			ArrayList list = new ArrayList();
			// Walks the shared schema cursor from its first record. TABLE_NAME values are
			// collected in the order the cursor returns them.
			for (bool fetched = this.TableCursor.FetchFirst(); fetched != false; fetched = this.TableCursor.FetchNext())
			{
				list.Add(this.TableCursor.RecordBuffer["TABLE_NAME"]);
			}
			return list.ToArray(typeof(string)) as string[];
		}
		#endregion

		#region Internal
		private string ProcessWhereClause(string filters, Hashtable parameterHash)
		{
			// With filters "A = 1" and a whereClause of "B = 2", the result is "A = 1 and (B =
			// 2)". Empty filters give "B = 2", and a missing or empty parameter leaves the filters
			// unchanged.
			string newFilters = filters;
			if (parameterHash != null && parameterHash.ContainsKey(whereClause) && parameterHash[whereClause] != null && parameterHash[whereClause].ToString().Length > 0)
			{
				if (filters.Length > 0)
					newFilters = string.Format(CultureInfo.CurrentCulture, "{0} and ({1})", filters, parameterHash[whereClause].ToString());
				else
					newFilters = parameterHash[whereClause].ToString();
			}
			return newFilters;
		}

		/// <summary>
		/// Core routine for every action. Selects return the filled table. Inserts, updates and
		/// deletes work through the cursor and report counts through recordsAffected, and for these
		/// actions no result table is built.
		/// </summary>
		private DataTable ExecuteScan(string tablename, string filters, StringCollection selectFields, Hashtable values, out int recordsAffected)
		{
			recordsAffected = 0;
			bool pushDown = false;
			// The table name may itself be a parameter, so it is resolved before the cursor key or
			// the transaction uses it.
			tablename = (string)FilterBuilder.GetValue(tablename, this._parameterHash);

			// This call must be made after the table name has been determined.
			if (this._action == ActionType.SELECT)
			{
				// Inside a transaction with explicit locking, each table read is registered with
				// the transaction.
				if (this._transaction.InTransaction() && this._transaction.LockAction == LockAction.ExplicitLock)
					this._transaction.AddTableCursor(tablename);
			}

			// A select list made of DEFAULT_VALUES alone asks for the default record, and
			// GettingDefaults throws if it is mixed with other fields. allColumns is computed
			// before the list is cleared, so default rows are filled column by column.
			bool gettingDefaults = this.GettingDefaults(selectFields);
			bool allColumns = this.AllColumns(selectFields);
			if (gettingDefaults)
				selectFields.Clear();

			DataTable returnTable = null;
			// Reuses a cached cursor while caching is on; otherwise it gets a new cursor already
			// positioned on its first record.
			IDataCursor cursor = this.GetCursor(tablename);
			try
			{
				// Only selects get a result table.
				if (this._action == ActionType.SELECT)
					returnTable = this.SetupTable(cursor, tablename, selectFields);
				IDataCursorEx cursorEx = (cursor as IDataCursorEx);

				// Returns the empty table at once for a select on an empty table, when the cursor
				// can report its count.
				if (cursorEx != null && this._action == ActionType.SELECT && !gettingDefaults && cursorEx.FetchCount() == 0)
					return returnTable;

				IDataRecordLock locker = cursor as IDataRecordLock;

				//To release all locks applied by a previous query.
				if (this._lockAction == LockAction.UnlockAll && locker != null)
				{
					locker.UnlockAllRecords();

					IDataAttachments attachers = cursor as IDataAttachments;

					if (attachers != null)
					{
						attachers.FreeAttachment(AttachmentType.Notes);
						attachers.FreeAttachment(AttachmentType.Links);
					}

					return returnTable;
				}

				// For defaults, FetchDefaults fills the record buffer and exactly one row is
				// added.
				if (cursorEx != null && gettingDefaults)
				{
					cursorEx.FetchDefaults();
					this.AddRow(ref returnTable, cursor, allColumns);
					return returnTable;
				}

				// determine filtering capability and setup the filters accordingly
				this._filterType = FilterType.NONE;
				try
				{
					// The sort clause picks the starting index. SetupDataFilter may change it
					// again based on the filters.
					this.ChooseInitialIndex(cursor);
					ArrayList filterList = new ArrayList();
					Hashtable primaryKeys = new Hashtable();
					// Can replace returnTable when post-filtering needs extra columns. It also
					// sets _filterType, _updateMode, primaryKeys and the local filter list.
					this.SetupFilters(cursor, filters, ref primaryKeys, ref filterList, ref values, ref returnTable, ref pushDown);
					this.EnableSecurity(cursor);
					// Starts at the last record for a descending sort and at the first otherwise.
					bool fetched = this.StartScan(cursor);

					int recordNumber = 0;
					// An insert does not scan: defaults are loaded, the supplied values are
					// written over them, and exactly one record is counted.
					if (this._action == ActionType.INSERT)
					{
						if (cursorEx != null)
							cursorEx.FetchDefaults();

						this.SetValues(cursor, values);
						recordsAffected = 1;
					}
					else
					{
						// With a filter in the cursor, the cursor moves one record against the
						// scan direction and back again. The return move decides whether the loop
						// starts.
						if (this._filterType == FilterType.PREFILTERING)
							fetched = this.CorrectScanning(cursor);

						while (fetched == true)
						{
							switch (this._action)
							{
								case ActionType.SELECT:
									// A select keeps a record when it falls inside the
									// record-number window. The record is locked first when the
									// lock action is LockIfRetrieved.
									if (MeetsCriteria(cursor, recordNumber))
									{
										if (this._lockAction == LockAction.LockIfRetrieved && locker != null)
											locker.LockRecord();
										this.AddRow(ref returnTable, cursor, allColumns);
										recordsAffected++;
									}
									break;
								case ActionType.DELETE:
									Hashtable currentValues = new Hashtable();
									// In keyed mode, a record must match the local filters. A
									// mismatch throws with the current values, the new values and
									// the key values, instead of skipping the record.
									if (this.MeetsCriteria(cursor, recordNumber, filterList, ref currentValues))
									{
										this.DeleteRow((IDataChange)cursor);
										recordsAffected++;
									}
									else if (this._updateMode == RecordUpdateMode.BYKEY_CHANGESONLY)
										throw new DataConflictException(currentValues, values, primaryKeys);
									break;
								case ActionType.UPDATE:
									Hashtable current = new Hashtable();
									if (this.MeetsCriteria(cursor, recordNumber, filterList, ref current))
									{
										this.SetValues(cursor, values);
										recordsAffected++;
									}
									else if (this._updateMode == RecordUpdateMode.BYKEY_CHANGESONLY)
										throw new DataConflictException(current, values, primaryKeys);
									break;
								default:
									break;
							}
							// Stops once the record number passes the window's upper bound, so
							// records beyond it are not read.
							if ((int)this._rnfSettings.Key != UNINITIALIZED && recordNumber > (int)this._rnfSettings.Value)
								break;

							fetched = this.ScanNext(cursor);
							recordNumber++;

							if (gettingDefaults)
								break;
						}
					}
				}

				finally
				{
					// Runs even when the scan throws. It disables security, accepts the loaded
					// rows and applies post-filtering to select results.
					this.DisableSecurity(cursor);
					if (returnTable != null)
					{
						returnTable.AcceptChanges();

						if (this._filterType == FilterType.POSTFILTERING)
							returnTable = this.PerformPostFiltering(returnTable, selectFields, filters);
					}
				}
			}
			finally
			{
				// Pairs with the BeginLoadData call in SetupTable. The cursor is then closed
				// unless caching keeps it.
				if (returnTable != null)
					returnTable.EndLoadData();
				this.CloseCursor(cursor);
			}
			return returnTable;
		}

		private void CloseCursor(IDataCursor cursor)
		{
			// While caching, the cursor stays open in _cachedTableCursors for the next call.
			if (!this._caching)
			{
				cursor.Close();
				cursor.Dispose();
				cursor = null;
			}
		}

		private IDataCursor GetCursor(string tableName)
		{
			IDataCursor returnCursor = null;
			// The mode in the key follows the current action. A select on CUST uses "READ:CUST"
			// and any write uses "WRITE:CUST", so each mode keeps its own cursor.
			string cacheKey = ((this._action == ActionType.SELECT) ? CursorMode.READ : CursorMode.WRITE).ToString() + ":" + tableName;
			if (this._caching)
				returnCursor = this._cachedTableCursors[cacheKey] as IDataCursor;
			if (returnCursor == null)
			{
				returnCursor = this.CreateCursor(tableName);
				// The cursor is keyed by table name and mode, so reads and writes each reuse a
				// cursor opened in their own mode.
				if (this._caching)
					this._cachedTableCursors.Add(cacheKey, returnCursor);
			}
			return returnCursor;
		}

		private void AddRow(ref DataTable sourceTable, IDataCursor cursor, bool allColumns)
		{
			if (allColumns)
			{
				// Fills the row by position, using GetValues into an array sized to the table's
				// column count.
				object[] row = new object[sourceTable.Columns.Count];
				cursor.RecordBuffer.GetValues(row);
				DataRow newRow = sourceTable.Rows.Add(row);

				// Attachments
				IDataAttachments attachments = cursor as IDataAttachments;
				// The Links and Notes columns, when present, are then overwritten with the
				// attachment text.
				if (attachments != null && attachments.HasAttachments())
				{
					if (sourceTable.Columns.Contains(DataProviderConstants.LINKS))
						this.GetAttachment(cursor, newRow, sourceTable.Columns[DataProviderConstants.LINKS]);
					if (sourceTable.Columns.Contains(DataProviderConstants.NOTES))
						this.GetAttachment(cursor, newRow, sourceTable.Columns[DataProviderConstants.NOTES]);
				}
			}
			else
			{
				DataRow newRow = sourceTable.NewRow();
				foreach (DataColumn column in sourceTable.Columns)
				{
					// Every column must carry a TSFieldInfo in its ExtendedProperties, as
					// SetupSelectFields stores. Attachment columns are read through GetAttachment,
					// and all others by name from the record buffer.
					if (((TSFieldInfo)column.ExtendedProperties[FIELDINFO_EXTENDEDPROPERTY]).IsAttachmentOrLink)
					{
						this.GetAttachment(cursor, newRow, column);
					}
					else
					{
						newRow[column] = cursor.RecordBuffer[column.ColumnName];
					}
				}
				if (newRow != null)
					sourceTable.Rows.Add(newRow);
			}
		}

		private void GetAttachment(IDataCursor cursor, DataRow row, DataColumn column)
		{
			IDataAttachments attachments = cursor as IDataAttachments;
			if (attachments != null)
			{
				// The attachment is locked as it is read when the lock action is LockIfRetrieved.
				// Links are joined with "|", so ["a","b"] becomes "a|b". Notes take only the first
				// entry, and an empty notes list leaves the column unset.
				ArrayList attachmentList = attachments.GetAttachment(this.GetAttachmentType(column.ColumnName), _lockAction == LockAction.LockIfRetrieved);
				if (this.GetAttachmentType(column.ColumnName) == AttachmentType.Links)
				{
					row[column] = String.Join("|", (string[])attachmentList.ToArray(typeof(string)));
				}
				else if (this.GetAttachmentType(column.ColumnName) == AttachmentType.Notes && attachmentList.Count > 0)
				{
					row[column] = attachmentList[0];
				}
			}
		}

		private void SetAttachment(IDataCursor cursor, string key, Hashtable values)
		{
			// when we set, we shouldn't have to worry about the locking implications and other stuff.
			IDataAttachments attachments = cursor as IDataAttachments;
			if (attachments != null)
			{
				// A null value is written as an empty string. Links text "a|b" is stored as "a"
				// and "b" separated by a NUL character.
				string updateValue = (values[key] == null ? "" : values[key].ToString());
				if (this.GetAttachmentType(key) == AttachmentType.Links)
				{
					// Collapse the string
					string attachmentValue = updateValue;
					updateValue = string.Join("\0", attachmentValue.Split('|')); // internally the dll expects null delimited Links
				}
				// ResolveValue may replace the text with the result of an embedded command, but
				// only during an update.
				attachments.PutAttachment(this.GetAttachmentType(key), this.ResolveValue(cursor, updateValue).ToString());
			}
			else
			{
				throw new DataBridgeBaseException(ProviderResources.AttachmentsNotSupportedOnTable);
			}
		}

		private void SetValues(IDataCursor cursor, Hashtable values)
		{
			bool notesOrLinks = false;
			IDataChange dataChange = (IDataChange)cursor;
			// Attachments are written through SetAttachment, and every other key goes into the
			// record buffer by field name.
			foreach (string key in values.Keys)
			{
				if (key == DataProviderConstants.NOTES || key == DataProviderConstants.LINKS)
				{
					this.SetAttachment(cursor, key, values);
					notesOrLinks = true;
				}
				else
				{
					cursor.RecordBuffer[key] = ResolveValue(cursor, values[key]);
				}
			}
			// For an insert, attachments are written a second time after Insert, once the record
			// exists.
			if (this._action == ActionType.INSERT)
			{
				dataChange.Insert();

				// set notes and links
				if (notesOrLinks)
				{
					foreach (string key in values.Keys)
					{
						if (key == DataProviderConstants.NOTES || key == DataProviderConstants.LINKS)
							SetAttachment(cursor, key, values);
					}
				}

				// Captures the written record into the select-back table after the insert.
				if (this._selectBackColumns != null)
					FillSelectBackColumns(cursor);

			}
			else if (this._action == ActionType.UPDATE)
			{
				dataChange.Update();

				if (this._selectBackColumns != null)
					FillSelectBackColumns(cursor);
			}
		}

		/// <summary>
		/// Execute actual delete here
		/// </summary>
		private void DeleteRow(IDataChange dataChange)
		{
			dataChange.Delete();
		}

		/// <summary>
		/// Every select-back column name must be a field name in the cursor's record buffer.
		/// </summary>
		private void FillSelectBackColumns(IDataCursor cursor)
		{
			if (this._selectBackColumns != null)
			{
				DataRow newRow = this._selectBackColumns.NewRow();
				foreach (DataColumn column in this._selectBackColumns.Columns)
				{
					newRow[column] = cursor.RecordBuffer[column.ColumnName];
				}
				this._selectBackColumns.Rows.Add(newRow);
			}
		}

		/// <summary>
		/// Any name other than NOTES or LINKS throws.
		/// </summary>
		private AttachmentType GetAttachmentType(string type)
		{
			if (type == DataProviderConstants.NOTES)
				return AttachmentType.Notes;
			if (type == DataProviderConstants.LINKS)
				return AttachmentType.Links;
			throw new DataBridgeBaseException("Internal Error: Illegal attachment type");
		}

		private void SetupSelectFields(IDataCursor cursor, DataTable dataTable, StringCollection selectFields)
		{
			// Explicit fields become columns in the order given, and empty names are skipped. Any
			// failure while building a field's column is reported as "Field ... does not exist in
			// table ...".
			if (selectFields != null && selectFields.Count > 0)
			{
				foreach (string selectField in selectFields)
				{
					try
					{
						if (selectField.Length == 0)
							continue;

						TSFieldInfo fieldInfo = this.GetFieldObject(cursor, dataTable.TableName, selectField);
						if (fieldInfo != null)
						{
							DataColumn column = dataTable.Columns.Add(fieldInfo.Name, fieldInfo.DataType);
							column.ExtendedProperties[FIELDINFO_EXTENDEDPROPERTY] = fieldInfo;
							column.Caption = fieldInfo.Description;
						}
					}
					catch
					{
						throw new DataBridgeBaseException(string.Format(CultureInfo.CurrentCulture, "Field {0} does not exist in table {1}.", selectField, dataTable.TableName));
					}
				}
			}
			else
			{
				// With no select list, every field from GetFields becomes a column, including
				// Notes and Links when the table has attachments.
				ArrayList fields = this.GetFields(cursor, dataTable.TableName);
				foreach (TSFieldInfo field in fields)
				{
					DataColumn column = dataTable.Columns.Add(field.Name, field.DataType);
					column.ExtendedProperties[FIELDINFO_EXTENDEDPROPERTY] = field;
					column.Caption = field.Description;
				}
			}
		}

		private void SetupTableMetaData(IDataCursor cursor, DataTable dataTable)
		{
			// Description and FileName are added to the table's extended properties only when the
			// cursor implements IRecordMetaData.
			IRecordMetaData recordMetadata = cursor as IRecordMetaData;
			if (recordMetadata != null)
			{
				dataTable.ExtendedProperties.Add("Description", recordMetadata.Description());
				dataTable.ExtendedProperties.Add("FileName", recordMetadata.FileName());
			}
		}

		private bool MeetsCriteria(IDataCursor cursor, int count)
		{
			Hashtable currentValues = null;
			return this.MeetsCriteria(cursor, count, null, ref currentValues);
		}

		private bool MeetsCriteria(IDataCursor cursor, int count, ArrayList localFilters, ref Hashtable currentValues)
		{
			// With no window every record passes. With Key 2 and Value 4, counts 2 to 4 pass and
			// 0, 1 and 5 fail.
			bool meetsCriteria = ((int)this._rnfSettings.Key == UNINITIALIZED || ((int)this._rnfSettings.Key != UNINITIALIZED && count >= (int)this._rnfSettings.Key && count <= (int)this._rnfSettings.Value));
			// Local filters are evaluated only in keyed mode, and only for records already inside
			// the window.
			if (this._updateMode == RecordUpdateMode.BYKEY_CHANGESONLY && meetsCriteria)
				meetsCriteria = FilterBuilder.MeetsFilterCriteria(cursor, localFilters, this._parameterHash, ref currentValues);
			return meetsCriteria;
		}

		private DataTable PerformPostFiltering(DataTable dataTable, StringCollection selectFields, string filters)
		{
			try
			{
				// Clone copies the columns but not the rows.
				DataTable newDataTable = dataTable.Clone();
				StringBuilder builtFilter = new StringBuilder(filters);
				if (this._parameterHash != null)
				{
					// Each parameter name in the filter text is replaced by its value. Strings and
					// dates are quoted with inner quotes doubled, so O'Brien becomes 'O''Brien'.
					foreach (DictionaryEntry entry in this._parameterHash)
					{
						string value = entry.Value.ToString();
						if (entry.Value is string || entry.Value is DateTime)
						{
							value = string.Format(CultureInfo.CurrentCulture, "'{0}'", entry.Value.ToString().Replace("'", "''"));
						}
						builtFilter.Replace((string)entry.Key, value);
					}
				}
				// The rebuilt text must be valid DataTable.Select expression syntax.
				DataRow[] filteredRows = dataTable.Select(builtFilter.ToString());
				foreach (DataRow row in filteredRows)
				{
					newDataTable.Rows.Add(row.ItemArray);
				}
				// Drops columns that ResetTable added only so the filter could be evaluated.
				this.RemoveExtraColumns(newDataTable, selectFields);
				dataTable = newDataTable;
			}
			catch (Exception e)
			{
				// Any error, including a bad filter expression, is rethrown as
				// ApplicationException carrying the original message.
				throw new ApplicationException(string.Format(CultureInfo.CurrentCulture, "Error in post-filtering step: {0}", e.Message));
			}
			return dataTable;
		}

		private void RemoveExtraColumns(DataTable table, StringCollection selectFields)
		{
			// Does nothing when there is no select list, because then every column was wanted.
			if (selectFields != null && selectFields.Count > 0)
			{
				ArrayList removableColumns = new ArrayList();
				foreach (DataColumn column in table.Columns)
				{
					if (!selectFields.Contains(column.ColumnName))
						removableColumns.Add(column);
				}

				foreach (DataColumn column in removableColumns)
				{
					table.Columns.Remove(column);
				}
			}
		}

		private void EnableSecurity(IDataCursor cursor)
		{
			if (cursor is IDataRecordSecurity)
			{
				IDataRecordSecurity irs = (IDataRecordSecurity)cursor;
				// Enabled when the filters produced settings or the open option turned it on.
				// DisableSecurity uses the same test so the two calls pair up.
				if (this._rlsSettings != null || this._rlsOn == true)
					irs.EnableRLS(this._rlsSettings);
			}
		}

		private void DisableSecurity(IDataCursor cursor)
		{
			if (cursor is IDataRecordSecurity)
			{
				IDataRecordSecurity irs = (IDataRecordSecurity)cursor;
				if (irs != null)
				{
					if (this._rlsSettings != null || this._rlsOn == true)
						irs.DisableRLS(this._rlsSettings);
				}
			}
		}

		//resolve other tables' values
		private object ResolveValue(IDataCursor cursor, object currentValue)
		{
			// Only updates resolve embedded commands. Every other action passes values through
			// unchanged.
			if (this._action != ActionType.UPDATE)
				return currentValue;

			object retVal = currentValue;
			if (currentValue != null && currentValue.GetType() == typeof(string))
			{
				string current = (string)currentValue;
				// "___ITSFieldInfo___abc" splits into command "ITSFieldInfo" and data "abc". A
				// string with no second marker is returned unchanged.
				if (current.Length > COMMANDLEADER.Length && current.Substring(0, COMMANDLEADER.Length) == COMMANDLEADER)
				{
					int mid = current.IndexOf(COMMANDLEADER, COMMANDLEADER.Length);
					if (mid != -1)
					{
						string command = current.Substring(COMMANDLEADER.Length, (mid - COMMANDLEADER.Length));
						string data = current.Substring(mid + COMMANDLEADER.Length);
						retVal = this.ProcessCommand(cursor, command, data);
					}
				}
			}
			return retVal;
		}

		private void ChooseInitialIndex(IDataCursor cursor)
		{
			int indexCheck = 0;
			// Switches index only when FilterBuilder reports one that suits the sort clause.
			if (FilterBuilder.DetermineIndexEligability(this._sortClause, cursor, cursor.Index, ref indexCheck))
				cursor.Index = indexCheck;
		}

		private void SetupFilters(IDataCursor cursor, string filters, ref Hashtable primaryKeys, ref ArrayList localFilters, ref Hashtable values, ref DataTable returnTable, ref bool pushDown)
		{
			DataBridge.FilterCapability capability = this.TestFilterCapability(cursor);
			// Cursors without IDataFilter or IFileFilter also go to SetupDataFilter, which then
			// falls back to post-filtering.
			if (capability == FilterCapability.FileFilter)
			{
				this.SetupFileFilter(cursor, filters);
			}
			else
			{
				this.SetupDataFilter(cursor, filters, ref primaryKeys, ref localFilters, ref values, ref returnTable, ref pushDown);
			}
		}

		private void SetupFileFilter(IDataCursor cursor, string filters)
		{
			IFileFilter fileFilter = cursor as IFileFilter;
			if (fileFilter == null)
				return;
			fileFilter.FilterOnFile(filters);
		}

		private FilterCapability TestFilterCapability(IDataCursor cursor)
		{
			if (cursor is IDataFilter)
				return FilterCapability.DataFilter;
			if (cursor is IFileFilter)
				return FilterCapability.FileFilter;
			return FilterCapability.None;
		}

		private void SetupDataFilter(IDataCursor cursor, string filters, ref Hashtable primaryKeys, ref ArrayList localFilters, ref Hashtable values, ref DataTable returnTable, ref bool pushDown)
		{
			IDataFilter filter = cursor as IDataFilter;
			// Clears any filter left on a reused cached cursor before the new one is set.
			if (filter != null)
				filter.ClearFilter();

			this._filterType = FilterType.NONE;
			ArrayList filterList = new ArrayList();

			if (filters.Length != 0)
			{
				//for update
				FilterBuilder.PushDownOverride myPushDownOverride = FilterBuilder.PushDownOverride.NOOVERRIDE;
				ParenRemover parenRemover = new ParenRemover();
				ArrayList protoFilters = parenRemover.Process(filters);

				if (this._action != ActionType.SELECT)
					this._updateMode = FilterBuilder.KeyedQuery(cursor, protoFilters, values) ? RecordUpdateMode.BYKEY_CHANGESONLY : RecordUpdateMode.NORMAL;
				if (this._updateMode == RecordUpdateMode.BYKEY_CHANGESONLY)
					protoFilters = FilterBuilder.AdjustFilters(cursor, protoFilters, this._parameterHash, ref primaryKeys, ref localFilters, ref values);

				//filterList gets strings of filters
				//rnfSettings and rlsSettings are set here
				filterList = FilterBuilder.BuildFilters(protoFilters, cursor.RecordBuffer.FieldSchema, this._parameterHash, ref this._rlsSettings, ref this._rnfSettings, ref myPushDownOverride);

				if (filter != null)
				{
					int indexCheck = 0;
					// The index may be switched to one that matches the built filters.
					if (FilterBuilder.DetermineIndexEligability(filterList, cursor.IndexSchema, cursor.Index, ref indexCheck))
						cursor.Index = indexCheck;
					// The pushdown override from the filter text wins over what CanPushDown
					// decides.
					pushDown = FilterBuilder.CanPushDown(filterList, cursor);

					switch (myPushDownOverride)
					{
						case FilterBuilder.PushDownOverride.PUSHDOWN_OFF:
							pushDown = false;
							break;
						case FilterBuilder.PushDownOverride.PUSHDOWN_ON:
							pushDown = true;
							break;
					}

					filter.SetFilter(filterList, pushDown);
					// The cursor counts as prefiltering when it holds any filter, a record window
					// or keyed mode.
					if (filterList.Count != 0 || ((int)this._rnfSettings.Key != UNINITIALIZED || this._updateMode == RecordUpdateMode.BYKEY_CHANGESONLY))
						this._filterType = FilterType.PREFILTERING;
				}
			}

			// Filters the cursor could not take are applied after loading.
			if (this._filterType == FilterType.NONE && filters.Length != 0)
				this._filterType = FilterType.POSTFILTERING;

			// Post-filtering works only for selects: the table is rebuilt with the filter's
			// fields. Other actions have no table to filter, so they throw.
			if (this._filterType == FilterType.POSTFILTERING && this._action == ActionType.SELECT)
			{
				returnTable = this.ResetTable(cursor, filterList, returnTable);
			}
			else if (this._filterType == FilterType.POSTFILTERING && this._action != ActionType.SELECT)
			{
				throw new DataBridgeBaseException("Unable to post-filter on an update query.");
			}
		}

		private DataTable ResetTable(IDataCursor cursor, ArrayList filterList, DataTable initialTable)
		{
			// Keeps every existing column and adds any field named in the filters. Example:
			// columns NAME plus a filter on CITY give NAME and CITY.
			StringCollection selectFields = new StringCollection();

			foreach (DataColumn dc in initialTable.Columns)
			{
				selectFields.Add(dc.ColumnName);
			}

			StringCollection fieldNames = FilterBuilder.GetFieldNamesFromFilters(filterList, cursor.RecordBuffer.FieldSchema);

			foreach (string fn in fieldNames)
			{
				if (!selectFields.Contains(fn))
					selectFields.Add(fn);
			}

			return SetupTable(cursor, initialTable.TableName, selectFields);
		}

		private bool GettingDefaults(StringCollection selectFields)
		{
			bool gettingDefaults = false;
			// DEFAULT_VALUES is valid only as the sole entry. Together with any other field it
			// throws.
			if (selectFields != null && selectFields.Count == 1 && selectFields[0] == DataProviderConstants.DEFAULT_VALUES)
				gettingDefaults = true;
			else if (selectFields != null && selectFields.Contains(DataProviderConstants.DEFAULT_VALUES))
				throw new DataBridgeBaseException(string.Format(CultureInfo.CurrentCulture, "Illegal syntax, cannot include {0} with other fields.", DataProviderConstants.DEFAULT_VALUES));
			return gettingDefaults;
		}

		private bool AllColumns(StringCollection selectFields)
		{
			bool allColumns = false;
			// True for a null list, an empty list, or a list holding only "*".
			if (selectFields == null || (selectFields != null && selectFields.Count == 0) || (selectFields != null && selectFields.Count == 1 && selectFields[0] == "*"))
				allColumns = true;
			return allColumns;
		}

		private DataTable SetupTable(IDataCursor cursor, string tablename, StringCollection selectFields)
		{
			DataTable returnTable = null;

			// Unknown tables throw. The check also moves the shared schema cursor.
			if (!this.ValidTableName(tablename))
				throw new DataBridgeBaseException("Invalid table specified.");

			returnTable = new DataTable(tablename);
			// Loading mode stays on until the finally block in the private ExecuteScan calls
			// EndLoadData.
			returnTable.BeginLoadData();

			//setup columns
			this.SetupSelectFields(cursor, returnTable, selectFields);

			//setup table metadata
			this.SetupTableMetaData(cursor, returnTable);
			return returnTable;
		}

		private IDataCursor CreateCursor(string tablename)
		{
			IDataCursor cursor = null;
			// The __paramNonStandardFileLocation parameter sends the request to the
			// AccountingDataConnection overload with that location. If the connection is another
			// type, the method returns null.
			if (this._parameterHash != null && this._parameterHash.ContainsKey("__paramNonStandardFileLocation"))
			{
				CursorMode cm = (this._action == ActionType.SELECT) ? CursorMode.READ : CursorMode.WRITE;
				AccountingDataConnection accountingConn = this._connection as AccountingDataConnection;

				if (accountingConn != null)
				{
					cursor = accountingConn.CreateCursor(tablename, cm, !this._open_compatible, this._parameterHash["__paramNonStandardFileLocation"].ToString());
					// Each new cursor is positioned on its first record before it is returned.
					cursor.FetchFirst();
				}
			}
			else
			{
				CursorMode cm = (this._action == ActionType.SELECT) ? CursorMode.READ : CursorMode.WRITE;
				cursor = this._connection.CreateCursor(tablename, cm, !this._open_compatible);
				cursor.FetchFirst();
			}
			return cursor;
		}

		private object ProcessCommand(IDataCursor cursor, string command, string data)
		{
			object retVal = null;
			// ITSFieldInfo is the only known command. It builds a TSFieldInfo from the data and
			// returns that field's current value from the record buffer.
			if (command == "ITSFieldInfo")
			{
				TSFieldInfo tsfieldinfo = new TSFieldInfo(data);
				retVal = cursor.RecordBuffer[tsfieldinfo.Name];
			}
			else
				throw new DataBridgeBaseException("Unknown processing command");
			return retVal;
		}

		private string RemoveSpaces(string source)
		{
			// "FIRST NAME" becomes "FIRST_NAME".
			return source.Replace(" ", "_");
		}

		private ArrayList GetFields(IDataCursor cursor, string tableName)
		{
			ArrayList fields;

			// On the first call for a table, field names are cached in schema ordinal order.
			if (!this._tableFieldsCache.ContainsKey(tableName))
			{
				List<string> newFieldList = new List<string>();
				this._tableFieldsCache.Add(tableName, newFieldList);
				IDataFieldSchema schema = cursor.RecordBuffer.FieldSchema;
				for (int i = 0; i < schema.FieldCount; i++)
				{
					newFieldList.Add(schema.GetFieldName(schema.GetFieldNumByOrdinal(i)));
				}

			}

			fields = new ArrayList();
			foreach (string fieldName in this._tableFieldsCache[tableName])
			{
				fields.Add(this.GetFieldObject(cursor, tableName, fieldName));
			}

			// Sorting happens before Notes and Links are appended, so those two always come last.
			fields.Sort();

			IDataAttachments dataA = cursor as IDataAttachments;
			if (dataA != null && dataA.HasAttachments())
			{
				fields.Add(this.GetFieldObject(tableName, DataProviderConstants.NOTES));
				fields.Add(this.GetFieldObject(tableName, DataProviderConstants.LINKS));
			}

			return fields;
		}

		private bool StartScan(IDataCursor cursor)
		{
			bool fetched = false;
			// A descending sort starts from the last record.
			if (this._descending)
				fetched = cursor.FetchLast();
			else
				fetched = cursor.FetchFirst();

			return fetched;
		}

		private bool CorrectScanning(IDataCursor cursor)
		{
			bool fetched = false;
			// Moves against the scan direction first, then back. The second move's result is
			// returned.
			if (this._descending)
			{
				cursor.FetchNext();
				fetched = cursor.FetchPrevious();
			}
			else
			{
				cursor.FetchPrevious();
				fetched = cursor.FetchNext();
			}
			return fetched;
		}

		private bool ScanNext(IDataCursor cursor)
		{
			bool fetched = false;
			// Steps backwards for a descending sort, so records come out in reverse index order.
			if (this._descending)
				fetched = cursor.FetchPrevious();
			else
				fetched = cursor.FetchNext();
			return fetched;
		}

		// In some specific cases, we can rewrite the join filter to be apply when reading the data, for example:
		// if the Company only has 1 companies, then we can rewrite the filter 
		//   WHERE Company.CompanyID = DatabaseStatus.CompanyID
		// as:
		//   WHERE DatabaseStatus.CompanyID = 'ACME'
		private string RewriteJoinFilters(string table, Dictionary<string, DataTable> resultsSet, string filters)
		{
			string newFilter = filters;
			// Matches join conditions that start with this table. For table A, "A.CID = B.CID"
			// yields column CID, other table B and other column CID.
			var tableJoinPattern = new Regex(string.Format(@"(?'firsttable'{0})\.(?'column'[\w\d]*)[ ]*\=[ ]*(?'othertable'[\w\d]*)\.(?'othercolumn'[\w\d]*)", table));
			var matches = tableJoinPattern.Matches(filters);
			foreach (Match m in matches)
			{
				if (m.Success)
				{
					string otherTable = m.Groups["othertable"].Value;
					string otherColumn = m.Groups["othercolumn"].Value;
					string column = m.Groups["column"].Value;
					// Only tables scanned earlier in this join are in resultsSet, so a later
					// table's condition cannot narrow an earlier scan.
					if (resultsSet.ContainsKey(otherTable))
					{
						DataTable otherTableResult = resultsSet[otherTable];
						// Rewriting applies only when the other result has at most one row. With
						// zero rows, a text column yields the literal '' and a numeric column adds
						// nothing.
						if (otherTableResult.Rows.Count <= 1)
						{
							bool stringValue = otherTableResult.Columns[otherColumn].DataType == typeof(string) || otherTableResult.Columns[otherColumn].DataType == typeof(DateTime);
							string otherValue = stringValue ? "''" : "";
							if (otherTableResult.Rows.Count == 1)
							{
								// A text value holding a quote adds no filter; the join itself still applies.
								string rowValue = otherTableResult.Rows[0][otherColumn].ToString();
								// One row with CID "X1" gives "A.CID='X1'". A numeric 7 gives
								// "A.CID=7".
								otherValue = !stringValue ? rowValue : rowValue.Contains("'") ? "" : string.Format("'{0}'", rowValue);
							}
							if (otherValue.Length > 0)
							{
								string joinFilter = string.Format("{0}.{1}={2}", table, column, otherValue);
								newFilter = newFilter + " AND " + joinFilter;
							}
						}
					}
				}
			}
			return newFilter;
		}

		private void SetAliasTableName(DataTable table, string aliasName, Hashtable aliasHash)
		{
			if (aliasHash == null)
				return;

			if (aliasHash.Contains(aliasName))
			{
				string actualname = aliasHash[aliasName].ToString();
				actualname = (this._parameterHash != null && this._parameterHash.Contains(actualname)) ? this._parameterHash[actualname].ToString() : actualname;
				// Renames only when the scanned table's name equals the alias target, resolved
				// through parameters and compared without case.
				if (string.Compare(table.TableName, actualname, true) == 0)
					table.TableName = aliasName;
			}
		}

		//method to execute queries on tables
		private DataTable ExecuteModifiedScan(string tablename, string filters, ArrayList allTables, Hashtable aliasHash, StringCollection selectFields, out int recordsAffected)
		{
			StringCollection otherFields = new StringCollection();

			// otherFields receives this table's fields needed by join conditions.
			// GetSelectFieldsForTable adds them to the select list.
			string newFilters = this.GetFiltersForTable(tablename, filters, allTables, ref otherFields);
			StringCollection newSelectFields = this.GetSelectFieldsForTable(tablename, selectFields, otherFields);

			string actualtablename = tablename;
			// Aliases are resolved to the real table before scanning. SetAliasTableName later
			// restores the alias on the result.
			if (aliasHash != null)
				actualtablename = (aliasHash[tablename] == null) ? tablename : aliasHash[tablename].ToString();

			return this.ExecuteScan(actualtablename, newFilters, newSelectFields, null, out recordsAffected);
		}

		private void ExecuteModifiedNonQuery(string tablename, string filters, ArrayList allTables, Hashtable values, out int recordsAffected)
		{
			recordsAffected = 0;
			StringCollection otherFields = new StringCollection();

			string newFilters = this.GetFiltersForTable(tablename, filters, allTables, ref otherFields);

			//make an updated value hashtable
			//this value hastable should contain update values
			Hashtable newValues = new Hashtable();
			// Keys may be qualified as Table.Column. A value may name another table's column, and
			// is then replaced by that column name. A value is kept only if its key belongs to
			// this table and its value names this table or no table.
			if (values != null)
			{
				foreach (string key in values.Keys)
				{
					string attribute = key;
					object value = values[key];

					string aTable = "";
					string pTable = "";
					string pColumn = "";

					FilterBuilder.FromForeignTable(attribute, allTables, false, ref aTable, ref attribute);
					if (value != null && value.GetType() == typeof(string) && FilterBuilder.FromForeignTable((string)value, allTables, true, ref pTable, ref pColumn))
						value = pColumn;

					if (aTable == tablename)
					{
						if (pTable == tablename || pTable.Length == 0)
							newValues.Add(attribute, value);
					}
				}
			}

			// A table with no values of its own is skipped, unless the action is delete, which
			// needs no values.
			if (newValues.Count > 0 || this._action == ActionType.DELETE)
				this.ExecuteScan(tablename, newFilters, null, newValues, out recordsAffected);
		}

		//This is only for SELECT
		private DataTable JoinTables(ArrayList resultSets, string filters, bool crossJoin, ArrayList allTables, StringCollection selectFields, out int recordsAffected)
		{
			// The cross-join path handles every remaining result set in one call.
			if (crossJoin)
				return this.CrossJoinTables(resultSets, filters, allTables, selectFields, out recordsAffected);

			recordsAffected = 0;
			DataTable dataTableLeft = (DataTable)resultSets[0];
			DataTable dataTableRight = (DataTable)resultSets[1];
			StringCollection localFields = new StringCollection();
			ParenRemover parenRemover = new ParenRemover();
			ArrayList protoFilters = parenRemover.Process(filters);

			ArrayList tableNames = new ArrayList();
			// The left table's name may already be "A,B" from an earlier pass, so it is split
			// before the right table is added.
			tableNames.AddRange(dataTableLeft.TableName.Split(','));
			tableNames.Add(dataTableRight.TableName);

			// The final argument is true on the pass that includes the last table.
			string newFilter = FilterBuilder.ExtractJoinCriteria(dataTableRight.TableName, tableNames, this._parameterHash, protoFilters, tableNames.Count == allTables.Count, ref localFields);

			DataTable newDataTable = new DataTable();
			foreach (DataColumn dcAt in dataTableRight.Columns)
			{
				// Right-hand columns come first and are prefixed with the table name unless
				// already qualified: NAME in table B becomes B.NAME.
				DataColumn col = dcAt.ColumnName.IndexOf(".") == -1 ? new DataColumn(string.Format("{0}.{1}", dataTableRight.TableName, dcAt.ColumnName), dcAt.DataType) : new DataColumn(dcAt.ColumnName, dcAt.DataType);
				col.Caption = dcAt.Caption;
				newDataTable.Columns.Add(col);
			}

			foreach (DataColumn dc in dataTableLeft.Columns)
			{
				// Left-hand columns are renamed in place in the source table before being copied.
				if (dc.ColumnName.IndexOf(".") == -1)
					dc.ColumnName = string.Format("{0}.{1}", dataTableLeft.TableName, dc.ColumnName);
				DataColumn col = new DataColumn(dc.ColumnName, dc.DataType);
				col.Caption = dc.Caption;
				newDataTable.Columns.Add(col);
			}

			newFilter = newFilter.Replace("&&", "AND");
			foreach (DataRow innerRow in dataTableRight.Rows)
			{
				string tempFilter = newFilter;
				foreach (string localfield in localFields)
				{
					// Escape any single quote in the value
					string value = innerRow[localfield].ToString().Replace("'", "''");
					// For a right row with ID 5, "B.ID" in the filter becomes '5'. The filter then
					// selects the matching left rows.
					tempFilter = tempFilter.Replace(string.Format("{0}.{1}", dataTableRight.TableName, localfield), string.Format("'{0}'", value));
				}

				DataRow[] metRow = dataTableLeft.Select(tempFilter);

				ArrayList newLeftRow = new ArrayList(innerRow.ItemArray);
				int count = newLeftRow.Count;
				int count2 = dataTableLeft.Columns.Count;
				foreach (DataRow row in metRow)
				{
					newLeftRow.AddRange(row.ItemArray);
					newDataTable.Rows.Add(newLeftRow.ToArray());
					// Removes the left values again, so the list holds only the right row's values
					// for the next match.
					newLeftRow.RemoveRange(count, count2);
				}
			}
			recordsAffected = newDataTable.Rows.Count;

			// The combined name lists every table joined so far, which later passes split again.
			newDataTable.TableName = string.Format("{0},{1}", dataTableLeft.TableName, dataTableRight.TableName);
			resultSets.RemoveAt(0);
			resultSets.RemoveAt(0);
			resultSets.Insert(0, newDataTable);

			// On the last pass, columns outside the select list are removed and the rest are put
			// in select-list order.
			if (resultSets.Count == 1 && selectFields.Count > 0)
			{
				this.CleanUpSelectedColumns(newDataTable, selectFields);
				newDataTable = this.RearrangeColumns(newDataTable, selectFields);
				resultSets.RemoveAt(0);
				resultSets.Insert(0, newDataTable);
			}
			newDataTable.AcceptChanges();

			return newDataTable;
		}

		//sent over a join 
		private DataTable CrossJoinTables(ArrayList resultSets, string filters, ArrayList allTables, StringCollection selectFields, out int recordsAffected)
		{
			recordsAffected = 0;
			foreach (DataTable table in resultSets)
			{
				// Every column gets its table name as a prefix, so columns with the same name in
				// different tables stay distinct.
				foreach (DataColumn col in table.Columns)
					col.ColumnName = string.Format("{0}.{1}", table.TableName, col.ColumnName);
			}

			DataTable joinTable = null;
			// Each Join call merges the first two sets and puts the product at index 0.
			while (resultSets.Count != 1)
				joinTable = Join(resultSets);

			DataTable newTable = joinTable.Clone();
			if (filters.Length > 0)
			{
				DataRow[] filteredRows = joinTable.Select(filters);
				foreach (DataRow row in filteredRows)
				{
					newTable.Rows.Add(row.ItemArray);
				}
			}
			else
			{
				// With no filter, the full product is returned.
				newTable = joinTable.Copy();
			}

			// An empty select list keeps every qualified column.
			if (selectFields.Count > 0)
			{
				List<string> removableColumns = new List<string>();
				foreach (DataColumn column in newTable.Columns)
				{
					if (!selectFields.Contains(column.ColumnName))
						removableColumns.Add(column.ColumnName);
				}

				foreach (string column in removableColumns)
				{
					newTable.Columns.Remove(column);
				}
			}

			return newTable;
		}

		private DataTable Join(ArrayList resultSets)
		{
			// Builds the full cartesian product of the first two sets: 3 rows and 4 rows give 12
			// rows, with the left values first.
			DataTable dumpTable = new DataTable();
			foreach (DataColumn dcAt in ((DataTable)resultSets[0]).Columns)
			{
				DataColumn col = dumpTable.Columns.Add(dcAt.ColumnName, dcAt.DataType);
				col.Caption = dcAt.Caption;
			}
			foreach (DataColumn dcAt in ((DataTable)resultSets[1]).Columns)
			{
				DataColumn col = dumpTable.Columns.Add(dcAt.ColumnName, dcAt.DataType);
				col.Caption = dcAt.Caption;
			}
			foreach (DataRow drAt in ((DataTable)resultSets[0]).Rows)
			{
				ArrayList newRow = new ArrayList(drAt.ItemArray);
				int count = newRow.Count;
				foreach (DataRow innerRow in ((DataTable)resultSets[1]).Rows)
				{
					newRow.AddRange(innerRow.ItemArray);
					int innerCount = innerRow.ItemArray.Length;
					dumpTable.Rows.Add(newRow.ToArray());
					newRow.RemoveRange(count, innerCount);
				}
			}

			resultSets.RemoveAt(0);
			resultSets.RemoveAt(0);
			resultSets.Insert(0, dumpTable);

			return dumpTable;
		}

		/// <summary>
		/// Called when the FilterBuilder has performed its work to extra local fields. Those fields
		/// may not have been part of the query result however and we may need to add columns to the
		/// dataTable after the initial retrieval of the data.
		/// </summary>
		/// <param name="newTable"></param>
		/// <param name="selectedFields"></param>
		/// <returns></returns>
		private DataTable RearrangeColumns(DataTable newTable, StringCollection selectedFields)
		{
			DataTable returnTable = new DataTable();
			Hashtable positions = new Hashtable();
			int index = 0;
			foreach (string field in selectedFields)
			{
				// Parameterized table names in the select list are resolved before they are
				// matched to columns.
				string newField = FilterBuilder.ReplaceTableParameter(field, this._parameterHash);
				if (newTable.Columns.Contains(newField))
				{
					DataColumn column = newTable.Columns[newField];
					DataColumn newColumn = returnTable.Columns.Add(column.ColumnName, column.DataType);
					newColumn.Caption = column.Caption;

					// keeps track of the indexes of the selected fields, so that later we can return columns in the order
					// that they were specified in the query.
					// Changing the order of the returned columns seems to produce unpredictable results.
					// Cannot reference Tablename.fieldname after doing a join, may have unknowned side effects.   
					positions.Add(index++, column.Ordinal);
				}
				else
					throw new DataBridgeBaseException(string.Format(CultureInfo.CurrentCulture, ProviderResources.FieldNotFoundInTargetTable, newField));
			}

			// One array is reused for every row, since Rows.Add copies the values.
			object[] items = new object[selectedFields.Count];
			foreach (DataRow row in newTable.Rows)
			{
				foreach (int key in positions.Keys)
				{
					items[key] = row[(int)positions[key]];
				}
				returnTable.Rows.Add(items);
			}
			return returnTable;
		}

		//method to get filters for a specific table
		private string GetFiltersForTable(string tablename, string filters, ArrayList allTables, ref StringCollection otherFields)
		{
			ParenRemover parenRemover = new ParenRemover();
			ArrayList protoFilters = parenRemover.Process(filters);
			return FilterBuilder.ModifyFiltersForTable(tablename, allTables, protoFilters, ref otherFields);
		}

		//method to get the select fields for a specific table
		private StringCollection GetSelectFieldsForTable(string tablename, StringCollection selectFields, StringCollection otherFields)
		{
			StringCollection newSelectFields = new StringCollection();

			foreach (string selectField in selectFields)
			{
				// "A.NAME" with table "A" yields "NAME". "AB.NAME" does not match, because the
				// text before the dot must equal the table name.
				if (selectField.Length > tablename.Length && selectField.IndexOf(".") != -1 && selectField.Substring(0, selectField.IndexOf(".")) == tablename)
				{
					string field = selectField.Substring(tablename.Length + 1);
					newSelectFields.Add(field);
				}
			}

			// Join fields are added only when the table has explicit selections. Otherwise the
			// scan returns every column anyway.
			if (newSelectFields.Count > 0)
			{
				foreach (string localField in otherFields)
				{
					if (!newSelectFields.Contains(localField))
						newSelectFields.Add(localField);
				}
			}

			return newSelectFields;
		}

		private void CleanUpSelectedColumns(DataTable newTable, StringCollection selectedFields)
		{
			ArrayList selectedFieldsList = new ArrayList();
			foreach (string column in selectedFields)
			{
				selectedFieldsList.Add(FilterBuilder.ReplaceTableParameter(column, this._parameterHash));
			}

			// SSIS Refactor - Assembling this list first is important.
			// Removing from this collection as we iterate it introduces a collection modified error
			List<DataColumn> removableColumns = new List<DataColumn>();
			// Columns are collected first and removed in a second loop, because removing them
			// while enumerating the collection would fail.
			foreach (DataColumn col in newTable.Columns)
			{
				if (!(selectedFieldsList.Contains(col.ColumnName)))
					removableColumns.Add(col);
			}

			foreach(DataColumn col in removableColumns)
				newTable.Columns.Remove(col);
		}

		//Standard Initialization code
		private void Initialize(string datafolder, string connectiontype, string username, string password, OpenOptions options)
		{
			this._cachedOptions = options;
			// With NONE, the behaviour flags keep their current values.
			if (options != OpenOptions.NONE)
			{
				OpenOptions all = options;
				this._rlsOn = ((all & OpenOptions.RLSON) == OpenOptions.RLSON);
				this._open_compatible = ((all & OpenOptions.OPEN_COMPATIBLE) == OpenOptions.OPEN_COMPATIBLE);
				this._can_write = ((all & OpenOptions.CAN_WRITE) == OpenOptions.CAN_WRITE);
				this._connectionCacheCoherencyManagerEnabled = !((all & OpenOptions.DISABLE_DATAPATH_ZZ_TABLES) == OpenOptions.DISABLE_DATAPATH_ZZ_TABLES);
				this._disable_cf_up = ((all & OpenOptions.DISABLE_CONTROLFILE_UPGRADES) == OpenOptions.DISABLE_CONTROLFILE_UPGRADES);
			}

			this._connectionid = username;
			this._connectpwd = password;
			this._dataFolder = datafolder;
			this._connectionType = (connectiontype);
		}

		//Set all simple variables for the bridge back to standard, since a call to a bridge can contain many statements
		private void ResetCallState()
		{
			// Restores every per-call field to its default after each public query, so settings
			// cannot leak into the next call.
			this._rlsSettings = null;
			this._rnfSettings = new DictionaryEntry(UNINITIALIZED, 0);
			this._updateMode = RecordUpdateMode.NORMAL;
			this._parameterHash = null;
			this._lockAction = LockAction.NoLocking;
			this._action = ActionType.SELECT;
			this._filterType = FilterType.NONE;
			this._sortClause = "";
			this._descending = false;
			this._selectBackColumns = null;
		}

		private void OnTableChanged(object sender, string tablename)
		{
			DataBridge bridge = sender as DataBridge;
			if (bridge == null)
				return;

			//if modification on this connection or expressways connection with same datafolder path, reload expressways metadata cache
			if (bridge == this || (this.Transactional != null && bridge.DataFolder.ToUpper() == this.DataFolder.ToUpper()))
			{
				if (tablename == CustomDescriptionAndSectionsTable)
				{
					ICacheCoherencyControl coherentConnection = this.Transactional as ICacheCoherencyControl;
					if (coherentConnection != null)
						coherentConnection.Reset();
					this.RaiseConnectionRefreshed();
					ConnectionManager.ResetRelatedConnections(this.Transactional);
				}
			}
		}

		private void SetupConnectionAndState()
		{
			this._connection = ConnectionFactory.CreateConnection(this._connectionType);
			this._connection.DatabaseQualifier = PathRegistrar.ResolveUrl(this._dataFolder);
			this._connection.Password = this._connectpwd;
			this._connection.UserID = this._connectionid;

			IControlFileManagement controlFile = this._connection as IControlFileManagement;
			if (controlFile != null)
				controlFile.UpgradeControlFile = !this._disable_cf_up;

			ICacheCoherencyControl coherentConnection = this._connection as ICacheCoherencyControl;
			if (coherentConnection != null)
				coherentConnection.Enabled = this._connectionCacheCoherencyManagerEnabled;

			this._connection.Open();
			// Refresh events from the connection are forwarded through RaiseConnectionRefreshed.
			this._connection.ConnectionRefreshed += new ConnectionRefreshedEventHandler(_connection_ConnectionRefreshed);

			if (this._tableCursor != null)
				this._tableCursor.Close();
			this._tableCursor = this._connection.CreateCursor("ZZ_SCHEMA_TABLES", CursorMode.READ, !this._open_compatible);
			this._transaction = new TSTransaction(this._connection, this._open_compatible);
		}

		void _connection_ConnectionRefreshed(object sender, EventArgs e)
		{
			this.RaiseConnectionRefreshed();
		}

		private void RaiseConnectionRefreshed()
		{
			// Cached cursors are closed because a refreshed connection makes them stale, and the
			// schema cursor is reopened before subscribers are told.
			this.CloseCachedCursors();

			if (this._tableCursor != null)
				this._tableCursor.Close();
			this._tableCursor = this._connection.CreateCursor("ZZ_SCHEMA_TABLES", CursorMode.READ, !this._open_compatible);

			if (_delegateConnectionRefreshed != null)
			{
				lock (_delegateConnectionRefreshed)
				{
					_delegateConnectionRefreshed(this, new EventArgs());
				}
			}
		}

		private void CloseCachedCursors()
		{
			foreach (IDataCursor cursor in this._cachedTableCursors.Values)
			{
				cursor.Close();
			}
			this._cachedTableCursors.Clear();
		}

		//if inTransaction for currentCall is ExplicitLock, always need to explicit lock
		//otherwise, use the current call's inTransaction
		private LockAction DetermineLockAction(LockAction currentCall)
		{
			// Inside an explicit-lock transaction, every call is upgraded to LockIfRetrieved.
			// Asking for UnlockAll there throws, because it conflicts with the transaction.
			LockAction retVal = currentCall;
			if (currentCall == LockAction.LockIfRetrieved)
				retVal = currentCall;
			if (this._transaction != null && this._transaction.InTransaction() && this._transaction.LockAction == LockAction.ExplicitLock)
				retVal = LockAction.LockIfRetrieved;
			if (currentCall == LockAction.UnlockAll && this._transaction != null && this._transaction.InTransaction() && this._transaction.LockAction == LockAction.ExplicitLock)
				throw new ArgumentException(ProviderResources.ConflictingLockStates, "LockAction");

			return retVal;
		}

		public bool IsKeyActive(string fileType, string filename, int keyNumber)
		{
			// Key activation is supported only on connections that implement IKeyActivation. Any
			// other connection throws.
			if (this._connection is IKeyActivation)
				return ((IKeyActivation)this._connection).IsKeyActive(fileType, filename, keyNumber);

			throw new DataException("Connection does not implement IDataFolder");
		}

		public void DeactivateKey(string fileType, string filename, int keyNumber)
		{
			if (this._connection is IKeyActivation)
				((IKeyActivation)this._connection).ActivateKey(fileType, filename, keyNumber, false);
			else
				throw new DataException("Connection does not implement IDataFolder");
		}

		public void ActivateKey(string fileType, string filename, int keyNumber)
		{
			if (this._connection is IKeyActivation)
				((IKeyActivation)this._connection).ActivateKey(fileType, filename, keyNumber, true);
			else
				throw new DataException("Connection does not implement IDataFolder");
		}


		#endregion
	}
}
