using System;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;

using Sage.Business;
using Sage.Data.CRE;
using Sage.Data.AOF;
using Sage.AOF;
using Sage.Messaging;
using Sage.Formatting;
using connect = Sage.Data.CRE;


namespace Sage.Business.CRE {
	/// <summary>
	/// Lazily loads key field, custom list and section tables from the system and accounting
	/// databases into one DataSet. Each property loads its table on first access, and each Reset
	/// method removes it so the next access reloads from the database.
	/// </summary>
	sealed class ReadCache : System.IDisposable {
		
		#region Constructors
		//---------------------------------------------------------------

		internal ReadCache( ConnectionManager connectionManager) 
		{
			_connectionManager = connectionManager;
			
            // Create a DataSet to store data
			// It holds all data that are pure UI support data, in other words, read-only only
			_customKeyFieldsDataSet = new DataSet("Custom Key Fields");
			 
			// new up a stored procedure class to call stored procedures
			_storedProceduresNames = new StoredProc(_connectionManager);

			// Register this object to sublsribe  for additions to custom descriptions in the desktop process.
			// This is always in the desktop channel because the service is the one that is modifying
			// the descriptions on the Server.
			RegisterCustomDescriptionsChangedHandler();   
		}
		//---------------------------------------------------------------

		/// <summary>
		/// Destructor for the class ReadCache calls Dispose( boolean) to release the messaging connections
		/// </summary>
		~ReadCache()
		{
			// call the Dispose method and tell it not to call the
			// Garbage Collection object to return resources since this method will
			// be executing only if it is to be executed as a finalizer. 
			Dispose( false);
		}
		//---------------------------------------------------------------
		#endregion

        #region IDisposable
        
        /// <summary>
		/// Releases resources
		/// </summary>
		public void Dispose()
		{
			// Clean up any resources being used.
			Dispose( true);

            // tell the garbage collector not to call the finalizer as we are in the disposed state already
			GC.SuppressFinalize( this);
		}
		//---------------------------------------------------------------

        /// <summary>
        /// Closes the message dispatcher
        /// </summary>
        /// <param name="disposing"></param>
		public void Dispose( bool disposing)
		{
			// Only release managed resources when called from Dispose().
			if( disposing)
			{
				// cleanup any connection messaging objects, if any
				if( _desktopDispatcher != null)
				{
					// Setting the field to null makes a second Dispose do nothing.
					_desktopDispatcher.Dispose();
					_desktopDispatcher = null;
				}
			}
		}
		//---------------------------------------------------------------
		#endregion

		#region Internal Properties
		//---------------------------------------------------------------

		/// <summary>
		/// Returns a read-only key field data table from the system database
		/// </summary>
		internal DataTable SystemKeyFieldsDataTable 
		{
			get 
			{
				if( !_customKeyFieldsDataSet.Tables.Contains( Tables.SystemKeyFieldsTable))
				{
					_customKeyFieldsDataSet.Tables.Add( this.GetTable( _connectionManager.SystemAccessor, _storedProceduresNames.SystemKeyFieldsSp, Tables.SystemKeyFieldsTable));
				}
				// Callers get the cached instance itself, so any change they make changes the
				// cache until the next reset.
				return ( _customKeyFieldsDataSet.Tables[Tables.SystemKeyFieldsTable]);
			}
		}
		//---------------------------------------------------------------

		/// <summary>
		/// Calls all the reset cache methods in the ReadCache. Object
		/// </summary>
		internal void ResetAll()
		{
			// The order does not matter, because each reset only removes its table and reloading
			// waits for the next access.
			this.ResetAccountingCustomListsDataTable();
			this.ResetAccountingSectionsDataTable();

			this.ResetSystemCustomListsDataTable();
			this.ResetSystemKeyFieldsDataTable();
			this.ResetSystemSectionsDataTable();
		}
		//---------------------------------------------------------------

		/// <summary>
		/// Reset the DataTable by removing it, caller can reset it by refrencing SystemKeyFieldsDataTable
		/// </summary>
		internal void ResetSystemKeyFieldsDataTable() 
		{
			if( _customKeyFieldsDataSet.Tables.Contains( Tables.SystemKeyFieldsTable)) 
			{
				_customKeyFieldsDataSet.Tables.Remove( Tables.SystemKeyFieldsTable);
			}
		}
		//---------------------------------------------------------------

		/// <summary>
		/// Returns a read-only system custom list data table from the system database
		/// </summary>
		internal DataTable SystemCustomListsDataTable 
		{
			get 
			{
				if( !_customKeyFieldsDataSet.Tables.Contains( Tables.SystemCustomListsTable))
				{
					_customKeyFieldsDataSet.Tables.Add( this.GetTable( _connectionManager.SystemAccessor, _storedProceduresNames.SystemCustomListsSp, Tables.SystemCustomListsTable));
				}
				return ( _customKeyFieldsDataSet.Tables[Tables.SystemCustomListsTable]);
			}
		}
		//---------------------------------------------------------------

		/// <summary>
		/// Reset the DataTable by removing it, caller can reset it by refrencing SystemCustomListsDataTable
		/// </summary>
		internal void ResetSystemCustomListsDataTable() 
		{
			if( _customKeyFieldsDataSet.Tables.Contains( Tables.SystemCustomListsTable)) 
			{
				_customKeyFieldsDataSet.Tables.Remove( Tables.SystemCustomListsTable);
			}
		}
		//---------------------------------------------------------------

		/// <summary>
		/// Returns a read-only system configuration sections data table from the system database
		/// </summary>
		internal DataTable SystemSectionsDataTable 
		{
			get 
			{
				if( !_customKeyFieldsDataSet.Tables.Contains( Tables.SystemSectionsTable))
				{
					_customKeyFieldsDataSet.Tables.Add( this.GetTable( _connectionManager.SystemAccessor, _storedProceduresNames.SystemSectionsSp, Tables.SystemSectionsTable));
				}
				return ( _customKeyFieldsDataSet.Tables[Tables.SystemSectionsTable]);
			}
		}
		//---------------------------------------------------------------

		/// <summary>
		/// Reset the DataTable by removing it, caller can reset it by refrencing SystemSectionsDataTable
		/// </summary>
		internal void ResetSystemSectionsDataTable() 
		{
			if( _customKeyFieldsDataSet.Tables.Contains( Tables.SystemSectionsTable)) 
			{
				_customKeyFieldsDataSet.Tables.Remove( Tables.SystemSectionsTable);
			}
		}
		//---------------------------------------------------------------

		/// <summary>
		/// Returns a read-only accounting custom list data table from the accounting database
		/// </summary>
		internal DataTable AccountingCustomListsDataTable 
		{
			get 
			{
				if( !_customKeyFieldsDataSet.Tables.Contains( Tables.AccountingCustomListsTable))
				{
					// Accounting tables load through the accounting accessor and system tables
					// through the system accessor. A connection change resets only the matching
					// group.
					_customKeyFieldsDataSet.Tables.Add( this.GetTable( _connectionManager.AccountingAccessor, _storedProceduresNames.AccountingCustomListsSp, Tables.AccountingCustomListsTable));
				}
				return ( _customKeyFieldsDataSet.Tables[Tables.AccountingCustomListsTable]);
			}
		}
		//---------------------------------------------------------------

		/// <summary>
		/// Remove the data table from the data set. Because this extra level of caching is designed to reduce round trips, it will not signal that
		/// it has changed to other object that hold this memory. Fortunately there is only one consumer of this data.  When/If there is more that
		/// one consumer of this data, the set of messages will have to be introduced to signal to other that this and the actual cache (database) have been reset.
		/// </summary>
		internal void ResetAccountingCustomListsDataTable()
		{
			if( _customKeyFieldsDataSet.Tables.Contains( Tables.AccountingCustomListsTable)) 
			{
				_customKeyFieldsDataSet.Tables.Remove( Tables.AccountingCustomListsTable);
			}
		}
		//---------------------------------------------------------------

		/// <summary>
		/// Returns a read-only system configuration sections data table from the accounting database
		/// </summary>
		internal DataTable AccountingSectionsDataTable 
		{
			get
			{
				if( !_customKeyFieldsDataSet.Tables.Contains( Tables.AccountingSectionsTable))
				{
					_customKeyFieldsDataSet.Tables.Add( this.GetTable( _connectionManager.AccountingAccessor, _storedProceduresNames.AccountingSectionsSp, Tables.AccountingSectionsTable));
				}
				return ( _customKeyFieldsDataSet.Tables[Tables.AccountingSectionsTable]);
			}
		}
		//---------------------------------------------------------------

		/// <summary>
		/// Remove the data table from the data set. Because this extra level of caching is designed to reduce round trips, it will not signal that
		/// it has changed to other object that hold this memory. Fortunately there is only one consumer of this data.  When/If there is more that
		/// one consumer of this data, the set of messages will have to be introduced to signal to other that this and the actual cache (database) have been reset.
		/// </summary>
		internal void ResetAccountingSectionsDataTable()
		{
			if( _customKeyFieldsDataSet.Tables.Contains( Tables.AccountingSectionsTable)) 
			{
				_customKeyFieldsDataSet.Tables.Remove( Tables.AccountingSectionsTable);
			}
		}
		//---------------------------------------------------------------
		#endregion

        #region Event Handlers

         /// <summary>
		/// Callback method for responding to a CustomDescriptionsChanged message. Resets the read cache so it is flushed.
		/// </summary>
		/// <param name="mtd">Message name template, should be CustomDescriptionsChanged. </param>
		/// <param name="o">Object posted with the message, which is ignored.</param>
		void CustomDescriptionsChangedHandler(string mtd, object o)
		{
			System.Diagnostics.Trace.WriteLine("***Resetting Read Cache in formatter.");
			// Drops all five tables, system and accounting alike, so every lookup reloads on its
			// next access.
			ResetAll();
		}
		//---------------------------------------------------------------

		#endregion
		#region Private Methods
		//---------------------------------------------------------------

		/// <summary>
		/// Register a delegate for the CustomDescriptionsChanged message so it doesn't go stale, which will handle any changes that are made to the read cache data set after it this object has
		/// cached it.
		/// </summary>
		void RegisterCustomDescriptionsChangedHandler()
		{
			// Get the desktop broadcast channel.
			Sage.Messaging.IMessageBoard broadcastChannel = DesktopChannelProvider.GetBroadcastChannel();
			// Without a broadcast channel no subscription exists, and cached tables change only
			// through explicit resets.
			if (broadcastChannel != null)
			{
				_desktopDispatcher = new MessageTargetDispatcher(broadcastChannel);
				// The handler is bound by its method name as a string, so renaming
				// CustomDescriptionsChangedHandler breaks the subscription. Messages that
				// SaveCustomLists and SaveSections post on this channel reach this cache as well.
				_desktopDispatcher.RegisterMessageTargetDelegate(Messages.CustomDescriptionsChanged, this, "CustomDescriptionsChangedHandler");
			}
		}
		//---------------------------------------------------------------

		/// <summary>
		/// Calls the accessor based on what the caller passed in and puts the
		/// result into a DataTable object
		/// </summary>
		/// <param name="acc">Accessor used to call the stored procedures</param>
		/// <param name="sp">Stored procedure name</param>
		/// <param name="tableName">Copies the table into a table of this name.  Other tables may share copies.</param>
		DataTable GetTable(DataAccessor acc, string sp, string tableName)
		{
			DataTable dt = null;

			// With no accessor this returns null, and the property that adds the result to the
			// DataSet then throws instead of caching an empty table.
			if (acc != null)
			{
				WorkingSet ws = new WorkingSet();
				DataTable check = acc.GetDataTable(sp, ws);
				// The name is set before Copy so the copy carries it. The DataSet finds its tables
				// by this name.
				check.TableName = tableName;
				// Copy gives a new table that belongs to no DataSet, so it can be added to the
				// cache DataSet whatever owns check.
				dt = check.Copy();
			}
			return dt;
		}
		#endregion

		#region Private Member Variables
		//---------------------------------------------------------------
		
		// Internal string array for stored proceduresNames needed to query the accounting and registry databases
		private StoredProc      _storedProceduresNames;

		// key field storage
		private DataSet         _customKeyFieldsDataSet;
		#endregion

		#region Private Messaging Member Variables
		//---------------------------------------------------------------

		// Desktop message handling for local caches
		private MessageTargetDispatcher     _desktopDispatcher;
		#endregion

		private ConnectionManager _connectionManager;
	}
}
