using System;

namespace Sage.Data.CRE.Transactional
{
   /// <summary>
   /// System Connection
   /// </summary>
   internal class SystemConnection : IDataConnection
    {
      //
      // private fields...
      private static SystemConnectionImpl _staticImpl;   
      /// <summary>
      /// Guards only the creation of the shared implementation; every SystemConnection in the
      /// process wraps the same SystemConnectionImpl, so settings and state are shared by all of
      /// them.
      /// </summary>
      private static object _implLock = new object();


       #region constructor...
      public SystemConnection()
      {
         lock (_implLock)
         {
            if (_staticImpl == null)
               _staticImpl = new SystemConnectionImpl();
         }
         // Subscribes per wrapper so the shared event is re-raised with this wrapper as sender;
         // Close removes the subscription again.
         _staticImpl.ConnectionRefreshed += new ConnectionRefreshedEventHandler(_staticImpl_ConnectionRefreshed);
      }

      /// <summary>
      /// Forwards the shared refresh event to this wrapper's own subscribers, replacing the sender
      /// with this instance.
      /// </summary>
      void _staticImpl_ConnectionRefreshed(object sender, EventArgs e)
      {
         if (ConnectionRefreshed != null)
            ConnectionRefreshed(this, e);
      }

      #endregion

      /// <summary>
      /// Connection Refreshed Event
      /// </summary>
      public event ConnectionRefreshedEventHandler ConnectionRefreshed;

      #region public properties

      /// <summary>
      /// Database Qualifier
      /// </summary>
      public string DatabaseQualifier
      {
         get { return _staticImpl.DatabaseQualifier; }
         set
         {
            // Setters are silently ignored while the shared connection is open instead of throwing
            // as the implementation would, so one wrapper cannot alter settings under another that
            // is using the connection.
            if (this.State != ConnectState.Open)
               _staticImpl.DatabaseQualifier = value;
         }
      }

      /// <summary>
      /// Name Mode
      /// </summary>
      public NameMode NamingMode
      {
         get { return _staticImpl.NamingMode; }
         set
         {
            if (this.State != ConnectState.Open)
               _staticImpl.NamingMode = value;
         }
      }

      /// <summary>
      /// User ID
      /// </summary>
      public string UserID
      {
         get { return _staticImpl.UserID; }
         set
         {
            if (this.State != ConnectState.Open)
               _staticImpl.UserID = value;
         }
      }

      /// <summary>
      /// Password
      /// </summary>
      public string Password
      {
         get { return _staticImpl.Password; }
         set
         {
            if (this.State != ConnectState.Open)
               _staticImpl.Password = value;
         }
      }

      /// <summary>
      /// Connection State
      /// </summary>
      public ConnectState State
      {
         get { return _staticImpl.State; }
      }

      /// <summary>
      /// Database Schema
      /// </summary>
      public IDataSchema Schema
      {
         get { return _staticImpl.Schema; }
      }

      /// <summary>
      /// Transaction Group
      /// </summary>
      public Int32 TransactionGroup
      {
         get { return _staticImpl.TransactionGroup; }
      }

      /// <summary>
      /// Current Transaction
      /// </summary>
      public IDataTransaction CurrentTransaction
      {
         get { return _staticImpl.CurrentTransaction; }
      }
      
      #endregion

      #region public methods

      /// <summary>
      /// Open the connection. Will only actually open the connection if it is not already open, so can be called multiple times.
      /// </summary>
      public void Open()
      {
         // The shared connection is opened once; later callers find it open and attach to it.
         if (State != ConnectState.Open)
         {
            _staticImpl.Open();
         }
      }

      /// <summary>
      /// Test the current connection
      /// </summary>
      public void TestConnection()
      {
         _staticImpl.TestConnection();
      }

      /// <summary>
      /// Close - detaches from the shared connection.
      /// </summary>
      public void Close()
      {
         // Close only detaches this wrapper's event handler; the shared connection stays open for
         // other wrappers.
         _staticImpl.ConnectionRefreshed -= new ConnectionRefreshedEventHandler(_staticImpl_ConnectionRefreshed);
      }

      /// <summary>
      /// Create File
      /// </summary>
      public void CreateFile(String fileName, String dictionaryName, Int32 fileCode)
      {
         _staticImpl.CreateFile(fileName, dictionaryName, fileCode);
      }

      /// <summary>
      /// Create Cursor
      /// </summary>
      public IDataCursor CreateCursor(String name)
      {
         return _staticImpl.CreateCursor(name);
      }

      /// <summary>
      /// Create Formatter
      /// </summary>
      public IDataFormat CreateFormatter()
      {
         return _staticImpl.CreateFormatter();
      }

      /// <summary>
      /// Create Cursor
      /// </summary>
      public IDataCursor CreateCursor(String name, CursorMode mode, Boolean open_incompatible)
      {
         return _staticImpl.CreateCursor(name, mode, open_incompatible);
      }

      /// <summary>
      /// Begin Transaction
      /// </summary>
      public IDataTransaction BeginTransaction()
      {
         return _staticImpl.BeginTransaction();
      }

      /// <summary>
      /// Set if files should be kept open. NAMs have always been kept open but DCTs also use cursor cache... therefore
      /// if keeping DCTs open is desirable (certain ecd situations) passing true to this member allows it to do so
      /// </summary>
      public void SetKeepDataFilesOpen(bool bKeepDataFilesOpen)
      {
         _staticImpl.SetKeepDataFilesOpen(bKeepDataFilesOpen);
      }

      #endregion

      #region IDisposable Members
      /// <summary>
      /// Dispose - made a no op for now.
      /// </summary>
      public void Dispose()
      {
      }

      #endregion
   }
}
