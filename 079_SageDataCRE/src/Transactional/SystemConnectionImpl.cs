using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;

namespace Sage.Data.CRE.Transactional
{
   /// <summary>
   /// System Connection
   /// </summary>
   internal class SystemConnectionImpl : IDataConnection
   {
      //
      // private fields...
      private ConnectState _state;
      private String _dbq;
      private NameMode _naming;
      private String _uid;
      private String _pwd;
      private TransactionGroup _tg;
      private DataFolder _df;
      private DatabaseManager _db;
      private IDataTransaction _txn;
      //
      // constants...
      internal const String DBQ_Local = "local";
      /// <summary>
      /// All internal scan table names share this prefix, e.g. "ZZ_FILE_SCAN_SYSTEM" and
      /// "ZZ_FILE_SCAN_DEFAULT".
      /// </summary>
      internal const String InternalPrefix = "ZZ";
      internal const String SystemDct_DataTypeSuffix = "SYSTEM";
      internal const String TableName_FileScan_Dictionary = InternalPrefix + "_FILE_SCAN_" + SystemDct_DataTypeSuffix;
      internal const String Default_DataTypeSuffix = "DEFAULT";
      /// <summary>
      /// Evaluates to "ZZ_DEFAULT", the suffix under which internal default dictionaries are
      /// registered.
      /// </summary>
      internal const String InternalDefault_DataTypeSuffix = InternalPrefix + "_" + Default_DataTypeSuffix;
      internal const String TableName_FileScan_Default = InternalPrefix + "_FILE_SCAN_" + Default_DataTypeSuffix;
      internal const String TableName_TableFileScan_Default = InternalPrefix + "_TABLE_FILE_SCAN_" + Default_DataTypeSuffix;
      internal const String TableName_DictFileScan_Default = InternalPrefix + "_DICT_FILE_SCAN_" + Default_DataTypeSuffix;
      internal const String TableName_FileScan_Applications = InternalPrefix + "_FILE_SCAN_APPLICATIONS";
      internal const String TableName_FileScan_Screen = InternalPrefix + "_FILE_SCAN_SCREEN";
      internal const String TableName_FileScan_ReportMenu = InternalPrefix + "_FILE_SCAN_REPORT_MENU";
      internal const String TableName_FileScan_Inquiry = InternalPrefix + "_FILE_SCAN_INQUIRY";
      internal const String TableName_FileScan_Tree = InternalPrefix + "_FILE_SCAN_TREE";
      internal const String TableName_FileScan_Formula = InternalPrefix + "_FILE_SCAN_FORMULA";
      internal const String TableName_AcctMisc_FileTypes = // file types
         "NAM_TS_FILE_TYPES";


      #region constructors...

      /// <summary>
      /// Default ctor
      /// </summary>
      public SystemConnectionImpl()
      {
         _state = ConnectState.Closed;
         _dbq = DBQ_Local;
         _naming = NameMode.Explicit;
         _uid = String.Empty;
         _pwd = String.Empty;
         // A placeholder transaction is set so CurrentTransaction never returns null before
         // BeginTransaction is called.
         _txn = new EmptyTransaction(this);
      }

      /// <summary>
      /// destructor - make sure we close, otherwise the clr won't explicitely call this class's dispose method
      /// </summary>
      ~SystemConnectionImpl()
      {
         // The finalizer closes the connection because Dispose may never be called on this shared
         // instance.
         this.Close();
      }

      #endregion

      /// <summary>
      /// Test the current connection
      /// </summary>
      public void TestConnection()
      {
         // no-op for now
      }

      /// <summary>
      /// Open Initialization
      /// </summary>
      void OpenInitialization()
      {
         // prime the file caches...
         FileScanner.UseScannerCache();
         // The scanner cache is only needed while the factories are built; the finally clears it
         // even if one of the initializers throws.
         try
         {
            // load the misc account files...
            this.InitAcctMiscTables();

            // File scan factory...
            this.InitFileScanFactory();

            // TableName facade...
            this.InitTableFileScanFactory();

            // Dictionary cursor factory...
            this.InitDctCursorFactory();

            // The IO factory is added last; the dictionary factory before it refers to the scan
            // tables registered by the earlier steps.
            this.InitIOCursorFactory();
         }
         finally
         {
            // release the file caches...
            FileScanner.ClearScannerCache();
         }
      }

      /// <summary>
      /// Registers the text-file tables for file types, interfaces and applications, plus the field
      /// and section tables.
      /// </summary>
      void InitAcctMiscTables()
      {
         TextFileCursorFactory fact = new TextFileCursorFactory(this);
         // file types
         fact.Add(new NamFile());
         // interface descriptor file
         fact.Add(new DstFile());
         fact.Add(new AplFile());
         _db.AddFactory(fact);
         _db.AddFactory(new FldTablesCursorFactory(this));
      }

      /// <summary>
      /// Initializes the file scan factory.
      /// </summary>
      void InitFileScanFactory()
      {
         // __internal_file_scan__
         FileScanCursorFactory scanFactory = new FileScanCursorFactory(this);
         // scan for applications
         FileScanner scanner = new FileScanner();
         // Each scanner is registered under one internal table name; the following specifications
         // produce rows for that table.
         scanner.AddSpecification(Sage.Configuration.PathRegistrar.ResolveUrl(@"tsPath://Accounting.Workstation"), "*.EXE");
         scanFactory.Add(TableName_FileScan_Applications, scanner);
         // scan for dictionaries
         scanner = new FileScanner();
         // Extra constructor arguments handed to the scanner for each matched file: the file type
         // to use and a flag.
         Object[] pars = new Object[] { typeof(TsioDictionaryFile), false };
         scanner.AddSpecification(Sage.Configuration.PathRegistrar.ResolveUrl(@"tsPath://Accounting.Dictionaries"), "*.DCT", pars);
         scanner.AddSpecification(Sage.Configuration.PathRegistrar.ResolveUrl(@"tsPath://Estimating.Dictionaries"), "*.DCT", pars);
         scanFactory.Add(TableName_FileScan_Dictionary, scanner);
         // scan for defaults
         scanner = new FileScanner();
         pars = new Object[] { typeof(XioDataFile), false };
         scanner.AddSpecification(Sage.Configuration.PathRegistrar.ResolveUrl(@"tsPath://Accounting.DefaultData"), "*.DEF", pars);
         scanFactory.Add(TableName_FileScan_Default, scanner);
         // scan for screens
         scanner = new FileScanner();
         scanner.AddSpecification(Sage.Configuration.PathRegistrar.ResolveUrl(@"tsPath://Accounting.Screens"), "*.SCR");
         scanFactory.Add(TableName_FileScan_Screen, scanner);
         // scan for report menus
         pars = new Object[] { "System" };
         Object[] pars2 = new Object[] { "User" };
         scanner = new FileScanner();
         string scanPath = Sage.Configuration.PathRegistrar.ResolveUrl(@"tsPath://Accounting.Reports");
         // User menus are listed before the two-character system menus, and each is tagged "User"
         // or "System" through pars2 or pars.
         scanner.AddSpecification(scanPath, "*USER.MNU", pars2);
         // "??" matches exactly two characters, so only names such as "XX.MNU" count as system
         // menus, not "XXUSER.MNU".
         scanner.AddSpecification(scanPath, "??.MNU", pars);
         scanFactory.Add(TableName_FileScan_ReportMenu, scanner);
         // scan for inquiry menus
         scanner = new FileScanner();
         scanPath = Sage.Configuration.PathRegistrar.ResolveUrl(@"tsPath://Accounting.Inquiries");
         scanner.AddSpecification(scanPath, "*USER.INQ", pars2);
         scanner.AddSpecification(scanPath, "??.INQ", pars);
         scanFactory.Add(TableName_FileScan_Inquiry, scanner);
         // scan for tree configuration menus
         scanner = new FileScanner();
         scanner.AddSpecification(Sage.Configuration.PathRegistrar.ResolveUrl(@"tsPath://Accounting.Trees"), "*.TRE");
         scanFactory.Add(TableName_FileScan_Tree, scanner);
         // scan for formula lists
         scanner = new FileScanner();
         scanPath = Sage.Configuration.PathRegistrar.ResolveUrl(@"tsPath://Accounting.Formulas");
         scanner.AddSpecification(scanPath, "*USER.FRM", pars2);
         scanner.AddSpecification(scanPath, "??.FRM", pars);
         scanFactory.Add(TableName_FileScan_Formula, scanner);

         _db.AddFactory(scanFactory);
      }

      void InitTableFileScanFactory()
      {
         TableFileScanCursorFactory fact = new TableFileScanCursorFactory(this);
         // Both tables are built from the same default-file scan; the third argument sets which of
         // the two views each one gives.
         fact.Add(TableName_TableFileScan_Default, TableName_FileScan_Default, true);
         fact.Add(TableName_DictFileScan_Default, TableName_FileScan_Default, false);
         _db.AddFactory(fact);
      }

      /// <summary>
      /// Initializes the DCT cursor factory.
      /// </summary>
      void InitDctCursorFactory()
      {
         // DCT files...
         DictionaryCursorFactory dctFactory = new
            DictionaryCursorFactory(this, _df);
         // system dictionaries
         dctFactory.Add(SystemDct_DataTypeSuffix, TableName_FileScan_Dictionary, typeof(DictionaryFileManager));
         // default data-types
         dctFactory.Add(Default_DataTypeSuffix, TableName_FileScan_Default, typeof(DictionaryFileManager));
         // internal default data-types
         dctFactory.Add(InternalDefault_DataTypeSuffix, TableName_DictFileScan_Default, typeof(DictionaryFileManager));
         // add the factory...
         _db.AddFactory(dctFactory);
      }

      /// <summary>
      /// Initializes the IO cursor factory.
      /// </summary>
      void InitIOCursorFactory()
      {
         // XIO files...
         IOCursorFactory ioFactory = new IOCursorFactory(this, _df);
         // defaults...
         ioFactory.Add(Default_DataTypeSuffix);
         _db.AddFactory(ioFactory);
      }

      #region connection methods...

      /// <summary>
      /// Connection Refreshed Event
      /// </summary>
      public event ConnectionRefreshedEventHandler ConnectionRefreshed;

      /// <summary>
      /// Database Qualifier
      /// </summary>
      public String DatabaseQualifier
      {
         get { return _dbq; }
         set
         {
            Validations.ClosedConnectState(_state);
            _dbq = value;
         }
      }

      /// <summary>
      /// Name Mode
      /// </summary>
      public NameMode NamingMode
      {
         get { return _naming; }
         set
         {
            Validations.ClosedConnectState(_state);
            _naming = value;
         }
      }

      /// <summary>
      /// User ID
      /// </summary>
      public String UserID
      {
         get { return _uid; }
         set
         {
            Validations.ClosedConnectState(_state);
            _uid = value;
         }
      }

      /// <summary>
      /// Password
      /// </summary>
      public String Password
      {
         get { return _pwd; }
         set
         {
            Validations.ClosedConnectState(_state);
            _pwd = value;
         }
      }

      /// <summary>
      /// Connection State
      /// </summary>
      public ConnectState State
      {
         get { return _state; }
      }

      /// <summary>
      /// Database Schema
      /// </summary>
      public IDataSchema Schema
      {
         get
         {
            Validations.OpenConnectState(_state);
            return _db;
         }
      }

      /// <summary>
      /// Transaction Group
      /// </summary>
      public Int32 TransactionGroup
      {
         get
         {
            Validations.OpenConnectState(_state);
            return _tg.Number;
         }
      }

      /// <summary>
      /// Current Transaction
      /// </summary>
      public IDataTransaction CurrentTransaction
      {
         get
         {
            Validations.OpenConnectState(_state);
            return _txn;
         }
      }

      /// <summary>
      /// Open Connection
      /// </summary>
      public void Open()
      {
         // Open is only valid from the closed state; the wrapper checks State first so repeated
         // calls do not get here.
         Validations.ClosedConnectState(_state);
         //
         // check qualifier local...
         if (_dbq != DBQ_Local)
         {
            String error = String.Format(CultureInfo.CurrentCulture, "DatabaseQualifier is not valid: {0}", _dbq);
            throw new ArgumentException(error, "DatabaseQualifier");
         }
         //
         // open raw connection...
         Boolean remove = true;
         try
         {
            // State is set to Open first because the initializers and Close depend on it; Close
            // does nothing unless the state is Open.
            _state = ConnectState.Open;
            _tg = new TransactionGroup();
            _df = new DataFolder();
            _db = new DatabaseManager("System", this);
            //
            // initialization...
            // 
            this.OpenInitialization();
            remove = false;
         }
         finally
         {
            if (remove)
               this.Close();
         }

      }

      /// <summary>
      /// Close Connection
      /// </summary>
      public void Close()
      {
         // Calling Close twice is harmless; after the first call the state is Closed and nothing
         // else runs.
         if (_state == ConnectState.Open)
         {
            if (_df != null)
               _df.Close();
            if (_tg != null)
               _tg.Close();
            if (_db != null)
               _db.Close();
            _state = ConnectState.Closed;
         }
      }

      /// <summary>
      /// Data Formatter
      /// </summary>
      public IDataFormat CreateFormatter()
      {
         Validations.OpenConnectState(_state);
         return new DataFormatter(_df);
      }

      /// <summary>
      /// Create File - not supported on system connection.
      /// </summary>
      public void CreateFile(String fileName, String dictionaryname, Int32 fileCode)
      {
         Validations.OpenConnectState(_state);
         // This method always throws once the connection is open.
         throw new NotImplementedException("Creating a new file is not supported on system connection.");
      }

      /// <summary>
      /// Create Cursor
      /// </summary>
      public IDataCursor CreateCursor(String name)
      {
         // The default cursor is read-write optimistic and accepts incompatible opens.
         return CreateCursor(name, CursorMode.ReadWriteOpt, true);
      }

      /// <summary>
      /// Create Cursor
      /// </summary>
      public IDataCursor CreateCursor(String name, CursorMode mode, Boolean open_incompatible)
      {
         Validations.OpenConnectState(_state);
         return _db.CursorFactory(name, mode, open_incompatible);
      }

      /// <summary>
      /// Begin Transaction
      /// </summary>
      public IDataTransaction BeginTransaction()
      {
         Validations.OpenConnectState(_state);
         // An active transaction is rolled back before the new one replaces it, so only one
         // transaction exists at a time.
         if (_txn != null && _txn.Mode == TransactionMode.Active)
            _txn.Rollback();
         return _txn = new NoOpTransaction(this);
      }

      /// <summary>
      /// Set if files should be kept open. NAMs have always been kept open but DCTs also use cursor cache... therefore
      /// if keeping DCTs open is desirable (certain ecd situations) passing true to this member allows it to do so
      /// </summary>
      public void SetKeepDataFilesOpen(bool bKeepDataFilesOpen)
      {
         Validations.OpenConnectState(_state);
         _db.SetKeepDataFilesOpen(bKeepDataFilesOpen);
      }

      #endregion

      #region IDisposable Members
      public void Dispose()
      {
         Close();
      }

      #endregion

   }
}
