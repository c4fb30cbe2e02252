using System;
using System.Data;
using System.Collections;
using Microsoft.Win32;
using Sage.Data.CRE;

namespace Sage.Data.CRE
{
	/// <summary>
	/// This class will provide metadata about a view in a connection.
	/// </summary>
	internal sealed class DataSchemaBuilder
	{
		public DataSchemaBuilder(){}

		#region Constants

		const string FIELD_REPLACEMENTHASH	= "FieldReplacementHash";
		const string ALREADY_PROCESSED		= "AlreadyProcessed";
		/// <summary>
		/// Dynamic table builder
		/// </summary>
		const string DATA_TABLE_NAMES		= "DataTableNames";
		/// <summary>
		/// System database definition table
		/// </summary>
		const string SYSTEM_DCT_FILE_DEFS	= "SYSTEM_DCT_FILE_DEFS";
		/// <summary>
		/// System database definition table
		/// </summary>
		const string SYSTEM_DCT_RECORD_DEFS = "SYSTEM_DCT_RECORD_DEFS";
		/// <summary>
		/// System database definition table
		/// </summary>
		const string SYSTEM_DCT_HEAD_DEFS	= "SYSTEM_DCT_HEAD_DEFS";
		/// <summary>
		/// Naming conventions table.
		/// </summary>
		const string NAM_TS_FILE_TYPES		= "NAM_TS_FILE_TYPES";
		/// <summary>
		/// Define labels for field sections.
		/// </summary>
		const string CTL_TS_SECTIONS		= "CTL_TS_SECTIONS";
		/// <summary>
		/// Standard and PDM flagged fields
		/// </summary>
		const string FLD_TS_SECTIONS		= "FLD_TS_SECTIONS";
		/// <summary>
		/// System table containing registered fields
		/// </summary>
		const string FLD_STANDARD_FIELDS	= "FLD_STANDARD_FIELDS";
		/// <summary>
		/// Record/Header definition file id
		/// </summary>
		const string FILE_ID				= "FILE_ID";
		/// <summary>
		/// Record description fieldname
		/// </summary>
		const string RECORD_DESCRIPTION		= "RECORD_DESCRIPTION";
		/// <summary>
		/// Header description fieldname
		/// </summary>
		const string HEADER_DESCRIPTION		= "HEADER_DESCRIPTION";
		/// <summary>
		/// Column name of virtual table name. Returned by GetDataTables datatable
		/// </summary>
		const string RootName				= "RootName";
		/// <summary>
		/// Record id fieldname
		/// </summary>
		const string RECORD_ID				= "RECORD_ID";
		/// <summary>
		/// Header id fieldname.
		/// </summary>
		const string HEADER_ID				= "HEADER_ID";
		/// <summary>
		/// field id fieldname
		/// </summary>
		const string FIELD_ID				= "FIELD_ID";
		/// <summary>
		/// Class type of a record in the field definitions
		/// </summary>
		const int RECORD_CLASS				= 2;
		/// <summary>
		/// Class type of a header in the field definitions
		/// </summary>
		const int HEADER_CLASS				= 1;
		#endregion


		#region Variables
		// Database metadata cache
		static Hashtable _metaDataTables = new Hashtable();
		// List of connections we are listening to for refreshed events
		static Hashtable _connectionCache = new Hashtable();
		// ADO.NET mappings.
		static Hashtable _schemaMappings = null;
		// List of tables that when changed cause a force reload of the metadata
		static Hashtable _reloadTableList = new Hashtable();
		static FieldDefinitionOverrides _fieldOverrides = new FieldDefinitionOverrides();
		#endregion


		#region Virtual Table code
		/// <summary>
		/// Mehtod that returns metatables for use based on the files in db.
		/// </summary>
		/// <param name="bridge">a system connection</param>
		public static DataTable GetDataTables(IDataBridge bridge)
		{
			// Cache any connections so that we can track when they are refreshed
			// We need this one for type overriding in the long run.
			AddToCache(bridge);

			// if the list has already been made return it out
			if (_metaDataTables.Contains(DATA_TABLE_NAMES))
				return (DataTable)_metaDataTables[DATA_TABLE_NAMES];

			// Make sure we are on a system connection
			if (!bridge.ValidTableName(SYSTEM_DCT_FILE_DEFS))
				throw new SystemStoredProcedureException("Must be on a system connection to use this stored procedure.");

			// setup the metatables that we need.
			CreateFieldReplacementHash(bridge);

			// The metatables involved
			DataTable fileTable		= GetTable(bridge, SYSTEM_DCT_FILE_DEFS,		SYSTEM_DCT_FILE_DEFS);
			DataTable recordTable	= GetTable(bridge, SYSTEM_DCT_RECORD_DEFS,	SYSTEM_DCT_RECORD_DEFS);
			DataTable headerTable	= GetTable(bridge, SYSTEM_DCT_HEAD_DEFS,	SYSTEM_DCT_HEAD_DEFS);
			DataTable typeTable		= GetTable(bridge, NAM_TS_FILE_TYPES,		NAM_TS_FILE_TYPES);

			DataTable answer = new DataTable();
			answer.TableName = "TableNames";
			answer.Columns.Add("TableNames", typeof(string));

			// This must run before the Select below, because it adds the RootName column and the
			// extra rows that the loop reads.
			ProcessFileTable(bridge, fileTable);


			// Select all of the files that are used to pull out data.  Sort by their file id
			DataRow[] rows = fileTable.Select(String.Format("{0} <> 0", FILE_ID), FILE_ID);

			// counters for the record and header table
			int recordCount	= 0;
			int tempCount	= 0;
			int headerCount	= 0;
			int tempHeaderCount	= 0;
			int fileid		= 0;

			// Rows arrive sorted by FILE_ID, and the record and header tables are walked with
			// forward-only cursors. This relies on those tables also being ordered by FILE_ID; a
			// record whose file id is never reached stops the walk for all later files.
			foreach (DataRow row in rows)
			{
				// If we are looking for 2 tables (the same file id), reset the record counter to what it was last
				// time.  This helps us avoid large loops.
				if (fileid == (int)row[FILE_ID])
				{
					recordCount = tempCount;
					headerCount = tempHeaderCount;
				}
				
				tempCount	= recordCount;
				tempHeaderCount	= headerCount;
				fileid		= (int)row[FILE_ID];
				string pre	= row[RootName].ToString();

				// for every record that matches this file id
				while (recordCount < recordTable.Rows.Count && fileid == (int)recordTable.Rows[recordCount][FILE_ID])
				{
					string tail = (string)recordTable.Rows[recordCount][RECORD_DESCRIPTION];
					tail = FixName(bridge, tail);
					// The virtual table name is the upper-cased root name followed by the fixed
					// description, e.g. root "APPX_EMP_" plus "record" gives "APPX_EMP_RECORD".
					// GetFileId later strips the root's length back off to recover the record
					// name.
					tail = string.Format("{0}{1}", pre.ToUpper(), tail.ToUpper());
					answer.Rows.Add( new object[] {tail} );
					recordCount++;

				} // while there is a record match

				// for every header that matches this file id
				while (headerCount < headerTable.Rows.Count && fileid == (int)headerTable.Rows[headerCount][FILE_ID])
				{
					string tail = (string)headerTable.Rows[headerCount][HEADER_DESCRIPTION];
					tail = FixName(bridge, tail);
					tail = string.Format("{0}{1}", pre.ToUpper(), tail.ToUpper());
					answer.Rows.Add( new object[] {tail} );
					headerCount++;

				} // while there is a header match

			} // for each fileid

			// sort the merged list and save in cache
			answer.DefaultView.Sort = "TableNames";
			// The names list is cached under a key with no data-folder prefix, so FlushCache never
			// removes it; it is built once per process and shared by every connection.
			_metaDataTables.Add(DATA_TABLE_NAMES, answer);
		
			return answer;
		}
		#endregion


		#region Schema code
		/// <summary>
		/// Creates an empty schema table with the columns that describe the fields of a table and sets up the mappings
		/// from the metatable field definitions to those columns for use by the OleDb objects.
		/// 
		/// I decided that I would use a datatable as oppose to just a series of arrays because it allowed me to reuse nearly all of the code
		///	that already existed for the cre metadata in other routines.  The only major difference that I can think of that won't work with any of 
		/// the caching mechanisms is returning an array of strings where the index of the arrary == the column id.  This version of these features is setup
		/// to pass it back as if it were a reader.
		/// </summary>
		/// <param name="bridge">an ICR connection</param>
		/// <param name="tableName">name of the schema table</param>
		internal static DataTable SetupTable(IDataBridge bridge, string tableName)
		{
			// Cache any connections so that we can track when they are refreshed
			// We need this one for type overriding in the long run.
			AddToCache(bridge);

			// The mapping table is static and is filled only on the first call. Every later schema
			// table must therefore have the same field-definition columns, or the copy loop in
			// GetSchemaDetails will fail on a missing column.
			bool firstTable = false;
			if (_schemaMappings == null)
			{
				firstTable = true;

				// A hashtable to set up the column mappings as per ADO.NET DataAdaptor.FillSchema
				_schemaMappings = new Hashtable(CaseInsensitiveHashCodeProvider.Default,CaseInsensitiveComparer.Default);
			}

			DataTable schemaTable = new DataTable(tableName);

			// First do the static mappings
			schemaTable.Columns.Add("ColumnName");
			if (firstTable) _schemaMappings.Add("ColumnName","FIELD_NAME");

			schemaTable.Columns.Add("ColumnDescription");
			if (firstTable) _schemaMappings.Add("ColumnDescription","FIELD_DESCRIPTION");
			
			// Columns with no mapping entry are filled by hand in GetSchemaDetails and are skipped
			// by the mapping loop.
			schemaTable.Columns.Add("ColumnOrdinal", typeof(int));

			schemaTable.Columns.Add("ColumnSize", typeof(int));
			if (firstTable) _schemaMappings.Add("ColumnSize","BYTES");

			schemaTable.Columns.Add("NumericScale", typeof(int));
			if (firstTable) _schemaMappings.Add("NumericScale","NUMERIC_DECIMAL_PLACES");
			
			schemaTable.Columns.Add("DataType", typeof(System.Type));

			schemaTable.Columns.Add("ProviderType", typeof(DbType));

			schemaTable.Columns.Add("AllowDBNull", typeof(bool));

			schemaTable.Columns.Add("IsKeyColumn", typeof(bool));		
			if (firstTable) _schemaMappings.Add("IsKeyColumn","PRIMARY_KEY_FIELD");

			schemaTable.Columns.Add("BaseSchemaName");
			schemaTable.Columns.Add("BaseCatalogName");
			schemaTable.Columns.Add("BaseTableName");
			schemaTable.Columns.Add("BaseColumnName");
			if (firstTable) _schemaMappings.Add("BaseColumnName","FIELD_DESCRIPTION");
			
			schemaTable.Columns.Add("ListData", typeof(System.Data.DataSet));

			// Getting the fielddef schema table with just the schema from the api
			DataTable fieldTable = new DataTable();
			bridge.GetFieldDefSchema(fieldTable);

			foreach (DataColumn column in fieldTable.Columns)
			{
				// Each field-definition column is copied into the schema table under its own name
				// and mapped to its Caption, so the caption must name a column of the field rows.
				schemaTable.Columns.Add(column.ColumnName,column.DataType);
				if (firstTable) _schemaMappings.Add(column.ColumnName,column.Caption);
			}
		
			return schemaTable;
		}

		/// <summary>
		/// A connection to ICR so that we can get the "Sections" off it.
		/// </summary>
		/// <param name="connection">ICR connection</param>
		public static DataTable GetSectionsTable(IDataBridge connection)
		{
			// The key is prefixed with the data folder so that FlushCache removes it when that
			// connection is refreshed.
			string key = string.Format("{0}_{1}", connection.DataFolder, CTL_TS_SECTIONS);
			if (!_metaDataTables.Contains(key))
			{
				DataTable table = connection.ExecuteScan(CTL_TS_SECTIONS, String.Empty, null, null, null, null, LockAction.NOLock, String.Empty);
				_metaDataTables.Add(key, table);
				AddToReloadTableList(CTL_TS_SECTIONS);
			}
			return (DataTable)_metaDataTables[key];
		}

		/// <summary>
		/// Take a tablename and adds a row for each of the columns of that table.  <see cref="bridge_TableChanged"/>
		/// </summary>
		/// <param name="schemaTable">the table to add the column rows to</param>
		/// <param name="tablename">the virtual table name</param>
		/// <param name="type">the kind of metadata, eg. DATA or SYSTEM</param>
		/// <param name="fieldName">a single field to describe, or empty for all fields</param>
		/// <param name="dbConnection">an ICR connection</param>
		public static void GetSchemaDetails(DataTable schemaTable, string tablename, string type, string fieldName, IDataBridge dbConnection)
		{
			AddToCache(dbConnection);

			string extension = "";
			// DATA metadata lives in ZZ_DATA tables, and its field and alpha definitions sit in
			// tables with an "_X" suffix. SYSTEM metadata is read through the system connection
			// instead.
			if (type.ToUpper() == "DATA")
			{
				type = "ZZ_DATA";
				extension = "_X";
			}
			else if (type.ToUpper() == "SYSTEM")
				dbConnection = dbConnection.GetSystemConnection();

			// Get the file id for the table name given.
			string recordName = "";
			int fileId = GetFileId(dbConnection, tablename, type, ref recordName);

			// Now get all the tables that we can possibly be interested in and select out the rows we need from them.
			DataTable headerTable	= GetTable(dbConnection, String.Format("{0}_headerTable",	type.ToUpper()), String.Format("{0}_DCT_HEAD_DEFS",	type.ToUpper()), fileId);
			DataTable recordTable	= GetTable(dbConnection, String.Format("{0}_recordTable",	type.ToUpper()), String.Format("{0}_DCT_RECORD_DEFS",	type.ToUpper()), fileId);
			DataTable fieldTable	= GetTable(dbConnection, String.Format("{0}_fieldTable",	type.ToUpper()), String.Format("{0}{1}_DCT_FIELD_DEFS", type.ToUpper(), extension), fileId);
			DataTable alphaTable	= GetTable(dbConnection, String.Format("{0}_alphaTable",	type.ToUpper()), String.Format("{0}{1}_DCT_ITEM_ALPHAS", type.ToUpper(), extension), fileId);

			// get the replacement hash table and replace all the bad fieldnames and tablenames with the new names
			CreateFieldReplacementHash(dbConnection);
			ProcessRecordTable(recordTable, dbConnection, RECORD_DESCRIPTION);
			ProcessRecordTable(headerTable, dbConnection, HEADER_DESCRIPTION);

			// Select the appropriate record based on the file id the table letters and the table name that we are looking for.
			DataRow[] recordRows	= recordTable.Select(String.Format("{2}={0} and {3}='{1}'", fileId, recordName.Replace("'","''"), FILE_ID, RECORD_DESCRIPTION));
			DataRow[] headerRows	= headerTable.Select(String.Format("{2}={0} and {3}='{1}'", fileId, recordName.Replace("'","''"), FILE_ID, HEADER_DESCRIPTION));
			DataRow[] rows = null;

			// A match must be unique; zero or several matches fall through to matching on field
			// numbers from GetFields.
			if (recordRows.Length == 1 || headerRows.Length == 1)
			{
				int			classNum	= -1;
				int			classType	= RECORD_CLASS;

				// Get the record or header id
				if (recordRows.Length == 1)
				{
					classNum	= (int)recordRows[0][RECORD_ID];
					classType	= RECORD_CLASS;
				}
				else if (headerRows.Length == 1)
				{
					classNum	= (int)headerRows[0][HEADER_ID];
					classType	= HEADER_CLASS;
				}

				if (fieldName.Length > 0)
				{
					rows = fieldTable.Select(String.Format("FILE_ID={0} and CLASS_TYPE={3} and CLASS_NUM={2} and FIELD_NAME='{1}'", fileId, fieldName.Replace("'","''"), classNum, classType));
				}
				else
				{
					// select out the appropriate fields from the field table that we are interested in.
					rows = fieldTable.Select(String.Format("FILE_ID={0} and CLASS_TYPE={2} and CLASS_NUM={1}", fileId, classNum, classType));
				}
			}
			else 
			{
				// we will have to go through and select the appropriate fields in another way because they aren't
				// on item relations
				ArrayList fields = dbConnection.GetFields(tablename);
				ArrayList pieceparts = new ArrayList();

				for (int i = 0; i < fields.Count; i++)
				{
					ITSFieldInfo field = (ITSFieldInfo)fields[i];

					pieceparts.Add(string.Format("{1}={0}", field.FieldNumber, FIELD_ID));
				}

				// If GetFields returns no fields, this join gives an empty "()" group and the
				// Select expression is invalid.
				string where = string.Join(" OR ", (string[])pieceparts.ToArray(typeof(String)));

				if (fieldName.Length > 0)
				{
					where = string.Format("{2}={0} and ({1}) and FIELD_NAME='{3}'", fileId, where, FILE_ID, fieldName.Replace("'","''"));
				}
				else
				{
					where = String.Format("{2}={0} and ({1})", fileId, where, FILE_ID);
				}

				rows = fieldTable.Select(where);
			}

			// Overrides change the field rows in place, and those rows belong to the cached field
			// table, so the changes persist for later calls.
			ProcessOverrides(tablename, rows);

			// Put the field into the schematable since we are dealing with references			
			int ordinal = 0;
			foreach (DataRow row in rows)
			{
				DataRow newSchemaRow = schemaTable.NewRow();
				schemaTable.Rows.Add(newSchemaRow);
				DbType dbType	= ToDbType( GetDataType(row).FullName );

				// follow the schematable mappings that we setup above and then fill in the mapped
				// fields from the metatable to the schematable
				foreach (string combokey in _schemaMappings.Keys)
				{
					// Every mapped column copies straight from the field row. A mapping key that
					// is missing from schemaTable, or a value that is missing from the row, throws
					// here.
					newSchemaRow[combokey] = row[_schemaMappings[combokey].ToString()];
				}

				// Now manually insert the fields we need.
				newSchemaRow["ColumnOrdinal"]	= ordinal++;
				newSchemaRow["DataType"]		= GetDataType(row);
				newSchemaRow["ProviderType"]    = dbType;
				newSchemaRow["AllowDBNull"]		= !((bool)row["REQUIRED"]);
				newSchemaRow["BaseSchemaName"]	= tablename;
				newSchemaRow["BaseCatalogName"] = "";
				newSchemaRow["BaseTableName"]	= tablename;

				string fileid	= row[FILE_ID].ToString();
				string fieldid	= row[FIELD_ID].ToString();

				// Get any un-normal list items (combos, radios but not type ahead)
				DataTable listTable = new DataTable();
				listTable.Columns.Add("FileId");
				listTable.Columns.Add("FieldId");
				listTable.Columns.Add("Id");
				listTable.Columns.Add("Abbreviation");
				listTable.Columns.Add("Description");

				DataRow[] listrows = alphaTable.Select(string.Format("{2}={0} and {3}={1}", fileid, fieldid, FILE_ID, FIELD_ID));
				foreach (DataRow temprow in listrows)
				{
					// ItemArray is copied by position, so the alpha table's columns must come in
					// the order FileId, FieldId, Id, Abbreviation, Description, with no extra
					// columns.
					listTable.Rows.Add(temprow.ItemArray);				
				}

				DataSet answer = new DataSet();
				answer.Tables.Add(listTable);
				newSchemaRow["ListData"] = answer;
			}

			return;
		}
		#endregion


		#region Caching code

		/// <summary>
		/// Add connections to the cache for checking out later.  This should be done only at the beginning of 
		/// routines when we know we can construct the connections from scratch.  90% of the time if something is
		/// added to the cache it will be a single connection.
		/// </summary>
		/// <param name="bridge">an ICR connection</param>
		private static void AddToCache(IDataBridge bridge)
		{
			// The connection is subscribed once. The refresh and table-changed handlers remove it
			// again, so the next call subscribes it a second time; the earlier handlers are not
			// removed.
			if (!_connectionCache.Contains(bridge))
			{
				_connectionCache.Add(bridge, bridge);
				((IDataBridgeCacheManagement)bridge).ConnectionRefreshed	+= new ConnectionRefreshedEventHandler(bridge_ConnectionRefreshed);
				((IDataBridgeCacheManagement)bridge).TableChanged			+= new TableChangedHandler(bridge_TableChanged);
			}
		}

		/// <summary>
		/// Creates a hashtable which holds a series of strings.  We find the occurance of a list of all the "%....." items,
		/// then we replace the occurance with the replacement in the name.  Then it fixes all spaces to be "_".
		/// </summary>
		/// <param name="connection">ICR connection</param>
		/// <returns>Indirectly a hashtable, though it is added to the meta list that is retained between calls from providers.</returns>
		private static void CreateFieldReplacementHash(IDataBridge connection)
		{
			// The replacement hash is cached per data folder and is built only when
			// FLD_STANDARD_FIELDS exists on the system connection and the sections table exists on
			// this one.
			IDataBridge systemConnection = connection.GetSystemConnection();

			// get the fieldhashtable
			string key = String.Format("{0}_{1}", connection.DataFolder, FIELD_REPLACEMENTHASH);

			// Make the lines more readable and adapt for future changes.
			string table = FLD_TS_SECTIONS;
			string standardtable = FLD_TS_SECTIONS;

			// If FLD_TS_SECTIONS is missing, CTL_TS_SECTIONS is used instead.
			if (!connection.ValidTableName(table))
				table = CTL_TS_SECTIONS;

			if (!_metaDataTables.Contains(key) && systemConnection.ValidTableName(FLD_STANDARD_FIELDS) && connection.ValidTableName(table))
			{
				Hashtable fieldhash = new Hashtable();

				DataTable standardfieldtable		= systemConnection.ExecuteScan(FLD_STANDARD_FIELDS,	"", null, null, null, null, LockAction.NOLock, "");

				// First get the PDM entries from STANDARD FIELDS
				foreach (DataRow row in standardfieldtable.Rows)
				{
					// Standard-field codes are stored as "%CODE". Section fields are stored as
					// "%CODE.SECTION". Add throws if a key repeats.
					fieldhash.Add(string.Format("%{0}", row["FIELD_CODE"].ToString()), row["DESCRIPTION"]);
				}

				// Then get the normal system fields
				DataTable fieldtable				= connection.ExecuteScan(table,						"", null, null, null, null, LockAction.NOLock, "");

				// loop through all the fields in database
				foreach (DataRow row in fieldtable.Rows)
				{
					fieldhash.Add(string.Format("%{0}.{1}", row["FLDCODE"], row["SECTION"]), row["CNDESC"]);
				}

				// Don't do this twice
				if (table != standardtable)
				{
					// And finally process any pdm fields with the updated information
					DataTable standardtable1			= systemConnection.ExecuteScan(standardtable,		"", null, null, null, null, LockAction.NOLock, "");

					foreach (DataRow row in standardtable1.Rows)
					{
						fieldhash[string.Format("%{0}.{1}", row["FLDCODE"], row["SECTION"])] = row["CNDESC"];
					}
				}

				// Add to the connection so that if the connection is refreshed, it is automatically removed from cache
				_metaDataTables.Add(key, fieldhash);

				// All three tables are registered whichever one was read, so a change to any of
				// them clears the cached hash.
				AddToReloadTableList(CTL_TS_SECTIONS);
				AddToReloadTableList(FLD_STANDARD_FIELDS);
				AddToReloadTableList(FLD_TS_SECTIONS);
			}
		}

		/// <summary>
		/// What this function does is tak a recordTable or a headerTable as passed in and looks
		/// at the "RecordVal" or "HeaderVal" column of that record set and replaces the
		/// various special chars, like % and spaces and greek characters with the
		/// appropriate name out of the hashtable.
		/// </summary>
		/// <param name="recordTable">a records or headers definition table</param>
		/// <param name="dbConnection">an ICR connection</param>
		/// <param name="field">the description column to fix</param>
		private static void ProcessRecordTable(DataTable recordTable, IDataBridge dbConnection, string field)
		{
			// Check for an already processed tag here instead of inside the function so that we
			// don't waste time with this step
			if (recordTable.Columns.Contains(ALREADY_PROCESSED))
				return;

			foreach (DataRow row in recordTable.Rows)
			{
				row[field] = FixName(dbConnection, row[field].ToString());
			}

			// Add a tag since we are already processed
			recordTable.Columns.Add(ALREADY_PROCESSED);
		}

		/// <summary>
		/// Builds on the system file defs meta table to add filename, root name and corrected tablenames to the datatable.
		/// Probably the trickiest part of the whole deal, because it deals with metadata I am unfamilar with.
		/// </summary>
		/// <param name="dbConnection">current active system connection</param>
		/// <param name="fileTable">the file definitions table</param>
		private static void ProcessFileTable(IDataBridge dbConnection, DataTable fileTable)
		{
			// If we already added this then return out and save time.
			if (fileTable.Columns.Contains(ALREADY_PROCESSED))
				return;

			// This should have been added so this is not necessary, but here we are just saying if it isn't add it.
			if (!fileTable.Columns.Contains(RootName))
				fileTable.Columns.Add(RootName);

			// see if there is a name types table to load
			DataTable nameTable = GetTable(dbConnection.GetSystemConnection(), NAM_TS_FILE_TYPES, NAM_TS_FILE_TYPES);

			// Decide which way to process the file table
			if (nameTable != null)
			{
				ProcessWithoutTypes(dbConnection, fileTable);
				ProcessWithTypes(dbConnection, fileTable, nameTable);
			}
			else
			{
				ProcessWithoutTypes(dbConnection, fileTable);
			}

			// don't do this again.
			fileTable.Columns.Add(ALREADY_PROCESSED);
		}

		/// <summary>
		/// No types table exists so we need to smartly guess at the name.
		/// </summary>
		/// <param name="dbConnection">an ICR connection</param>
		/// <param name="fileTable">the file definitions table</param>
		private static void ProcessWithoutTypes(IDataBridge dbConnection, DataTable fileTable)
		{
			foreach (DataRow row in fileTable.Rows)
			{
				// For example, description "emp", APP_ABBR "ap" and FILE_TYPE "x" give the
				// filename @"z:\zz\emp.APX" and the root name "APX_EMP_".
				if ( row["FILENAME"] == null || row["FILENAME"].ToString().Length == 0)
					row["FILENAME"]   = string.Format(@"z:\zz\{0}.{1}{2}", row["FILE_DESCRIPTION"], 
											row["APP_ABBR"].ToString().ToUpper(),  row["FILE_TYPE"].ToString().ToUpper());
					

				row[RootName] = string.Format("{0}{1}_{2}_", row["APP_ABBR"].ToString().ToUpper(), row["FILE_TYPE"].ToString().ToUpper(),
									 row["FILE_DESCRIPTION"].ToString().ToUpper());
			}
		}

		/// <summary>
		/// Type table exists so load the naming conventions into the table.
		/// </summary>
		/// <param name="dbConnection">an ICR connection</param>
		/// <param name="fileTable">the file definitions table</param>
		/// <param name="types">our naming conventions table</param>
		private static void ProcessWithTypes(IDataBridge dbConnection, DataTable fileTable, DataTable types)
		{
			// a temporary table
			DataTable temp = fileTable.Clone();

			foreach (DataRow row in fileTable.Rows)
			{
				DataRow nameRow = GetNameRow(row, types);

				if (nameRow != null)
				{
					// Name 0 rewrites the original row. Names 1 and up become copies in temp,
					// because rows cannot be added to fileTable while it is being enumerated.
					for (int i = 0; i < (int)nameRow["NUM_NAMES"]; i++)
					{
						string name		= String.Format("NAME_{0}", i);
						DataRow dstrow	= row;

						// this is how we add a new entry based in an old set of information.
						if (i != 0)
						{
							dstrow = temp.Rows.Add(row.ItemArray);
						}
						
						dstrow["FILENAME"]	= String.Format(@"z:\zz\{0}.{1}", nameRow[name], 
												nameRow["FILE_TYPE"].ToString().ToUpper());

						// Root names here use only FILE_TYPE and the name, with no APP_ABBR, so
						// they differ in shape from the defaults made by ProcessWithoutTypes.
						dstrow[RootName]		= String.Format("{0}_{1}_", nameRow["FILE_TYPE"], nameRow[name]).ToUpper();
					}
				}
			}

			// Ok, now add the rows back to the table since we can't do it in the for each.
			foreach (DataRow newrow in temp.Rows)
			{
				fileTable.Rows.Add(newrow.ItemArray);
			}
		}

		/// <summary>
		/// Processes a name into the final name after a replacement takes place based on the information in the replacement
		/// hash table.
		/// </summary>
		/// <param name="dbConnection">an ICR connection</param>
		/// <param name="name">the name to fix</param>
		private static string FixName(IDataBridge dbConnection, string name)
		{
			string key = string.Format("{0}_{1}", dbConnection.DataFolder, FIELD_REPLACEMENTHASH);

			if (_metaDataTables.Contains(key))
			{
				// Replaces things like: %1 Name with the actual CNDESC name of the field
				int i = name.IndexOf("%");
				Hashtable cntable = (Hashtable)_metaDataTables[key];
				while (i != -1)
				{
					// Find the end of the this element, because it can't be a % or a space, $3 broulliac something
					int x = name.IndexOf(" ",i) != -1 ? name.IndexOf(" ",i) - i : name.Length - i;

					string temp = name.Substring(i, x);
					
					// Replace the element with the element out of cntable
					name = name.Replace(temp, (string)cntable[temp]);

					// Get the next occurance of a % (to insure we don't miss anything
					i = name.IndexOf("%");
				}
			}

			// The output is always lower case, with spaces and hyphens turned into underscores,
			// e.g. "Pay Rate-2" becomes "pay_rate_2".
			return name.Replace(" ", "_").Replace("-", "_").ToLower();
		}

		/// <summary>
		/// Helper command for converting ICR text equivalent type into a type value
		/// that ADO.NET can accept.  Tries to automatically convert the information
		/// as well if it can't do the conversion.
		/// </summary>
		/// <param name="type">ICR type eg. int</param>
		private static DbType ToDbType(string type)
		{
			// strip off the name space that we sometimes get.
			if( type.IndexOf("System.") == 0 )
				type = type.Substring("System.".Length, type.Length - "System.".Length);

			System.Type dbtype = typeof(System.Data.DbType);

			try
			{
				// ok since DbType does not have an enum for Char, we will have to hack
				// here to make this a datatype until we can correct this mapping.

				if (type.CompareTo("Char") == 0)
					type = "Byte";

				if (type.CompareTo("Byte[]") == 0)
					type = "Binary";
								
				// Appparently DbType1.Value is not actually null, though you can't figure out what its type is.
				DbType dbType = (DbType)dbtype.GetField(type).GetValue( dbtype );
				return dbType;
			}
			catch(Exception e)
			{
				throw new DataException(string.Format("Unsupported type: {0}.  Error: {1}", type.ToString(), e.Message));
			}
		}

		/// <summary>
		/// Get the appropriate system type from the fileid and type, I think this if very cool, because
		/// this allows use to totally rewrite how type overloading.
		/// </summary>
		/// <param name="row">an ICR metatable field definition row</param>
		private static System.Type GetDataType(DataRow row)
		{
			int fields		= (int)row["NUMERIC_DECIMAL_PLACES"];
			bool signed		= (bool)row["NUMERIC_SIGNED"];
			int bytes		= (int)row["BYTES"];
			System.Type  datatype	= typeof(int);

			

			// Field types not listed here keep the int default. A numeric field with decimal
			// places is always double, whatever its byte size.
			switch( (string)row["FIELD_TYPE"] )
			{
				case "X_ALPHA":
					// Intentional fallthrough
				case "X_PHONE":
					datatype = typeof(string);
					break;
				case "X_SOCSEC":
					datatype = typeof(uint);
					break;
				case "X_NUMERIC":
					if (fields > 0)
						datatype = typeof(double);
					else
					{
						switch (bytes)
						{
							case 1:
								datatype = signed ? typeof(sbyte) : typeof(byte);
								break;
							case 2:
								datatype = signed ? typeof(short) : typeof(ushort);
								break;
							// we will fall into the default case here.
							case 4:
							default:
								datatype = signed ? typeof(int) : typeof(uint);
								break;
						}
					}
					break;
				case "X_RADIO":
					// Intentional fallthrough
				case "X_LIST":
					// Intentional fallthrough
				case "X_COMBO":
					datatype = typeof(short);
					break;
				case "X_DATE":
					// Intentional fallthrough
				case "X_TIME":
					datatype = typeof(DateTime);
					break;
				case "X_BINARY":
					datatype = typeof(byte[]);
					break;
				case "X_CHECKBOX":
					datatype = typeof(bool);
					break;
			}

			return datatype;
		}

		/// <summary>
		/// Get the name row table for a file
		/// </summary>
		/// <param name="fileRow">the current row for the fileTable</param>
		/// <param name="types">our naming conventions table</param>
		static DataRow GetNameRow(DataRow fileRow, DataTable types)
		{
			DataRow nameRow		= null;
			// The lookup is case-sensitive and uses the lower-cased APP_ABBR followed by
			// FILE_TYPE, so entries in the types table must be stored in lower case.
			string filelocater	= string.Format("{0}{1}", fileRow["APP_ABBR"], fileRow["FILE_TYPE"]).ToLower();
			DataRow[] selectrows= types.Select(String.Format("FILE_TYPE='{0}'", filelocater));

			// Only one matching row with at least one name counts; duplicate rows are ignored
			// altogether.
			if (selectrows.Length == 1 && (int)selectrows[0]["NUM_NAMES"] > 0)
			{
				nameRow = selectrows[0];
			}
		
			return nameRow;
		}
		#endregion


		#region Helper functions
		/// <summary>
		/// Wrapper for other function, doesn't pass in a file id.
		/// </summary>
		/// <param name="dbConnection">an ICR connection</param>
		/// <param name="name">the name to save as in the cache</param>
		/// <param name="tableName">the name of the metatable</param>
		private static DataTable GetTable(IDataBridge dbConnection, string name, string tableName)
		{
			return GetTable(dbConnection, name, tableName, 0);
		}

		/// <summary>
		/// Routine to add a table to the list of tables that if they get changed force us to clear
		/// caches.
		/// </summary>
		/// <param name="tablename">name of the table to listen to</param>
		private static void AddToReloadTableList(string tablename)
		{
			// Simple check to avoid re-adding
			if (!_reloadTableList.Contains(tablename))
			{
				_reloadTableList.Add(tablename, tablename);
			}
		}

		/// <summary>
		/// Helper routine that supplies a dataset for a given metatable.  The file id is used to cut down on how many rows
		/// are selected from the table when the table is metadata for workarea.
		/// </summary>
		/// <param name="dbConnection">an ICR connection</param>
		/// <param name="name">the name to save as in the cache</param>
		/// <param name="tableName">the name of the metatable</param>
		/// <param name="fileId">the file id if any that is required</param>
		private static DataTable GetTable(IDataBridge dbConnection, string name, string tableName, int fileId)
		{
			// The key is folder, cache name and file id, so scans filtered on different file ids
			// are cached separately. A file id of 0 means the whole table.
			string key = string.Format("{0}_{1}_{2}", new object[] {dbConnection.DataFolder, name, fileId});

			// Remember this one because if it changes we need to clear our caches to be accurate.
			AddToReloadTableList(tableName);

			DataTable answer = (DataTable)_metaDataTables[key];
			// A table that does not exist on this connection gives null, and that null is not
			// cached, so the next call asks again.
			if (answer == null && dbConnection.ValidTableName(tableName))
			{
				string where = fileId != 0 ? string.Format("FILE_ID={0}", fileId) : ""; 
				// we have to manually cut out clutter entries.
				answer = dbConnection.ExecuteScan(tableName, where, null, null, null, null, LockAction.NOLock, "");

				_metaDataTables.Add(key, answer);
			}

			return answer;
		}

		/// <summary>
		/// This function will go through the table and checked the cached items to make sure that everything that could
		/// match the table that was refreshed gets cleared back out and gets rebuilt as metadata for next time.
		/// </summary>
		/// <param name="dbConnection">The connection that was refreshed by ADO.NET</param>
		private static void FlushCache(IDataBridge dbConnection)
		{
			// Because we can't remove from an enumerator, I made the list of removed items and then
			// Loop through it and remove it, this make a 5 second load a .3 second load on a large db.
			ArrayList removed = new ArrayList();

			// clear the table pointers because the table used is not writable.
			foreach (string key in _metaDataTables.Keys)
			{
				// One interesting thing is that we can't flush records 0, which is
				// DATA_TABLE_NAMES IDEA, pay for this memory usage once and be spared in the future
				if (key.StartsWith(dbConnection.DataFolder+"_"))
				{
					removed.Add(key);
				}
			}

			// get all those records removed
			foreach (string key in removed)
			{
				_metaDataTables.Remove(key);
			}
		}

		/// <summary>
		/// As part of the public overriding information, when the schema or data is rapped this function is called to
		/// process over ride each row.
		/// </summary>
		/// <param name="tableName">the virtual table name</param>
		/// <param name="rows">the field definition rows</param>
		private static void ProcessOverrides(string tableName, DataRow[] rows)
		{
			if (_fieldOverrides.HasOverrides(tableName))
			{
				foreach (DataRow row in rows)
				{
					_fieldOverrides.ProcessRow(tableName, row);
				}
			}
		}

		/// <summary>
		/// Get the file id from within the filedefs table.  At the same time, get the record of the table name for easier access later.
		/// </summary>
		/// <param name="dbConnection">an ICR connection</param>
		/// <param name="tablename">the file table name</param>
		/// <param name="type">the kind of metadata</param>
		/// <param name="recordName">the record or header name return</param>
		private static int GetFileId(IDataBridge dbConnection, string tablename, string type, ref string recordName)
		{
			string key			= string.Format("{0}_{1}_fileTable", dbConnection.DataFolder, type);
			DataTable fileTable	= (DataTable)_metaDataTables[key];
			if (fileTable == null)
			{
				string tableName	= String.Format("{0}_DCT_FILE_DEFS", type.ToUpper());
				fileTable			= dbConnection.ExecuteScan(tableName, "", null, null, null, null, LockAction.NOLock, "");
				ProcessFileTable(dbConnection, fileTable);

				_metaDataTables.Add(key, fileTable);

				AddToReloadTableList(tableName);
			}

			// The expected form is "abc_file_rest". The locater becomes "FILE.ABC", which is
			// matched against the last path segment of FILENAME.
			string filelocater	= tablename.Substring(0,3);

			// Format for file locaters are filename.???_name_record or header ex. helf.ssn_emp_record
			int underline = tablename.IndexOf("_");

			if (underline == -1)
				throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, ProviderResources.TableFormatIsInvalid, tablename));

			// If there is no second underscore, underline2 is -1 and Substring throws.
			int underline2	= tablename.IndexOf("_",	underline + 1);
			string filename	= tablename.Substring(underline + 1,	underline2 - (underline + 1));

			filelocater		= String.Format("{0}.{1}", filename, filelocater).ToUpper();

			// Search for the right file id, this table is never big, so a loop really doesn't hurt us much these
			// days.
			int fileId	= -1;

			foreach (DataRow row in fileTable.Rows)
			{
				string current = (string)row["FILENAME"];
				current = current.Substring(current.LastIndexOf(@"\") + 1);
				current = current.ToUpper();

				// we found a match!
				if (current == filelocater)
				{
					fileId		= (int)row[FILE_ID];
					// The record name is whatever comes after the file row's RootName prefix; this
					// assumes the table name begins with that root.
					recordName	= tablename.Substring(row[RootName].ToString().Length);

					break;
				}
			}
			
			// not found
			if (fileId == -1)
				throw new Exception("Unable to retrieve metadata from the database.");
			
			return fileId;
		}

		#endregion

		#region Event handling code

		/// <summary>
		/// A connection was refreshed and we need to remove this manually and clean up our hashes a little.
		/// </summary>
		/// <param name="sender">The connection that was refreshed by ADO.NET</param>
		/// <param name="e">Empty never gets used (.net standard)</param>
		private static void bridge_ConnectionRefreshed(object sender, EventArgs e)
		{
			// Remove from our cache list.
			_connectionCache.Remove(sender);

			FlushCache((IDataBridge)sender);
		}


		/// <summary>
		/// A connection notified us that a table was changed and they need to update it.
		/// </summary>
		/// <param name="sender">The connection whose table changed</param>
		/// <param name="tableName">the name of the changed table</param>
		private static void bridge_TableChanged(object sender, string tableName)  
		{
			// if one of the tables we cared about changed, then reset the cache of this DataSchemaBuilder.  This means that the 
			// personal datatables may have changed or the metadata may have been renamed.
			if (_reloadTableList.Contains(tableName.ToUpper()))
			{
				// Remove from our cache list.
				_connectionCache.Remove(sender);

				// Remove all the cache lies!
				FlushCache((IDataBridge)sender);
			}
		}

		#endregion
	}
}
