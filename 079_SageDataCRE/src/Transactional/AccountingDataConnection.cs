using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using Sage.Configuration;

namespace Sage.Data.CRE.Transactional
{
	/// <summary>
	/// AccountingDataConnection provides an IDataConnection to the Accounting Database.
	/// </summary>
	internal class AccountingDataConnection :
        IDataConnection,
        System.IDisposable,
        IKeyActivation,
        ICacheCoherencyControl,
        IControlFileManagement
	{
        #region Private member attributes
        ConnectState     _state;       // Connection state
		bool             _reset;       // Connection has been refreshed...
        bool             _resetting;   // Resetting connection now
        bool             _resetCacheOverride;
		bool             _upgradeControlFile;
		string           _dbq;         // Database qualifier (if any)
		NameMode         _naming;      // Naming conventions in use
		string           _uid;         // User ID (if any)
		string           _pwd;         // Password (if any)
		TransactionGroup _tg;          // My Transaction Group
		DataFolder       _df;          // Path to database
		DatabaseManager  _db;          // Table and cursor manager
		IDataTransaction _txn;         // Current transaction object
		CorruptDataFilesTable _corruptFiles;    // Information on corrupt data files
        CacheCoherencyManagementUpdater _cacheWatchListManager = null;
        bool _ccmEnabled = true;
        List<CacheCoherencyManager> _cacheCoherencyManagers = new List<CacheCoherencyManager>();
        StringCollection _watchList = new StringCollection();
		#endregion

        #region Define table names; suffixes and prefixes
		// Prefix for internal system tables
		const string InternalPrefix = "ZZ";

		// Suffix for database files corresponding to PVX dictionaries
		const string Data_DataTypeSuffix = "DATA";

		// Suffix for internal database files
		const string InternalData_DataTypeSuffix = "ZZ_DATA";

		// The full read FIlE_SCAN cursor (normal operational cursor)
		const string TableName_FileScan_Data     = "ZZ_FILE_SCAN_DATA";

		// The corrupt file read FIlE_SCAN cursor.
		const string TableName_FileScan_CorruptData = "ZZ_FILE_SCAN_CORRUPT_DATA";

		// The internal TABLE_SCAN cursor
		const string TableName_TableFileScan_Data = "ZZ_TABLE_FILE_SCAN_DATA";
		
		// The internal DCT API cursor
		const string TableName_DictFileScan_Data = "ZZ_DICT_FILE_SCAN_DATA";

		// The internal XDT API cursor
		const string TableName_X_DictFileScan_Data = "ZZ_X_DICT_FILE_SCAN_DATA";

		// Control files map. CTL_TS_FILE_LOCATIONS
		const string ControlPrefix = "ZZ_CTL_XCF_";
		const string TableName_Control_FileLocations = ControlPrefix + "FILE_LOCATIONS";

		#endregion

		#region Constructors
		/// <summary>
		/// Construct a new unopened accounting data connection.
		/// </summary>
		public AccountingDataConnection()
		{
			// Properties such as the qualifier can be set only while the state is Unopened.
			_state        = ConnectState.Unopened;               // Unopened
			_dbq          = string.Empty;               // No database qualifier
			_naming       = NameMode.SimultaneousAccess;// Simultaneous access mode
			_uid          = string.Empty;               // No user id
			_pwd          = string.Empty;               // No password
            _upgradeControlFile = true;
			_txn          = new EmptyTransaction( this );// Empty transaction
			_corruptFiles = new CorruptDataFilesTable( TableName_FileScan_CorruptData );
		}
		#endregion

		#region OpenConnection helpers
        /// <summary>
        /// Perform remaining open operations that are repeated during a connection refresh.
        /// </summary>
        private void OpenInitialization()
        {
            //Created Explicitly to allow the spawned FileScanner instances to use the actual scanner cache.
            FileScanner.UseScannerCache();

            // The scanner cache lives only for the length of one initialization and is cleared
            // even if a step throws.
            try
            {
                // Order matters: the control-file table must exist before InitFileScanFactory
                // opens a cursor on it, and the file-scan cursor must be registered before the
                // factories that depend on it.
                InitTables();
                InitFileScanFactory();
                InitTableFileScanFactory();
                InitDctCursorFactory(); 
                InitIOCursorFactory();
                InitCorruptDataFilesTable();
            }
            finally
            {
                FileScanner.ClearScannerCache();
            }
        }

		/// <summary>
		/// Initialize database tables needed for this connection
		/// </summary>
		private void InitTables()
		{
			_db.AddTable(_df.Files( TableName_Control_FileLocations ));
		}

		/// <summary>
		/// Initialize the FileScanCursorFactory
		/// </summary>
		private void InitFileScanFactory()
		{
			FileScanCursorFactory fsf = new FileScanCursorFactory(this);
            const bool readOnly = true;

            FileScanner control_scanner = new FileScanner(readOnly);

            // A separate System connection supplies the list of file types; it is closed in the
            // finally block.
            IDataConnection cn1 = new SystemConnection();
            cn1.Open();

            string db_path = PathRegistrar.ResolveUrl(_dbq);
            object[] file_headers = new object[] { typeof(XioDataFile), true };

            //
            // Scan for and create a scan specification for the control file
            //
            DataFileFilter filter = new DataFileFilter(db_path);
            filter.ExcludedFound = new DataFileFilter.ExcludedFileFoundHandler(this.CorruptFileFound);
            control_scanner.Filter = filter;
            // The control file is always scanned at the database root, apart from the per-type
            // folders below.
            control_scanner.AddSpecification(db_path, "TS.CTL", file_headers);	// "file_locations"

            IDataCursor ctl_file_types_cursor = null;
            IDataCursor x_cursor = null;

            try
            {
                //
                // Add a scan_specification for all extension types in x_file_type[]
                //
                ctl_file_types_cursor = cn1.CreateCursor("NAM_TS_FILE_TYPES");

                int num_ext = ctl_file_types_cursor.RecordBuffer.FieldSchema.GetFieldNum("FILE_TYPE");
                int num_nd = ctl_file_types_cursor.RecordBuffer.FieldSchema.GetFieldNum("NO_DICTIONARY");

                x_cursor = CreateCursor(TableName_Control_FileLocations);
                int num_fa = x_cursor.RecordBuffer.FieldSchema.GetFieldNum("FILE_ABBR");
                int num_path = x_cursor.RecordBuffer.FieldSchema.GetFieldNum("DATA_PATH");

                bool found = ctl_file_types_cursor.FetchFirst();
                while (found)
                {
                    // File types flagged as having no dictionary get no scan specification.
                    if (ctl_file_types_cursor.RecordBuffer.GetBoolean(num_nd) == false)
                    {
                        string spec_ext = ctl_file_types_cursor.RecordBuffer.GetString(num_ext);
                        string spec_name = string.Format("*.{0}", spec_ext);

                        x_cursor.RecordBuffer.PutString(num_fa, spec_ext);
                        bool found2 = x_cursor.FetchEQ();
                        // Uses the database root unless the file-locations table has a non-empty
                        // path for this type.
                        string spec_path = db_path;

                        if (found2)
                        {
                            string temp_path = x_cursor.RecordBuffer.GetString(num_path);
                            if (temp_path != string.Empty)
                            {
                                spec_path = temp_path;
                            }
                        }

                        control_scanner.AddSpecification(spec_path, spec_name, file_headers);
                        // The same folder and pattern are recorded for the corrupt-file scan, so
                        // both scans cover the same files.
                        this._corruptFiles.AddFolderSpec(spec_path, spec_name);
                    }

                    found = ctl_file_types_cursor.FetchNext();
                }
            }
            finally
            {
                // If cursor creation threw, these are still null and are skipped.
                if (ctl_file_types_cursor != null)
                {
                    ctl_file_types_cursor.Close();
                }
                if (x_cursor != null)
                {
                    x_cursor.Close();
                }
                cn1.Close();
            }

            //
            // Assign the scanner to the cursor factory.
            //
            fsf.Add(TableName_FileScan_Data, control_scanner);

            // Finally add the factory itself
            _db.AddFactory(fsf);

            return;
		}

        /// <summary>
        /// Initialize the TableFileScanCursorFactory
        /// </summary>
        private void InitTableFileScanFactory()
        {
            // Create the factory
            TableFileScanCursorFactory cf = new TableFileScanCursorFactory(this);

            // create the available cursors
            // TABLE_SCAN cursor
            cf.Add(TableName_TableFileScan_Data, TableName_FileScan_Data, true);

            // DCT cursor
            cf.AddCached(TableName_DictFileScan_Data, TableName_FileScan_Data, false);

            // XDT cursor
            cf.AddCached(TableName_X_DictFileScan_Data, TableName_FileScan_Data, false, true);

            // Finally add the factory itself
            _db.AddFactory(cf);

            return;
        }

		/// <summary>
		/// Initialize the DictionaryCursorFactory
		/// </summary>
		private void InitDctCursorFactory()
		{
			// create the factory
			DictionaryCursorFactory cf = new DictionaryCursorFactory(this, _df);
			
			// add the DataTypeSuffix
			cf.Add(Data_DataTypeSuffix, TableName_FileScan_Data, typeof(DictionaryFileManager));

			// add the InternalDataTypeSuffix
			cf.Add(InternalData_DataTypeSuffix, TableName_DictFileScan_Data, typeof(DictionaryFileManager));

			// add the X_DictionaryCursor
			cf.Add("ZZ_DATA_X", TableName_X_DictFileScan_Data, typeof(DictionaryFileManager));

			// Finally add the factory itself
			_db.AddFactory(cf);

			return;
		}

		/// <summary>
		/// Initialize the IOCursorFactory
		/// </summary>
		private void InitIOCursorFactory()
		{
			// create the factory
			IOCursorFactory cf = new IOCursorFactory(this, _df);

			// add the I/O Cursor bindings
			cf.Add(Data_DataTypeSuffix);

			// Finally add the factory itself
			_db.AddFactory(cf);

			return;
		}

		/// <summary>
		/// Handle one corrupt file found
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="status"></param>
		private void CorruptFileFound(string fileName, CorruptionStatus status)
		{
			_corruptFiles.AddRow(fileName, status);
		}


		/// <summary>
		///  Scan for corrupt files and initialize the table that holds them.
		/// </summary>
		private void InitCorruptDataFilesTable()
		{
			// Scanning runs after every factory is built, so files flagged by the filter's
			// callback during the scans are already recorded.
			_corruptFiles.ScanForCorruptFiles();
			_db.AddTable(_corruptFiles.Table);
		}
        #endregion

        #region IDataConnection implementation Property section
		public event ConnectionRefreshedEventHandler ConnectionRefreshed;

		public string DatabaseQualifier
		{
			get
			{
				return _dbq;
			}

			set
			{
				Validations.ClosedConnectState(_state);
				_dbq = value;
			}
		}

		public NameMode NamingMode
		{
			get
			{
				return _naming;
			}

			set
			{
				Validations.ClosedConnectState(_state);
				_naming = value;
			}
		}

		public string UserID
		{
			get
			{
				return _uid;
			}

			set
			{
				Validations.ClosedConnectState(_state);
				_uid = value;
			}
		}

		public string Password
		{
			get
			{
				return _pwd;
			}

			set
			{
				Validations.ClosedConnectState(_state);
				_pwd = value;
			}
		}

		public ConnectState State
		{
			get
			{
				return _state;
			}
		}
        
		public bool UpgradeControlFile
		{
            get { return _upgradeControlFile; }
            set { _upgradeControlFile = value; }
		}

		public IDataSchema Schema
		{
			// DatabaseManager objects are live objects implementing the
			// IDataSchema interface, providing up-to-date information 
			// regarding the current state of the database.
			get
			{
				Validations.OpenConnectState(_state);
				return _db;
			}
		}

		public int TransactionGroup
		{
			get
			{
				Validations.OpenConnectState(_state);
				return _tg.Number;
			}
		}

		public IDataTransaction CurrentTransaction
		{
			get
			{
				Validations.OpenConnectState(_state);
				return _txn;
			}
		}

        public bool IsKeyActive(string abbr, string filename, int keyNumber)
        {
            return _df.IsKeyActive(abbr, filename, keyNumber);
        }

        public void ActivateKey(string abbr, string filename, int keyNumber, bool activate)
        {
            _df.ActivateKey(abbr, filename, keyNumber, activate);
        }
		#endregion

        #region IDataConnection Implementation Methods

        public void TestConnection()
        {
            string dbq = PathRegistrar.ResolveUrl(_dbq);
            DataFolder df = new DataFolder(dbq, CursorMode.ReadOnly, _uid, _pwd, _upgradeControlFile);
            df.Close();
        }

        public void Open()
        {
            // Opening is allowed only from a closed state; a second Open throws.
            Validations.ClosedConnectState(_state);
            bool Failed = true;

            try
            {
                // The state is set first because OpenInitialization creates cursors, which require
                // an open state.
                _state = ConnectState.OpenedSimultaneousAccess;

                string dbq = PathRegistrar.ResolveUrl(_dbq);
                _df = new DataFolder(dbq, CursorMode.ReadOnly, _uid, _pwd, _upgradeControlFile);
                _tg = new TransactionGroup();
                _db = new DatabaseManager("Accounting Data", this);
                // Replaced on each open because Close sets it to null.
                _corruptFiles = new CorruptDataFilesTable(TableName_FileScan_CorruptData );

                OpenInitialization();
                this.ResetCacheCoherencyManagers();

				// Add the connection to the refresh list
				ConnectionManager.AddConnection( this );

                Failed = false;
            }
            finally
            {
                // Any failure undoes the partial open through Close, which works only because the
                // state was already set to open.
                if (Failed)
                {
                    Close();
                }
            }
        }

        public void Close()
        {

			// Close on an unopened connection does nothing, so repeat calls are harmless.
			if (_state == ConnectState.OpenedSimultaneousAccess)
			{
				if (_df != null)
				{
					_df.Close();
				}

				if (_tg != null)
				{
					_tg.Close();
				}

				if (_db != null)
				{
					_db.Close();
				}

                _corruptFiles = null;

				_state = ConnectState.Unopened;
                this.ClearCacheManagementSystem();

				// Remove the connection from the refresh list
                ConnectionManager.RemoveConnection( this );
			}
        }

        public void Dispose()
        {
            Close();
        }

        public void CreateFile(
            string filename,
            string dictionaryname,
            int fileCode)
        {
            try
            {
                //When creating the file from here the cache cache shouldn't get reset by
                //  the internal create file process.  This means that the calling program
                //  is stuck invoking the rest of the create file process.
                this._resetCacheOverride = true;

                Validations.OpenConnectState(_state);

                string path = GetFilePath(filename, dictionaryname);

                FileCreationServices.CreateFile(filename, dictionaryname, fileCode, this.TransactionGroup, _df, path);


                // Refresh the connection so that it picks up everything that might have changed.
                //
                ResetConnection();
            }
            finally
            {
                //Resume normal reset operation
                this._resetCacheOverride = false;
                // Drops any reset the watchers flagged during creation, since the schema has just
                // been reloaded.
                this._reset = false;
            }
        }

        public IDataFormat CreateFormatter()
        {
            // A pending reset is applied before every public operation, so callers see the schema
            // as it is after outside changes.
            CheckResetFlag();
            Validations.OpenConnectState(_state);

            return new DataFormatter(_df);
        }

        public IDataCursor CreateCursor(string name)
        {
            return CreateCursor(name, CursorMode.ReadOnly, true);
        }

        public IDataCursor CreateCursor(string name, CursorMode mode,  bool open_incompatible)
        {
            CheckResetFlag();
            Validations.OpenConnectState(_state);

            // Instantiate cursor via DatabaseManager
            return _db.CursorFactory(name, mode, open_incompatible);
        }

        public IDataCursor CreateCursor(string name, CursorMode mode, bool open_incompatible, string nonStandardFileLocation)
        {
            CheckResetFlag();
            Validations.OpenConnectState(_state);

            // Instantiate cursor at the specified location via DatabaseManager.
            return _db.CursorFactory(name, mode, open_incompatible, nonStandardFileLocation);
        }

        public IDataTransaction BeginTransaction()
        {
            CheckResetFlag();
            Validations.OpenConnectState(_state);

            // A new transaction rolls back any still-active one instead of nesting.
            if ((_txn != null) && _txn.Mode == TransactionMode.ActiveTransaction)
            {
                // If there's an active one then terminate it.
                _txn.Rollback();
            }

            // Create anew transaction.
            return _txn = new XioTransaction(this, _df);
        }

        public void SetKeepDataFilesOpen(bool bKeepDataFilesOpen)
        {
            Validations.OpenConnectState(_state);
            _db.SetKeepDataFilesOpen(bKeepDataFilesOpen);
        }
        #endregion

        #region ICacheCoherencyControl Implementation 
        public void Reset()
        {
            // Only sets a flag, so it is cheap to call from watcher threads; the reload happens on
            // the next operation.
            _reset = true;
        }

		public bool Enabled
		{
            get { return this._ccmEnabled; }
			set 
			{
                this._ccmEnabled = value;
			}
		}
        #endregion Cache Coherency Management


        #region Helper Methods
        /// <summary>
        /// Emulates the self-management of the cache coherency manager
        /// </summary>
        void UpdateWatchList()
        {

            using (IDataCursor cur = CreateCursor("CTL_TS_FILE_LOCATIONS"))
            {
                try
                {
                    //
                    // Retrieve path
                    //
                    bool found = cur.FetchFirst();
                    while (found)
                    {
                        // Paths are compared in lower case, so each folder gets one watcher
                        // whatever its case in the table.
                        string newPath = (string)cur.RecordBuffer["DATAPTH"];
                        if (!string.IsNullOrEmpty(newPath))
                        {
                            if (!_watchList.Contains(newPath.ToLower()))
                            {
                                _cacheCoherencyManagers.Add(new CacheCoherencyManager(newPath, this));
                                _watchList.Add(newPath.ToLower());
                            }
                        }

                        found = cur.FetchNext();
                    }
                }
                finally
                {
                    cur.Close();
                }
            }
        }

        /// <summary>
        /// Clears all the cache coherency related objects from from memory.
        /// </summary>
        void ClearCacheManagementSystem()
        {
            foreach(CacheCoherencyManager ccm in _cacheCoherencyManagers)
            {
                ccm.Dispose();
            }

            _cacheCoherencyManagers.Clear();

            if (_cacheWatchListManager != null)
            {
                // The updater field is not set to null after disposal; a second Dispose is
                // harmless because the watcher is already null.
                _cacheWatchListManager.Dispose();
            }

            _watchList.Clear();
        }

        /// <summary>
        /// Get the connection up-to-date with the database schema.
        /// </summary>
        void ResetConnection()
        {
			// Clear current schema
            _db.ClearAll();

            // Refresh index
            _df.Refresh();

            // Redo OpenConnection initializations
            OpenInitialization();
            // Folders newly listed in the control table start being watched; folders already
            // watched are skipped.
            UpdateWatchList();

            // Execute connection refresh event
            if (ConnectionRefreshed != null)
            {
                ConnectionRefreshed(this, new EventArgs());
            }
        }

        private void ResetCacheCoherencyManagers()
        {
            // With coherency disabled, no watchers are created and outside changes are never
            // noticed.
            if (!this.Enabled)
            {
                return;
            }

            //To be sure nothing is left over.
            this.ClearCacheManagementSystem();

            // The control file sits under the qualifier as given, not the resolved path used
            // elsewhere.
            this._cacheWatchListManager = new CacheCoherencyManagementUpdater(System.IO.Path.Combine(_dbq, "pvdata\\ts_ctl\\CTL_R1.MKD"), this);

            this._cacheCoherencyManagers.Add(new CacheCoherencyManager(this._dbq, this));
            _watchList.Add(_dbq.ToLower());

            this.UpdateWatchList();
        }

        /// <summary>
        /// See whether the connection should be reset. If it should, then
        /// refresh the connection.
        /// </summary>
        void CheckResetFlag()
        {
            // Stops recursion: ResetConnection creates cursors, which call back into this method.
            if (_resetting)
            {
                // This happens when CreateCursor is called from ResetConnection()
                return;
            }

            if (this._resetCacheOverride == true)
            {
                //Skip all reset loop back attempts here.
                this._reset = false;
            }

            if (_reset == true)
            {
                // The flag is cleared before the reload, so a change signalled during the reload
                // starts another one next time.
                _resetting = true;
                _reset = false;
                try
                {
                    ResetConnection();
                }
                finally
                {
                    _resetting = false;
                }
            }
        }

        /// <summary>
        /// Determines a file's actual path utilizing the file_locations control table.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        /// <remarks>The filename should have the extension of the regular data file, not the dictionary</remarks>
        private string GetFilePath( string fileName, string dictionaryName )
        {
            // Strip the dictionary extension from the dictionary name.
            dictionaryName = dictionaryName.ToUpper().EndsWith(".DCT") ? dictionaryName.ToUpper().Remove(dictionaryName.ToUpper().IndexOf(".DCT")).Trim() : dictionaryName.ToUpper().Trim();

            // Resolve the fileName path because otherwise if it is the same as the string in the database but not the same path
            // Path.Combine will  NOT remove the first occurrence of it in the string to correct it.
            string newFileName = PathRegistrar.ResolveUrl(fileName);
            string resolvedDBQ = PathRegistrar.ResolveUrl(_dbq);

            // strip off path so that the next Path.Combine will not just return the filename passed in as expected.
            fileName = Path.GetFileName(fileName);
            newFileName = Path.Combine(resolvedDBQ, fileName);

            using (IDataCursor cur = CreateCursor("CTL_TS_FILE_LOCATIONS"))
            {
                try
                {
                    // Retrieve override path
                    cur.FetchFirst();
                    cur.RecordBuffer["FILEABR"] = dictionaryName;
                    if (cur.FetchEQ())
                    {
                        string newPath = (string)cur.RecordBuffer["DATAPTH"];

                        // Combine dir with fileName
                        if (newPath.Length > 0)
                        {
                            newFileName = Path.Combine(newPath, fileName);
                        }
                    }
                }
                finally
                {
                    cur.Close();
                }
            }

            // Add the extension back on the string at the end but only if it isn't already present.
            if (!((newFileName.Substring(newFileName.Length - dictionaryName.Length, dictionaryName.Length)).ToUpper() == dictionaryName.ToUpper()))
            {
                return string.Format("{0}.{1}", newFileName, dictionaryName);
            }
            else
            {
                return newFileName;
            }
        }
        #endregion
	}
}
