namespace Sage.Data.CRE.Transactional
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.IO;

	///<summary>
	/// TableFileScanCursorFactory Class
	///</summary>
	internal class TableFileScanCursorFactory : ICursorFactory
	{
		private IDataConnection _con;
		private Hashtable _scanners;
		/// <summary>
		/// Cached scanners are keyed case-sensitively, while _scanners is case-insensitive. Names
		/// that differ only in case therefore build separate scanners.
		/// </summary>
		private Dictionary<string, FileScanner> _cachedFileScanners = new Dictionary<string, FileScanner>();

		private const string TableType = "TABLE_FILE_SCANNER";

		/// <summary>
		/// Initializes a new instance of the <see cref="TableFileScanCursorFactory"/> class.
		/// </summary>
		/// <param name="con">The connection.</param>
		public TableFileScanCursorFactory(IDataConnection con)
		{
			_con = con;
			_scanners = new Hashtable(CaseInsensitiveHashCodeProvider.Default, CaseInsensitiveComparer.Default);
		} // TableFileScanCursorFactory

		/// <summary>
		/// Add
		/// </summary>
		/// <param name="tableName">table Name</param>
		/// <param name="fileScanTableName">file Scan Table Name</param>
		/// <param name="dataFiles">dataFiles</param>
		public void Add(string tableName, string fileScanTableName, bool dataFiles)
		{
			Add(tableName, fileScanTableName, dataFiles, false);
		} // Add

		/// <summary>
		/// Add
		/// 
		/// similar to the other add function, except it takes into account what XIO dictionary file manager is to be used
		/// </summary>
		/// <param name="tableName">table Name</param>
		/// <param name="fileScanTableName">file Scan Table Name</param>
		/// <param name="dataFiles">dataFiles</param>
		/// <param name="useXioDict">use XIO Dictionary</param>
		public void Add(string tableName, string fileScanTableName, bool dataFiles, bool useXioDict)
		{
			// remap the table names
			_scanners.Add(tableName, new Object[] { fileScanTableName, dataFiles, useXioDict, false });
		} // Add

		/// <summary>
		/// AddCached
		/// </summary>
		/// <param name="tableName">table Name</param>
		/// <param name="fileScanTableName">file Scan Table Name</param>
		/// <param name="dataFiles">data Files</param>
		public void AddCached(string tableName, string fileScanTableName, bool dataFiles)
		{
			AddCached(tableName, fileScanTableName, dataFiles, false);
		} // AddCached

		/// <summary>
		/// AddCached
		/// 
		/// similar to the other AddCached function, execpt this takes into account what XIO dictionary file get used
		/// </summary>
		/// <param name="tableName">table Name</param>
		/// <param name="fileScanTableName">file Scan Table Name</param>
		/// <param name="dataFiles">dataFiles</param>
		/// <param name="useXioDict">use XIO dict</param>
		public void AddCached(string tableName, string fileScanTableName, bool dataFiles, bool useXioDict)
		{
			_scanners.Add(tableName, new Object[] { fileScanTableName, dataFiles, useXioDict, true });
		}

		/// <summary>
		/// AddDataFileSpecs
		/// 
		/// This function will add the HEAD and RECORD data file specs to a passed in FileScanner object
		/// </summary>
		/// <param name="scanner">scanner</param>
		/// <param name="buffer">buffer</param>
		private void AddDataFileSpecs(FileScanner scanner, IDataRecordBuffer buffer)
		{
			// figure out the basics of the dictionary entry
			string filename = (string)buffer["FILENAME"];
			string extension = (string)buffer["EXTENSION"];
			string directory = (string)buffer["DIRECTORY"];
			object[] tag = (object[])buffer["TAG"];
			bool usesExt = (bool)tag[1];
			// The FILE_ID tags every matched head and record file, so the file can be joined back
			// to its dictionary entry.
			object[] extraData = { buffer["FILE_ID"] };

			// build the file system portion of the spec
			string specfolder = string.Format("{0}_{1}", filename, extension);
			string specpath = Path.Combine(Path.Combine(directory, "PVData"), specfolder);

			// find the head file based on whether or not extensions are used
			string headTypes = string.Format("{0}_H???.MKD", (usesExt ? extension : filename));
			scanner.AddSpecification(specpath, headTypes, extraData);

			// find the record file based on whether or not extensions are used
			string recTypes = string.Format("{0}_R???.MKD", (usesExt ? extension : filename));
			scanner.AddSpecification(specpath, recTypes, extraData);

		} // AddDataFileSpecs

		/// <summary>
		/// AddDictFileSpecs
		/// 
		/// This function will add the dictionary file specs to a passed in FileScanner object
		/// </summary>
		/// <param name="scanner">scanner</param>
		/// <param name="buffer">buffer</param>
		/// <param name="useXioDict">use XIO Dictionary</param>
		private void AddDictFileSpecs(FileScanner scanner, IDataRecordBuffer buffer, bool useXioDict)
		{
			// figure out the basics of the dictionary entry
			string filename = (string)buffer["FILENAME"];
			string extension = (string)buffer["EXTENSION"];
			string directory = (string)buffer["DIRECTORY"];
			object[] tag = (object[])buffer["TAG"];
			bool usesExt = (bool)tag[1];
			Type dctIOType = useXioDict ? typeof(XioDictionaryFile) : typeof(TsioDictionaryFile);
			// Extra data is {I/O type, extension flag false, FILE_ID}. The constructor reads the
			// FILE_ID as index 2.
			object[] extraData = { dctIOType, false, buffer["FILE_ID"] };

			// build the file system portion of the dict file spec
			string specfolder = string.Format("{0}_{1}", filename, extension);
			string specpath = Path.Combine(Path.Combine(directory, "PVData"), specfolder);

			// find the dictionary file based on whether or not extensions are used
			string dictTypes = string.Format("{0}.DCT", (usesExt ? extension : filename));
			scanner.AddSpecification(specpath, dictTypes, extraData);

		} // AddDictFileSpecs

		#region ICursorFactory Members

		///<summary>
		/// GetTables
		///</summary>
		///<returns>TableSchemaInfo[]</returns>
		public TableSchemaInfo[] GetTables()
		{
			TableSchemaInfo[] schema = new TableSchemaInfo[_scanners.Count];
			int i = 0;
			foreach (string key in _scanners.Keys)
			{
				// TableSchemaInfo is assigned by element, which suggests it is a struct; the array
				// is exactly as long as the number of registered names.
				schema[i].TableName = key;
				schema[i].TableType = TableFileScanCursorFactory.TableType;
				i++;
			}
			return schema;
		} // GetTables

		///<summary>
		/// CursorFactory
		///</summary>
		///<param name="tableName">table Name</param>
		/// <param name="tableType">table Type</param>
		///<param name="mode">cursor Mode</param>
		/// <param name="open_incompatible">open Incompatible</param>
		///<returns>IDataCursor</returns>
		public IDataCursor CursorFactory(
			string tableName,
			string tableType,
			CursorMode mode,
			bool open_incompatible)
		{
			if (tableType != TableType)
			{
				return null;
			}

			Object[] args = (Object[])_scanners[tableName];
			if (args == null)
			{
				return null;
			}

			string fileScanTableName = (string)args[0];
			bool dataFiles = (bool)args[1];
			bool useXioDict = (bool)args[2];
			bool cached = (bool)args[3];

			// if we're cached and we've already got this configured
			// filescanner
			if (cached && _cachedFileScanners.ContainsKey(tableName))
			{
				return new FileScanCursor(_con, _cachedFileScanners[tableName]);
			}

			// otherwise we should get the requested table and build our
			// file spec from it.
			IDataCursor cursor = _con.CreateCursor(fileScanTableName, mode, open_incompatible);
			try
			{
				IDataRecordBuffer buffer = cursor.RecordBuffer;

				// build up the file scan spec
				FileScanner scanner = new FileScanner(cached);

				// if we're caching the filescanner, we're keeping our hashes and we
				// should store it away
				if (cached)
				{
					// The scanner is cached before it is filled. If the fill throws, a partly
					// filled scanner stays cached.
					_cachedFileScanners.Add(tableName, scanner);
				}

				bool found = cursor.FetchFirst();
				while (found)
				{
					if (dataFiles)
					{
						AddDataFileSpecs(scanner, buffer);
					}
					else
					{
						AddDictFileSpecs(scanner, buffer, useXioDict);
					} // else... dictionary files
					found = cursor.FetchNext();
				}
				return new FileScanCursor(_con, scanner);
			}
			finally
			{
				cursor.Close();
			}

		} // CursorFactory

		///<summary>
		/// Close
		///</summary>
		public void Close()
		{
			// The factory cannot be used after Close.
			_con = null;
			_scanners = null;
		} // Close

		#endregion ICursorFactory Members
	}
}
