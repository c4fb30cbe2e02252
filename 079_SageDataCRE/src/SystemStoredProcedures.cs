/*
 * Serves a set of built-in stored procedures. Each is a public static method that takes its
 * arguments, then an IDataBridge connection and an out recordsAffected count, and returns a
 * DataSet built from scans, schema lookups or formatting calls on that connection. A procedure
 * spec is a ';'-separated string. GetInstance turns it into an object to reflect over: it loads a
 * class from an assembly, compiles query text from an embedded resource through xSQLController, or
 * falls back to this class, while GetProcedureName picks the method name out of the same string.
 * Loaded and compiled instances are cached in two static hashtables for the life of the process.
 * The text-formatting procedures first read the field's schema row through sp_getFieldSchemaData,
 * then pass its correspondence code and section number to the connection's IDataBridgeFormatting
 * methods.
 */
using System;
using System.Data ;
using System.IO ;
using System.Text.RegularExpressions;
using System.Collections;
using System.Reflection;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Sage.Data.CRE
{
	/// <summary>
	/// Holds no instance state; GetInstance and the metadata procedures create an instance only so
	/// its static methods can be found by reflection.
	/// </summary>
	internal sealed class SystemStoredProcedures {

		/// <summary>
		/// Maps "resolvedAssemblyPath;className" to the instance created from that assembly; access
		/// is guarded by locking the table itself, so concurrent first loads of one key create a
		/// single instance.
		/// </summary>
		static private Hashtable _assemblyHash = new Hashtable();
		/// <summary>
		/// Maps "resolvedAssemblyPath;className;resourceName" to the instance of a class compiled
		/// from an embedded query resource, so each resource is parsed and compiled once per
		/// process.
		/// </summary>
		static private Hashtable _spHash = new Hashtable();
		/// <summary>
		/// These values equal the number of ';'-separated parts in a spec that GetInstance and
		/// GetProcedureName branch on: four parts name an embedded resource, three a class in an
		/// assembly, and two or one resolve to this class.
		/// </summary>
		public const int SP_SPEC_EMBEDDED_RESOURCE =  4;
		public const int SP_SPEC_CLASS_IN_DLL = 3;
		public const int SP_SPEC_CLASS_IN_THIS_DLL_WITH_NAMESPACE = 2;
		public const int SP_SPEC_CLASS_IN_THIS_DLL_SANS_NAMESPACE = 1;



		/// <summary>
		/// Starts or stops cursor caching on the connection and echoes the flag back as one row
		/// holding "True" or "False"; the connection must implement IDataBridgeCacheManagement or
		/// the cast throws InvalidCastException.
		/// </summary>
		public static DataSet sp_CursorCaching(bool __paramOn, IDataBridge dbConnection, out int recordsAffected) {

			DataSet outDataSet = new DataSet();
			outDataSet.Tables.Add(new DataTable());
			outDataSet.Tables[0].Columns.Add("cursorCaching");
			// Stays 0 even though one row is returned, since no records are read.
			recordsAffected = 0;

			if (dbConnection == null) {
				throw new ArgumentException("Bad Connection", "dbConnection");
			}

			if (__paramOn) {
				((IDataBridgeCacheManagement) dbConnection).StartCursorCaching();
			} else {
				((IDataBridgeCacheManagement) dbConnection).StopCursorCaching();
			}

			outDataSet.Tables[0].Rows.Add(new Object[] {__paramOn.ToString()});

			return outDataSet;

		}

		/// <summary>
		/// Sets the keep-data-files-open option on the connection's transactional object and echoes
		/// the flag in one row, with the same result shape as sp_CursorCaching; the connection must
		/// implement ITransactional.
		/// </summary>
		public static DataSet sp_DataFileCaching(bool __paramOn, IDataBridge dbConnection, out int recordsAffected) {

			DataSet outDataSet = new DataSet();
			outDataSet.Tables.Add(new DataTable());
			outDataSet.Tables[0].Columns.Add("cursorCaching");
			recordsAffected = 0;


			if (dbConnection == null) {
				throw new ArgumentException("Bad Connection", "dbConnection");
			}

			// Since "KeepDataFilesOpen" is something that is ingrained in us that we cannot
			// change, I have renamed the option "DataFileCaching".  You shouldn't use
			// this, but if you do, we still need to support it.
			((ITransactional) dbConnection).Transactional.SetKeepDataFilesOpen(__paramOn);

			outDataSet.Tables[0].Rows.Add(new Object[] {__paramOn.ToString()});

			return outDataSet;

		}

		public static DataSet sp_getTableNames(
			IDataBridge dbConnection,
			out int recordsAffected){

			DataSet       outDataSet = new DataSet();
			recordsAffected = 0;

			if (dbConnection == null) {
				throw new ArgumentException("Bad Connection", "dbConnection");
			}

			// An empty filter with null sort, range and field arguments scans the whole schema
			// table without changing locks.
			DataTable tables  = dbConnection.ExecuteScan("ZZ_SCHEMA_TABLES",
				"", null, null, null, null, LockAction.Unchanged, "");
			tables.TableName = "TableNames";
			// A DataTable can belong to only one DataSet, so a copy is added rather than the
			// scan's own table.
			outDataSet.Tables.Add(tables.Copy());
			recordsAffected = tables.Rows.Count;

			return outDataSet;
		}

		/// <summary>
		/// Reads the alias and table-name attributes off the method that a full spec names and
		/// turns them into a table of alias-to-column mappings; a call string with fewer than two
		/// ';' characters yields an empty DataSet with no tables and recordsAffected 0.
		/// </summary>
		public static DataSet sp_getColumnAliasMappings(
			string __paramStoredProcedureCall,
			IDataBridge dbConnection,
			out int recordsAffected){

			DataSet outDataSet = new DataSet();
			recordsAffected = 0;

			if (dbConnection == null) {
				throw new ArgumentException("Bad Connection", "dbConnection");
			}

			// Note: as of 5.5.1 is necessary to alter xSQLController parsing so I can get the regex to properly pick up delimited ';' characters.
			Regex getProcName = new Regex(@"(?'fullyqualifiedname'.*;.*;.*)");

			// The pattern needs at least two ';' on one line because '.' does not cross line
			// breaks; for a single-line call string the capture is the whole string.
			Match m = getProcName.Match(__paramStoredProcedureCall);
			if (m.Success) {

				object spClassInstance = GetInstance(m.Groups["fullyqualifiedname"].Value, dbConnection);

				StoredProcedureTableNameAttribute tableNameAttribute = null;
				StoredProcedureAliasInformationAttribute aliasInformationattribute = null;

				// GetMethod looks up by name alone, so the procedure must not be overloaded; if
				// several attributes of one kind are present the last one seen wins, and both
				// kinds must be present because GetColumnAliasMappings dereferences them.
				object[] attributes = spClassInstance.GetType().GetMethod(GetProcedureName(__paramStoredProcedureCall)).GetCustomAttributes(false);
				foreach(object o in attributes){
					if(o is StoredProcedureAliasInformationAttribute){
						aliasInformationattribute = o as StoredProcedureAliasInformationAttribute;
					}
					if(o is StoredProcedureTableNameAttribute){
						tableNameAttribute = o as StoredProcedureTableNameAttribute;
					}
				}

				outDataSet = GetColumnAliasMappings(aliasInformationattribute, tableNameAttribute);
				// Counts mapping rows, one per alias.
				recordsAffected = outDataSet.Tables[0].Rows.Count;

			}

			return outDataSet;
		}

		/// <summary>
		/// Activates or deactivates a key on a data file and returns one bool row with the key's
		/// state; a connection without IDataBridgeKeys gets an empty result table and no action.
		/// </summary>
		public static DataSet sp_ActivateKey(string __paramFileName, int __paramKeyNumber, bool __paramActivate, IDataBridge dbConnection, out int recordsAffected) {
			recordsAffected = 0;
			DataSet outDataSet = new DataSet();
			DataTable dt = outDataSet.Tables.Add();
			dt.Columns.Add("Results", typeof(bool));

			if(dbConnection is IDataBridgeKeys){
				string fileType = "";
				try{
					// The file type is the text after the last '.', so "ORDERS.DAT" gives "DAT"; a
					// null name lands in the catch.
					fileType = __paramFileName.Substring(__paramFileName.LastIndexOf(".") + 1);
				}catch(Exception){
					throw new DataException("File name does not include extension.  Unable to derive file type from the file name.");
				}
				if(__paramActivate){
					((IDataBridgeKeys) dbConnection).ActivateKey(fileType, __paramFileName, __paramKeyNumber);
				}
				else{
					((IDataBridgeKeys) dbConnection).DeactivateKey(fileType, __paramFileName, __paramKeyNumber);
				}

				// Reading IsKeyActive after the change reports the key's actual state rather than
				// echoing the request.
				dt.Rows.Add(((IDataBridgeKeys) dbConnection).IsKeyActive(fileType, __paramFileName, __paramKeyNumber));
			}

			return outDataSet;

		}

		/// <summary>
		/// Returns one row holding the OriginalQuery text of every
		/// StoredProcedureOriginalQueryAttribute on the named method, joined with no separator; a
		/// method without such attributes gives one empty-string row, and a spec that resolves to
		/// no instance gives no row.
		/// </summary>
		public static DataSet sp_getOriginalQuery(
			string __paramStoredProcedure,
			IDataBridge dbConnection,
			out int recordsAffected) {

			DataSet outDataSet = new DataSet();
			DataTable results = outDataSet.Tables.Add();
			results.Columns.Add("Results");
			recordsAffected = 0;

			object spClassInstance = GetInstance(__paramStoredProcedure, dbConnection);
			if(spClassInstance != null){

				string methodName = GetProcedureName(__paramStoredProcedure);

				MethodInfo method = spClassInstance.GetType().GetMethod(methodName);
				// Inherited attributes are not searched here (false), unlike
				// sp_getStoredProcedureMetaInfo, which includes them.
				object[] attributes = method.GetCustomAttributes(typeof(StoredProcedureOriginalQueryAttribute), false);
				string query = "";
				foreach(StoredProcedureOriginalQueryAttribute att in attributes){
					query += att.OriginalQuery;
				}
				results.Rows.Add(query);
			}
			return outDataSet;
		}


		/// <summary>
		/// Finds records whose string field starts with a partially entered unformatted value: the
		/// value is padded to the field's full length and formatted, and the formatted text is cut
		/// back to cover only what was entered before it is used as a LIKE prefix.
		/// </summary>
		public static DataSet sp_getRecordsLikeSectioned(
			string __paramTableName,
			string __paramFieldName,
			string __paramSelectFieldsCommaDelimited,
			string __paramUnformattedFieldValue,
			IDataBridge dbConnection,
			out int recordsAffected) {

			// Reads the field's schema row from the data side; its DataType and CorrespondenceCode
			// drive everything below, so the field must exist.
			DataSet dsFieldInfo = sp_getFieldSchemaData(__paramTableName, "DATA", __paramFieldName, dbConnection, out recordsAffected);

			DataTable dtFieldInfo = dsFieldInfo.Tables[0];
			DataTable sectionsTable = DataSchemaBuilder.GetSectionsTable(dbConnection);

			// The padding and prefix logic below work on characters, so only string fields are
			// accepted.
			if((Type) dtFieldInfo.Rows[0]["DataType"] != typeof(string)){
				throw new Exception("Works only with string types");
			}


			// Picks the field's section rows by field code, skipping rows whose CSLEN or SECTION
			// is zero; the sum of their lengths is the unformatted field length, e.g. sections of
			// 3, 2 and 4 give 9.
			DataRow[] sectionDRs = sectionsTable.Select(string.Format("{0}={1} and {2}<>0 and {3}<>0", "FLDCODE", dtFieldInfo.Rows[0]["CorrespondenceCode"], "CSLEN", "SECTION"));
			int fieldLength = 0;
			foreach(DataRow dr in sectionDRs){
				// CSLEN is stored as ushort, and unboxing needs that exact type.
				fieldLength += (ushort) dr["CSLEN"];
			}

			int remainingLength = fieldLength - __paramUnformattedFieldValue.Length;
			int enteredLength = __paramUnformattedFieldValue.Length;

			// Padding with '0' gives the formatter a full-length value; with length 9, an entered
			// "1234" becomes "123400000".
			while(__paramUnformattedFieldValue.Length < fieldLength){ // pad with zeroes
				__paramUnformattedFieldValue += "0";
			}

			DataSet dsFormattedField = sp_getFormattedText(__paramTableName, __paramFieldName, __paramUnformattedFieldValue, dbConnection, out recordsAffected);
			string formattedField = (string) dsFormattedField.Tables[0].Rows[0][0];

			// Starts at the entered length and, in the loop below, grows by one for each section
			// boundary it passes, so that inserted separators are counted.
			int finalBreakingPoint = enteredLength;

			// account for -'s in the formatting
			int totalSum = 0;
			// Trace for sections 3, 2, 4 and entered length 4: at sum 3, 4>3 so it becomes 5; at
			// sum 5, 5>5 fails; at sum 9 it fails. The break point is 5, so a formatted
			// "123-40-0000" is cut to "123-4"; each check compares against the already-increased
			// value.
			foreach(DataRow dr in sectionDRs){
				totalSum += (ushort) dr["CSLEN"];
				if(finalBreakingPoint > totalSum){
					finalBreakingPoint++;
				}
			}

			// Drops the padded tail so only the entered characters and their separators remain as
			// the prefix.
			formattedField = formattedField.Remove(finalBreakingPoint, formattedField.Length - finalBreakingPoint);

			// The select list is split on ',' and each name is trimmed, so "A, B" gives "A" and
			// "B".
			string[] fields = __paramSelectFieldsCommaDelimited.Split(',');
			StringCollection fieldList = new StringCollection();
			foreach(string s in fields){
				fieldList.Add(s.Trim());
			}

			DataSet dsRecordsLike = new DataSet();
			// Single quotes in the prefix are doubled so the value stays one literal in the LIKE
			// filter, and the trailing '%' matches anything after the prefix.
			dsRecordsLike.Tables.Add(
				dbConnection.ExecuteScan(
				__paramTableName,
				string.Format("{0} like '{1}%'", __paramFieldName, formattedField.Replace("'", "''")),
				null,
				null,
				fieldList,
				null,
				LockAction.Unchanged,
				"")
				);

			return dsRecordsLike;
		}

		/// <summary>
		/// Returns one row of default values for a table. For a valid table it reads the provider's
		/// default-values row and replaces each formatted alpha-choice field with its list default;
		/// otherwise it builds the row from the extension's schema on the system connection.
		/// </summary>
		public static DataSet sp_getDefaultValues(
			string __paramTableName,
			IDataBridge dbConnection,
			out int recordsAffected){

			DataSet outDataSet = null;


			if (dbConnection.ValidTableName(__paramTableName)) {

				// This will be for tables and files

				// Build a select fields...
				StringCollection fields = new StringCollection();
				// Selecting only DataProviderConstants.DEFAULT_VALUES makes the scan return the
				// defaults row; row 0 of it is edited below, so the scan must return at least one
				// row.
				fields.Add(DataProviderConstants.DEFAULT_VALUES);
				DataTable table  = dbConnection.ExecuteScan(__paramTableName,
					"", null, null, fields, null, LockAction.Unchanged, "");
				recordsAffected = table.Rows.Count;

                DataSet schemaInfo = sp_getSchemaData(__paramTableName, "DATA", dbConnection, out recordsAffected);  // DATA gets everything...
                DataTable schemaTable = schemaInfo.Tables[0];
				// Now check for any fields that are alpha-choice and populate them with the default value from the list.
				DataTable tsCustomLists = null;
				// Both custom-list tables start null and are passed by ref to
				// GetDefaultValueFromList, which fills each on first need so later fields reuse
				// them instead of scanning again.
				DataTable fs_customLists = null;



				foreach(DataRow row in schemaTable.Rows){

					bool formatted = (bool) row["Formatted"];
					bool alphaChoice = (bool) row["AlphaChoice"];
					int correspondenceCode = (int) row["CorrespondenceCode"];

					// Only fields that are formatted, alpha-choice and have a nonzero
					// correspondence code take a list default; all others keep the value from the
					// scan.
					if(formatted &
						alphaChoice &
						correspondenceCode != 0){

						// The schema's ColumnName names the column in the scanned defaults row.
						table.Rows[0][row["ColumnName"].ToString()] = GetDefaultValueFromList(dbConnection, ref tsCustomLists, ref fs_customLists, correspondenceCode);

					}

				}

				outDataSet = new DataSet();
				outDataSet.Tables.Add(table.Copy());

			}
			else { // This will be for extensions

                // Extension tables are described by their SYSTEM schema rows; the schema table is
                // table 0, and the defaults table is added after it.
                outDataSet = sp_getSchemaData(__paramTableName, "SYSTEM", dbConnection.GetSystemConnection(), out recordsAffected);

				DataTable table = outDataSet.Tables.Add();
				// Holds one value per schema row, in the same order as the columns created below.
				object[] row = new object[outDataSet.Tables[0].Rows.Count];
				int i = 0;
				foreach(DataRow r in outDataSet.Tables[0].Rows){
                    // Each schema row becomes a column named by FieldName, typed by DataType and
                    // captioned by FieldDescription.
                    DataColumn col = table.Columns.Add(r["FieldName"].ToString(), (Type)r["DataType"]);
                    col.Caption = r["FieldDescription"].ToString();
					if(col.DataType == typeof(System.DateTime)){
						// Dates default to DateTime(1,1,1) and strings to the empty string. Other
						// types take InitialValue converted to the column type, so an InitialValue
						// of "0" for an Int32 column gives 0, and a value that cannot convert
						// throws.
						col.DefaultValue = new DateTime(1, 1, 1); // db default date
						row[i] = new DateTime(1, 1, 1);
					}
					else if(col.DataType == typeof(System.String)){

						col.DefaultValue = "";
						row[i] = "";
					}
					else {
						col.DefaultValue = Convert.ChangeType(r["InitialValue"], col.DataType);
						row[i] = Convert.ChangeType(r["InitialValue"], col.DataType);
					}
					i++;
				}
				DataRow dr = table.Rows.Add(row);
				// Removing the schema table leaves the defaults table as table 0 of the result;
				// recordsAffected keeps the schema row count.
				outDataSet.Tables.RemoveAt(0);
			}

			return outDataSet;

		}



		public static DataSet sp_getDataTableNames(
			IDataBridge dbConnection,
			out int recordsAffected){

			DataSet       outDataSet = new DataSet();
			recordsAffected = 0;

			if (dbConnection == null) {
				throw new ArgumentException("Bad Connection", "dbConnection");
			}

			// Data table names come from the system connection, not the connection passed in.
			DataTable fileNames = DataSchemaBuilder.GetDataTables(dbConnection.GetSystemConnection());
			outDataSet.Tables.Add(fileNames.Copy());
			recordsAffected = fileNames.Rows.Count;

			return outDataSet;
		}

		/// <summary>
		/// Lists procedure names. For the class a spec resolves to, it takes the public static
		/// methods whose names start with "sp"; unless that class is this one, every public static
		/// method of this class is appended without that filter.
		/// </summary>
		public static DataSet sp_getStoredProcedureNames(
			string __paramStoredProcedureName,
			IDataBridge dbConnection,
			out int recordsAffected){

			recordsAffected = 0;
			if (dbConnection == null) {
				throw new ArgumentException("Bad Connection", "dbConnection");
			}

			DataSet outDataSet			= new DataSet();
			DataTable sprocNames		= new DataTable("StoredProcedureNames");
			outDataSet.Tables.Add(sprocNames);
			sprocNames.Columns.Add("Names", typeof(string));

			// A spec of one or two parts resolves to this class, so only the filtered loop runs
			// for it; a spec that yields null skips straight to this class's list.
			object classInstance		= GetInstance(__paramStoredProcedureName, dbConnection);

			if (classInstance != null) {
				MethodInfo[] miList = classInstance.GetType().GetMethods();

				foreach(MethodInfo m in miList) {
					// IsStatic and IsPublic are tested first, so Substring only sees names of
					// public static methods, which must be at least two characters long.
					if (m.IsStatic && m.IsPublic && m.Name.Substring(0, 2) == "sp") {
						sprocNames.Rows.Add(new Object[] {m.Name});
						recordsAffected ++;
					}
				}
			}

			if(!(classInstance is SystemStoredProcedures)){
				SystemStoredProcedures classBase = new SystemStoredProcedures();
				MethodInfo[] miList = classBase.GetType().GetMethods();
				foreach(MethodInfo m in miList) {
					if (m.IsStatic && m.IsPublic) {
						sprocNames.Rows.Add(new Object[] {m.Name});
						recordsAffected ++;
					}
				}
			}
			return outDataSet;
		}



		/// <summary>
		/// Lists the named procedure's parameters in declaration order, with display names from
		/// StoredProcedure.TranslateParamsForDisplay, in a table named after the procedure.
		/// </summary>
		public static DataSet sp_getStoredProcedureParameters(
			string __paramStoredProcedureName,
			IDataBridge dbConnection,
			out int recordsAffected) {

			recordsAffected = 0;
			if (dbConnection == null) {
				throw new ArgumentException("Bad Connection", "dbConnection");
			}

			DataSet		result	= new DataSet();
			DataTable paramTable	= new DataTable(GetProcedureName(__paramStoredProcedureName) + "_Parameters");
			result.Tables.Add(paramTable);

			paramTable.Columns.Add("ParameterName",	typeof(string));
			paramTable.Columns.Add("DataType",		typeof(string));

			object spInstance = GetInstance(__paramStoredProcedureName, dbConnection);
			MethodInfo mi = null;
			if(spInstance != null){
				mi = spInstance.GetType().GetMethod(GetProcedureName(__paramStoredProcedureName));
			}

			// When the spec resolves to nothing or the class lacks the method, the same name is
			// looked up on this class, so system procedures are found even under another class's
			// spec.
			if(mi == null){
				// then it is a specially defined spec passed by a sproc
				SystemStoredProcedures classBase = new SystemStoredProcedures();
				mi = classBase.GetType().GetMethod(GetProcedureName(__paramStoredProcedureName));
			}

			if (mi != null) {
				ParameterInfo[] parameters = mi.GetParameters();

				foreach(ParameterInfo pi in parameters) 
				{
					// The connection and the out count follow the caller's arguments, so break
					// ends the list there instead of skipping one parameter.
					if (pi.ParameterType == typeof(IDataBridge)) 
						break;

					string translatedParamName = StoredProcedure.TranslateParamsForDisplay(pi.Name);
					paramTable.Rows.Add(new Object[] { translatedParamName, pi.ParameterType });
					recordsAffected ++;
				}
			}
			return result;
		}


		/// <summary>
		///  offers a list of fields associated with a data table. Note that the system stored procedure is used
		///  so that there is a link between the client and the server installs. Using the SystemConnection rather than
		///  the DataConnection could result in different fields being offered, so there needs to be a consistency in
		///  which database system things come from. Right now, I recommend using the system database for all procedures.
		/// </summary>
		/// <param name="__paramTableName"></param>
		/// <param name="dbConnection"></param>
		/// <param name="recordsAffected"></param>
		public static DataSet sp_getFieldDefinitions(
			string __paramTableName,
			IDataBridge dbConnection,
			out int recordsAffected){

			// GetFields returns an ArrayList whose items are cast to ITSFieldInfo; every result
			// column is an untyped string column, so DataType holds the type's full name and
			// FieldNumber its text.
			if (dbConnection == null) {
				throw new ArgumentException("Bad Connection", "dbConnection");
			}

			// getting the raw field information
			ArrayList fields = dbConnection.GetFields(__paramTableName);

			// reformatting it to be consistent with the rest of the data types returned
			// through a client stored procedure
			DataTable fieldsTable = new DataTable();
			fieldsTable.Columns.Add("Name");
			fieldsTable.Columns.Add("Description");
			fieldsTable.Columns.Add("DataType");
			fieldsTable.Columns.Add("FieldNumber");

			foreach(ITSFieldInfo fieldInfo in fields){
				fieldsTable.Rows.Add(new Object[]{fieldInfo.Name,
												 fieldInfo.Description,
												 fieldInfo.DataType.FullName,
												 fieldInfo.FieldNumber.ToString()
												 });
			}

			DataSet fieldsDS = new DataSet();
			fieldsDS.Tables.Add(fieldsTable);
			recordsAffected = fieldsTable.Rows.Count;

			return fieldsDS;
		}



		/// <summary>
		/// Returns one row with the field's section count, 0 when the field's SYSTEM schema row is
		/// not formatted; the connection must implement IDataBridgeFormatting.
		/// </summary>
		public static DataSet sp_getSectionCount(
			string __paramTableName,
			string __paramFieldName,
			IDataBridge dbConnection,
			out int recordsAffected){

			if (dbConnection == null) {
				throw new ArgumentException("Bad Connection", "dbConnection");
			}

			if(!(dbConnection is IDataBridgeFormatting)){

				throw new ArgumentException("Bad Connection", "dbConnection");
			}


			DataSet dsSchemaInfo = sp_getFieldSchemaData(__paramTableName, "SYSTEM", __paramFieldName, dbConnection, out recordsAffected);

			int __sectionCount = 0;
			if((bool) dsSchemaInfo.Tables[0].Rows[0]["Formatted"]){
				__sectionCount = ((IDataBridgeFormatting)dbConnection).GetSectionCount((int) dsSchemaInfo.Tables[0].Rows[0]["CorrespondenceCode"]);
			}


			DataSet outDataSet = new DataSet();
			outDataSet.Tables.Add().Columns.Add("Result");
			outDataSet.Tables[0].Rows.Add(new Object[] {__sectionCount});
			recordsAffected = 1;


			return outDataSet;
		}


		/// <summary>
		/// Gives the same single-row result as sp_getSection, but takes the field code and section
		/// number directly and skips the schema lookup.
		/// </summary>
		public static DataSet sp_getSectionByFieldCodeAndSectionNumber(
			int __paramFieldCode,
			int __paramSectionNumber,
			int __paramSection,
			string __paramText,
			IDataBridge dbConnection,
			out int recordsAffected){

			if (dbConnection == null) {
				throw new ArgumentException("Bad Connection", "dbConnection");
			}

			if(!(dbConnection is IDataBridgeFormatting)){

				throw new ArgumentException("Bad Connection", "dbConnection");
			}
			string __retVal = __paramText;

			__retVal = ((IDataBridgeFormatting)dbConnection).GetSection(__paramFieldCode, __paramSectionNumber, __paramSection, __paramText);

			DataSet outDataSet = new DataSet();
			outDataSet.Tables.Add().Columns.Add("Result");
			outDataSet.Tables[0].Rows.Add(new Object[] {__retVal});
			recordsAffected = 1;

			return outDataSet;
		}


		/// <summary>
		/// Extracts one section of a formatted field's text using the field's code and section
		/// number from its SYSTEM schema row; an unformatted field returns the text unchanged.
		/// </summary>
		public static DataSet sp_getSection(
			string __paramTableName,
			string __paramFieldName,
			int __paramSection,
			string __paramText,
			IDataBridge dbConnection,
			out int recordsAffected){

			if (dbConnection == null) {
				throw new ArgumentException("Bad Connection", "dbConnection");
			}

			if(!(dbConnection is IDataBridgeFormatting)){

				throw new ArgumentException("Bad Connection", "dbConnection");
			}

			DataSet dsSchemaInfo = sp_getFieldSchemaData(__paramTableName, "SYSTEM", __paramFieldName, dbConnection, out recordsAffected);

			string __retVal = __paramText;
			if((bool) dsSchemaInfo.Tables[0].Rows[0]["Formatted"]){
				__retVal = ((IDataBridgeFormatting)dbConnection).GetSection((int)dsSchemaInfo.Tables[0].Rows[0]["CorrespondenceCode"], (int)dsSchemaInfo.Tables[0].Rows[0]["SectionNumber"], __paramSection, __paramText);
			}

			DataSet outDataSet = new DataSet();
			outDataSet.Tables.Add().Columns.Add("Result");
			outDataSet.Tables[0].Rows.Add(new Object[] {__retVal});
			recordsAffected = 1;

			return outDataSet;
		}


		/// <summary>
		/// Formats text by field code with no schema lookup; see FormatText.
		/// </summary>
		public static DataSet sp_getFormattedTextByFieldCode(
			int __paramFieldCode,
			int __paramSection,
			string __paramText,
			IDataBridge dbConnection,
			out int recordsAffected){

			return FormatText(__paramFieldCode, __paramSection, __paramText, dbConnection, true, out recordsAffected);
		}


		/// <summary>
		/// Unformats text by field code with no schema lookup; the mirror of
		/// sp_getFormattedTextByFieldCode.
		/// </summary>
		public static DataSet sp_getUnformattedTextByFieldCode(
			int __paramFieldCode,
			int __paramSection,
			string __paramText,
			IDataBridge dbConnection,
			out int recordsAffected){

			return FormatText(__paramFieldCode, __paramSection, __paramText, dbConnection, false, out recordsAffected);
		}

		/// <summary>
		/// Formats text for a named field with the schema's section number and format=true,
		/// returning the text unchanged for an unformatted field; sp_getRecordsLikeSectioned reads
		/// its single result cell.
		/// </summary>
		public static DataSet sp_getFormattedText(
			string __paramTableName,
			string __paramFieldName,
			string __paramText,
			IDataBridge dbConnection,
			out int recordsAffected){
			if (dbConnection == null) {
				throw new ArgumentException("Bad Connection", "dbConnection");
			}

			if(!(dbConnection is IDataBridgeFormatting)){

				throw new ArgumentException("Bad Connection", "dbConnection");
			}



			DataSet dsSchemaInfo = sp_getFieldSchemaData(__paramTableName, "SYSTEM", __paramFieldName, dbConnection, out recordsAffected);

			string __retVal = __paramText;
			if((bool) dsSchemaInfo.Tables[0].Rows[0]["Formatted"]){

				__retVal = ((IDataBridgeFormatting)dbConnection).FormatField((int)dsSchemaInfo.Tables[0].Rows[0]["CorrespondenceCode"], (int)dsSchemaInfo.Tables[0].Rows[0]["SectionNumber"], __paramText, true);
			}

			DataSet outDataSet = new DataSet();
			outDataSet.Tables.Add().Columns.Add("Result");
			outDataSet.Tables[0].Rows.Add(new Object[] {__retVal});
			recordsAffected = 1;


			return outDataSet;
		}

		/// <summary>
		/// Works like sp_getFormattedText, but the caller's section replaces the schema's
		/// SectionNumber.
		/// </summary>
		public static DataSet sp_getFormattedTextBySection(
			string __paramTableName,
			string __paramFieldName,
			string __paramText,
			int __paramSection,
			IDataBridge dbConnection,
			out int recordsAffected){
			if (dbConnection == null) {
				throw new ArgumentException("Bad Connection", "dbConnection");
			}

			if(!(dbConnection is IDataBridgeFormatting)){

				throw new ArgumentException("Bad Connection", "dbConnection");
			}

			DataSet dsSchemaInfo = sp_getFieldSchemaData(__paramTableName, "SYSTEM", __paramFieldName, dbConnection, out recordsAffected);

			string __retVal = __paramText;
			if((bool) dsSchemaInfo.Tables[0].Rows[0]["Formatted"]){

				__retVal = ((IDataBridgeFormatting)dbConnection).FormatField((int)dsSchemaInfo.Tables[0].Rows[0]["CorrespondenceCode"], __paramSection, __paramText, true);
			}

			DataSet outDataSet = new DataSet();
			outDataSet.Tables.Add().Columns.Add("Result");
			outDataSet.Tables[0].Rows.Add(new Object[] {__retVal});
			recordsAffected = 1;


			return outDataSet;
		}

		/// <summary>
		/// Reverses formatting for a named field (format=false); sp_getRecordsLike uses its result
		/// as the LIKE prefix.
		/// </summary>
		public static DataSet sp_getUnformattedText(
			string __paramTableName,
			string __paramFieldName,
			string __paramText,
			IDataBridge dbConnection,
			out int recordsAffected){
			if (dbConnection == null) {
				throw new ArgumentException("Bad Connection", "dbConnection");
			}

			if(!(dbConnection is IDataBridgeFormatting)){

				throw new ArgumentException("Bad Connection", "dbConnection");
			}

			DataSet dsSchemaInfo = sp_getFieldSchemaData(__paramTableName, "SYSTEM", __paramFieldName, dbConnection, out recordsAffected);

			string __retVal = __paramText;
			if((bool) dsSchemaInfo.Tables[0].Rows[0]["Formatted"]){

				__retVal = ((IDataBridgeFormatting)dbConnection).FormatField((int)dsSchemaInfo.Tables[0].Rows[0]["CorrespondenceCode"], (int)dsSchemaInfo.Tables[0].Rows[0]["SectionNumber"], __paramText, false);
			}

			DataSet outDataSet = new DataSet();
			outDataSet.Tables.Add().Columns.Add("Result");
			outDataSet.Tables[0].Rows.Add(new Object[] {__retVal});
			recordsAffected = 1;


			return outDataSet;
		}


		/// <summary>
		/// Shared by the two ByFieldCode procedures: the format flag picks formatting (true) or
		/// unformatting (false), and the result is one row in a "Result" column with
		/// recordsAffected 1.
		/// </summary>
		private static DataSet FormatText(int __paramFieldCode, int __paramSection, string __paramText, IDataBridge dbConnection, bool format, out int recordsAffected){
			if (dbConnection == null) {
				throw new ArgumentException("Bad Connection", "dbConnection");
			}

			if(!(dbConnection is IDataBridgeFormatting)){

				throw new ArgumentException("Bad Connection", "dbConnection");
			}

			string __retVal = __paramText;

			__retVal = ((IDataBridgeFormatting)dbConnection).FormatField(__paramFieldCode, __paramSection, __paramText, format);


			DataSet outDataSet = new DataSet();
			outDataSet.Tables.Add().Columns.Add("Result");
			outDataSet.Tables[0].Rows.Add(new Object[] {__retVal});
			recordsAffected = 1;


			return outDataSet;

		}

		/// <summary>
		/// Passes the delay flag to a connection that implements IDataBridgeCacheManagement and
		/// does nothing otherwise; it returns null rather than a DataSet, so callers must check for
		/// null.
		/// </summary>
		public static DataSet sp_DelayCacheFlush(bool __paramDelay, IDataBridge connection, out int recordsAffected) {
			recordsAffected = 0;
			if(connection is IDataBridgeCacheManagement){
				((IDataBridgeCacheManagement) connection).DelayCacheFlush(__paramDelay);
			}
			return null;
		}

		/// <summary>
		/// Flushes the cache when the connection supports it and, like sp_DelayCacheFlush, returns
		/// null.
		/// </summary>
		public static DataSet sp_FlushCache(IDataBridge connection, out int recordsAffected) {
			recordsAffected = 0;
			if(connection is IDataBridgeCacheManagement){
				((IDataBridgeCacheManagement) connection).FlushCache();
			}
			return null;
		}

		/// <summary>
		/// Builds the schema table for one field: SetupTable creates the columns and
		/// GetSchemaDetails fills the rows for the table, schema type and field. Callers read
		/// Rows[0], so they rely on the field being found.
		/// </summary>
		public static DataSet sp_getFieldSchemaData(
			string __paramTableName,
			string __paramType,
			string __paramFieldName,
			IDataBridge dbConnection,
			out int recordsAffected){

			if (dbConnection == null) {
				throw new ArgumentException("Bad Connection", "dbConnection");
			}

			DataTable dt = DataSchemaBuilder.SetupTable(dbConnection, __paramTableName);
			DataSchemaBuilder.GetSchemaDetails(dt, __paramTableName, __paramType, __paramFieldName, dbConnection);

			DataSet dsResult = new DataSet();
			// The copy keeps the result independent of the table SetupTable returned.
			dsResult.Tables.Add(dt.Copy());

			recordsAffected = dt.Rows.Count;

			return dsResult;

		}

		/// <summary>
		/// Works like sp_getFieldSchemaData but passes an empty field name; callers such as
		/// sp_getPrimaryKeys and sp_getDefaultValues walk every returned row.
		/// </summary>
		public static DataSet sp_getSchemaData(
			string __paramTableName,
			string __paramType,
			IDataBridge dbConnection,
			out int recordsAffected){

			if (dbConnection == null) {
				throw new ArgumentException("Bad Connection", "dbConnection");
			}


            DataTable dt = DataSchemaBuilder.SetupTable(dbConnection, __paramTableName);
			DataSchemaBuilder.GetSchemaDetails(dt, __paramTableName, __paramType, "", dbConnection);

            DataSet dsResult = new DataSet();
			dsResult.Tables.Add(dt.Copy());

			recordsAffected = dt.Rows.Count;

            return dsResult;

		}

        // I'm not happy that this exists as a stored procedure. I didn't think I would have to provide a method for .NET CE projects
        // to get a list of primary keys, but I have to.  Because of this, I'll offer it for 3.6 XPro as well. Talk to me if you have
        // questions as to why I would like to see this not be a stored procedure.
        public static DataSet sp_getPrimaryKeys(string __paramTableName, string __paramType, IDataBridge dataBridge, out int recordsAffected)
        {
            

            // Keeps only schema rows whose PrimaryKeyField is true and returns their FieldName
            // values in one column; recordsAffected becomes the key count, replacing the schema
            // row count.
            DataSet schemaInfo = sp_getSchemaData(__paramTableName, __paramType, dataBridge, out recordsAffected);

            DataSet primaryKeys = new DataSet();
            DataTable retTable = primaryKeys.Tables.Add();
            retTable.Columns.Add("FieldName");
            foreach (DataRow row in schemaInfo.Tables[0].Rows)
            {
                if ((bool)row["PrimaryKeyField"])
                {
                    retTable.Rows.Add(new object[] { row["FieldName"] });
                }

            }

            recordsAffected = retTable.Rows.Count;

            return primaryKeys;

        }

        /// <summary>
        /// Returns one row of table name and column list only when the named method carries exactly
        /// one StoredProcedureTableNameAttribute and exactly one StoredProcedureColumnsAttribute,
        /// inherited ones included; there is no fallback to this class.
        /// </summary>
        public static DataSet sp_getStoredProcedureMetaInfo(
            string __paramStoredProcedureName,
            IDataBridge dbConnection,
            out int recordsAffected)
        {

            recordsAffected = 0;
            if (dbConnection == null)
            {
                throw new ArgumentException("Bad Connection", "dbConnection");
            }

            DataSet result = new DataSet();
            DataTable metaInfoTable = new DataTable(GetProcedureName(__paramStoredProcedureName) + "_MetaInfo");
            result.Tables.Add(metaInfoTable);

            metaInfoTable.Columns.Add("TableName", typeof(string));
            metaInfoTable.Columns.Add("ColumnNames", typeof(string));

            object spInstance = GetInstance(__paramStoredProcedureName, dbConnection);
            MethodInfo mi = null;
            if (spInstance != null)
            {
                mi = spInstance.GetType().GetMethod(GetProcedureName(__paramStoredProcedureName));
            }

            if (mi != null)
            {
                // Any exception while reading the attributes is swallowed and leaves the table
                // empty.
                try
                {
                    object[] tableNameAttribute = mi.GetCustomAttributes(typeof(StoredProcedureTableNameAttribute), true);
                    object[] columnsAttribute = mi.GetCustomAttributes(typeof(StoredProcedureColumnsAttribute), true);

                    if (tableNameAttribute.Length == 1 && columnsAttribute.Length == 1)
                    {
                        metaInfoTable.Rows.Add(new object[] { ((StoredProcedureTableNameAttribute)tableNameAttribute[0]).StoredProcedureTableName, ((StoredProcedureColumnsAttribute)columnsAttribute[0]).Columns.ToString()});
                    }
                }
                catch { }
            }


            return result;
        }


		// how does this differ from sp_getSchemaData? this is used for exactly one thing
		// basessaver. basesaver needs table meta info to function.  Otherwise, this will
		// return the schema data information.
		public static DataSet sp_getTableMetaData(string __paramTableName, IDataBridge dbConnection,
			out int recordsAffected){

			// Scans the table with a fixed filter string and returns the result named after the
			// table.
			recordsAffected = 0;
			if (dbConnection == null) {
				throw new ArgumentException("Bad Connection", "dbConnection");
			}

			DataSet result = new DataSet();

			DataTable table = dbConnection.ExecuteScan(__paramTableName,
				"_RNF_=0,0", null, null, null, null, LockAction.Unchanged, "");
			table.TableName = __paramTableName;

			result.Tables.Add(table.Copy());
			recordsAffected = table.Rows.Count;


			return result;
		}

		/// <summary>
		/// Builds one row per alias key with the alias, its actual column and its actual table;
		/// PrimaryKeyTable holds the attribute's actual name for the procedure's table.
		/// </summary>
		private static DataSet GetColumnAliasMappings(StoredProcedureAliasInformationAttribute aliasInformationAttribute, StoredProcedureTableNameAttribute tableNameAttribute){
			DataTable result = new DataTable();
			DataSet dsResult = new DataSet();
			result.Columns.Add("AliasColumn");
			result.Columns.Add("OriginalColumn");
			result.Columns.Add("OriginalTable");

			bool singleTable = false;


			string filename = aliasInformationAttribute.GetActualTableName(tableNameAttribute.StoredProcedureTableName);
			result.ExtendedProperties.Add("PrimaryKeyTable", filename);
			Dictionary<string, string> columns = aliasInformationAttribute.AliasToActualColumnNames;

            foreach (string column in columns.Keys)
            {
                string tableName = aliasInformationAttribute.GetTrueActualTableName(column);
                // An empty table name from GetTrueActualTableName means the mapping is attributed
                // to the procedure's main table.
                if (tableName.Length == 0)
                {

                    tableName = filename;
                    singleTable = true;
                }

				result.Rows.Add(new object[] {column,
												aliasInformationAttribute.GetOnlyActualColumnName(column),
												tableName});
			}

			// this was determined.  not in the selection statement, this must be the table that
			// is being used...
			if(singleTable){
				// Set once after the loop, so it appears whenever at least one alias fell back to
				// the main table.
				result.ExtendedProperties.Add("SingleTableName", filename);
			}
			dsResult.Tables.Add(result);
			return dsResult;
		}




		/// <summary>
		/// Unformats the entered value for the named field and scans for records whose field starts
		/// with it, returning only the comma-separated select fields, trimmed.
		/// </summary>
		public static DataSet sp_getRecordsLike(string __paramTableName, string __paramFieldName, string __paramSelectFieldsCommaDelimited, string __paramUnformattedFieldValue, IDataBridge dbConnection, out int recordsAffected){

			DataSet dfresult = SystemStoredProcedures.sp_getUnformattedText(__paramTableName, __paramFieldName, __paramUnformattedFieldValue, dbConnection, out recordsAffected);

			string[] fields = __paramSelectFieldsCommaDelimited.Split(',');
			StringCollection fieldList = new StringCollection();
			foreach(string s in fields){
				fieldList.Add(s.Trim());
			}

			DataSet dsResult = new DataSet();
			// Quotes in the prefix are doubled, so O'Brien becomes O''Brien inside the quoted
			// literal.
			dsResult.Tables.Add(dbConnection.ExecuteScan(__paramTableName, string.Format("{0} like '{1}%'", __paramFieldName, dfresult.Tables[0].Rows[0][0].ToString().Replace("'", "''")), null, null, fieldList, null, LockAction.Unchanged, ""));
			// This call should apply nicely whether the database is a table-dirven one (e.g. SQL) or not (e.g. Text)

			return dsResult;

		}

		/// <summary>
		/// Turns a spec into an object to reflect over, by part count. Three parts load the class
		/// named by the second part from the assembly at the first part and cache it; one or two
		/// parts give a new instance of this class; four or more compile the embedded resource
		/// named by the third part and cache the generated instance.
		/// </summary>
		public static object GetInstance(string storedProcedureName, IDataBridge connection){
			object retVal = null;
			string[] parts = storedProcedureName.Split(';');
			if(parts.Length == 3){
				// The first part is resolved through ResolveUrl before loading, and the resolved
				// path goes into the cache key so the key matches the file actually loaded.
				string assemblyLocation = Sage.Configuration.PathRegistrar.ResolveUrl(parts[0]);
				string cacheKey = string.Format("{0};{1}", assemblyLocation, parts[1]);
				lock (_assemblyHash)
				{
					if (!_assemblyHash.Contains(cacheKey))
					{
						Assembly a = Assembly.LoadFrom(assemblyLocation);
						// Assembly.CreateInstance returns null when the type is not found.
						retVal = a.CreateInstance(parts[1]);
                        _assemblyHash.Add(cacheKey, retVal);
					}
					else
					{
						retVal = _assemblyHash[cacheKey];
					}
				}
			}
			else if(parts.Length == 2 || parts.Length == 1){
				// An empty or unqualified name splits into one part and lands here.
				retVal = new SystemStoredProcedures();
			}else if(parts.Length >= 4){
				string assemblyLocation = Sage.Configuration.PathRegistrar.ResolveUrl(parts[0]);
				string hashKey = string.Format("{0};{1};{2}", assemblyLocation, parts[1], parts[2]);

				if(_spHash.Contains(hashKey)){
					retVal = _spHash[hashKey];					
				}
				else{
					Assembly a = Assembly.LoadFrom(assemblyLocation);
					// The third part must be the exact manifest resource name;
					// GetManifestResourceStream returns null otherwise, and the StreamReader
					// constructor throws on null.
					StreamReader sr = new StreamReader(a.GetManifestResourceStream(parts[2]));
					string xSQLCode = sr.ReadToEnd();

					StoredProcedure activeStoredProcedure = new StoredProcedure();
					// The resource text is parsed and compiled, and the instance of the generated
					// class is what gets cached, so later calls return that same object.
					GenerateStoredProcedure(xSQLCode, connection, ref activeStoredProcedure);
					retVal = activeStoredProcedure.spClass;
					_spHash.Add(hashKey, retVal);
				}
			}

			return retVal;
		}

		/// <summary>
		/// Picks the method name from a spec: the last part for two to four parts, the whole string
		/// for one, and an empty string for five or more, trimmed; e.g. "lib.dll;Ns.Cls;spFoo "
		/// gives "spFoo".
		/// </summary>
		public static string GetProcedureName(string storedProcedureName){
			string procedureName = "";
			string[] parts = storedProcedureName.Split(';');
			if(parts.Length == 4){
				procedureName = parts[3];
			}
			else if(parts.Length == 3){
				procedureName = parts[2];
			}
			else if(parts.Length == 2){
				procedureName = parts[1];
			}
			else if(parts.Length == 1){
				procedureName = storedProcedureName;
			}

			return procedureName.Trim();
		}

		/// <summary>
		/// Parses the query text, checks every parsed procedure, generates code and checks again,
		/// then compiles into class "tmp.sp&lt;number&gt;". The ref argument is replaced by the
		/// first parsed procedure, with the assembly and an instance of the class attached.
		/// </summary>
		public static void GenerateStoredProcedure(string query, IDataBridge connection, ref StoredProcedure storedProcedure){
			xSQLController ctrl = new xSQLController();
			ctrl.Initialize(connection);

			ArrayList spList = ctrl.Parse(query);

			foreach (StoredProcedure spTemp in spList)
			{
				if (!spTemp.Valid)
				{
					// The first invalid procedure stops the whole build with its errors.
					throw new xSQLParserException(spTemp.Errors);
				}
			}

			// Seeded from the current millisecond; the class name is "sp" followed by a number
			// below 100000000.
			Random rndClassCode = new Random(DateTime.Now.Millisecond);

			ctrl.GenerateCode(spList);
			foreach (StoredProcedure spTemp in spList)
			{
				if (!spTemp.Valid)
				{
					throw new xSQLParserException(spTemp.Errors);
				}
			}

			String tmpClassName = "sp" + rndClassCode.Next(100000000);
			Assembly myAssembly = ctrl.Compile(spList, "tmp", tmpClassName, "", "", "");

			// The object the caller passed in is discarded and only the first procedure in the
			// list is returned, so the query must parse to at least one.
			storedProcedure = (StoredProcedure)spList[0];
			storedProcedure.spAssembly = myAssembly;
			storedProcedure.spClass = myAssembly.CreateInstance("tmp." + tmpClassName);
		}



		/// <summary>
		/// Finds an alpha-choice list's default item. It first checks CTL_TS_CUSTOM_LISTS on the
		/// given connection, where exactly one row with FLDCOD equal to the code and LSTDEF true
		/// gives LSTITEM. Otherwise it checks FLD_TS_CUSTOM_LISTS on the system connection using
		/// FIELD_CODE, LIST_DEFAULT and LIST_ITEM, and no single match gives an empty string.
		/// </summary>
		static private string GetDefaultValueFromList(IDataBridge dbConnection, ref DataTable customLists, ref DataTable fieldsTable, int code){
            string defaultValue = "";
			// Each list table is scanned only while its ref argument is null, so a caller that
			// keeps the references scans each table once across many fields.
			if(customLists == null){
				customLists = dbConnection.ExecuteScan("CTL_TS_CUSTOM_LISTS", "", null, null, null, null, LockAction.Unchanged, "");
			}
			if(customLists != null){
				DataRow[] tsRows = customLists.Select(string.Format("FLDCOD={0} and LSTDEF=true", code));
				if(tsRows.Length != 1){
					if(fieldsTable == null){
						fieldsTable = dbConnection.GetSystemConnection().ExecuteScan("FLD_TS_CUSTOM_LISTS", "", null, null, null, null, LockAction.Unchanged, "");

					}

					// If the system table is null, tsRows keeps the first lookup's count, which is
					// not 1, so the empty default is returned.
					if(fieldsTable != null){
						tsRows = fieldsTable.Select(string.Format("FIELD_CODE={0} and LIST_DEFAULT=true", code));
					}
					if(tsRows.Length == 1){
                        defaultValue = tsRows[0]["LIST_ITEM"].ToString();
					}

				}
				else{
					defaultValue = tsRows[0]["LSTITEM"].ToString();
				}
			}

			return defaultValue;
		}


	}
}
