/*
 * Keeps a DataSet of in-memory tables plus a catalog table, ZZ_SCHEMA_TABLES, with one row per
 * table giving its name and type. Tables come from two sources: DataTables added directly, which
 * are catalogued as DATA_TABLE, and cursor factories that report their own tables. Opening a
 * cursor checks the catalog, offers the request to each factory in registration order, and falls
 * back to a DataTableCursor for DATA_TABLE entries. Cursors that can be broken are tracked until
 * their Closed event fires, so that Close can break any still open.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Sage.Data.CRE.Transactional
{
	/// <summary>
	/// Representation of a database with tables. Provides support for
	/// maintaining a list of tables. Allows cursors to be requested
	/// by list factories in listed tables.
	///
	/// This is internal class and will not be exposed via the SDK as
	/// an accessible class.
	/// </summary>
	internal class DatabaseManager : IDataSchema
	{
		IDataConnection _con;
		
		List<ICursorFactory> _factories;
		/// <summary>
		/// Open cursors that Close must break; CursorClose removes each one as it closes.
		/// </summary>
		List<IBreakableCursor> _breakableCursors;
			
		DataSet _data;

        public const string Schema_Tables = "ZZ_SCHEMA_TABLES";
        public const string Schema_Tables_TableName = "TABLE_NAME";
        public const string Schema_Tables_TableType = "TABLE_TYPE";
        public const string Schema_Tables_TableType_DataTable = "DATA_TABLE";

		public DatabaseManager(string name, IDataConnection con)
		{
			_con = con;
			_factories = new List<ICursorFactory>();
			_breakableCursors = new List<IBreakableCursor>();
			_data = new DataSet(name);
            CreateSchemaTables();
            // Refresh lists every table in the DataSet, and that includes the catalog table
            // itself. The catalog therefore appears as a DATA_TABLE row and can be opened like any
            // other table.
            Refresh();
		}
		
        public void Close()
        {
            // Break raises Closed, which removes the cursor from this list, so the loop runs over
            // a copy.
            foreach (IBreakableCursor c in _breakableCursors.ToArray())
            {
                c.Break();
            }
            _breakableCursors = null;

            foreach (ICursorFactory f in _factories)
            {
                f.Close();
            }
            _factories = null;

            _data = null;
            _con = null;
        }

        void CreateSchemaTables()
        {
            DataTable schemaTable = new DataTable(Schema_Tables);

            DataColumn c = schemaTable.Columns.Add(Schema_Tables_TableName, typeof(string));
            schemaTable.Columns.Add(Schema_Tables_TableType, typeof(string));

			// The key on the name makes a duplicate table name a constraint violation and lets
			// Rows.Find look tables up by name.
			schemaTable.PrimaryKey = new DataColumn[] { c };

            _data.Tables.Add(schemaTable);
        }

        void AddTableToSchema(DataTable table)
        {
            DataTable schemaTable = _data.Tables[Schema_Tables];
            List<DataRow> added = new List<DataRow>();

            try
            {
                // Constraints are suspended while rows are added and are checked again in
                // EndSchemaLoad.
                schemaTable.BeginLoadData();

                DataRow r = schemaTable.NewRow();
                r[0] = table.TableName;
                r[1] = Schema_Tables_TableType_DataTable;

                schemaTable.Rows.Add(r);
                added.Add(r);
            }
            finally
            {
                EndSchemaLoad(schemaTable, added);
            }
        }
        
        void AddTableInfoToSchema(TableSchemaInfo[] tableInfo)
        {
            DataTable schemaTable = _data.Tables[Schema_Tables];
            List<DataRow> added = new List<DataRow>();

            try
            {
                schemaTable.BeginLoadData();

                foreach (TableSchemaInfo ti in tableInfo)
                {
                    DataRow r = schemaTable.NewRow();
                    r[0] = ti.TableName;
                    r[1] = ti.TableType;
                    schemaTable.Rows.Add(r);
                    added.Add(r);
                }
            }
            finally
            {
                EndSchemaLoad(schemaTable, added);
            }
        }

        /// <summary>
        /// If re-enabling constraints finds a duplicate name, the method removes this batch's rows,
        /// clears leftover row errors and turns constraints back on, then rethrows. A failed add
        /// thus leaves the catalog as it was.
        /// </summary>
        private void EndSchemaLoad(DataTable schemaTable, List<DataRow> added)
        {
            try
            {
                schemaTable.EndLoadData();
            }
            catch (ConstraintException)
            {
                foreach (DataRow a in added)
                {
                    schemaTable.Rows.Remove(a);
                }
                foreach (DataRow e in schemaTable.GetErrors())
                    e.ClearErrors();
                _data.EnforceConstraints = true;
                throw;
            }
        }

        public void AddTable(DataTable table)
        {
            // The catalog row is added first, so a duplicate name throws before the table joins
            // the DataSet.
            AddTableToSchema(table);
            _data.Tables.Add(table);
        }

        public void AddFactory(ICursorFactory factory)
        {
            // The factory is registered only if all its tables were catalogued without a
            // duplicate.
            AddTableInfoToSchema(factory.GetTables());
            _factories.Add(factory);
        }
        

        public IDataCursor CursorFactory(string tableName, CursorMode mode, bool open_incompatible)
		{
			IDataCursor c = null;

            DataTable tables = _data.Tables[Schema_Tables];
            DataRow r = tables.Rows.Find(tableName);
            // A name missing from the catalog fails here, before any factory is asked.
            if (r == null)
            {
                string msg = string.Format("The table {0} is not available in this PelraRo data provider connection.", tableName);
                throw new DataException(msg);
            }

            string tableType = (string)r[Schema_Tables_TableType];
            
            // offer request to all cursor factories
            // looking for a non-null response
            foreach (ICursorFactory f in _factories)
            {
                // The first factory to return a cursor wins, and later factories are not asked.
                c = f.CursorFactory(tableName, tableType, mode, open_incompatible);
                if (c != null)
                    break;
            }
            
            // if no cursor was created, expect that the 
            // the request wasn't for a list, but for an ordinary
            // table which must be found in the _datasets member.
            if (c == null)
  			{
                // Reached only when no factory answered; any type other than DATA_TABLE has no
                // handler and throws.
                if (tableType == Schema_Tables_TableType_DataTable)
                {
                    DataTable table = _data.Tables[tableName];
                    c = new DataTableCursor(_con, table);
                }
                else
                {
                    string msg = string.Format("PelraRo Data Provider unable to find handler for table {0} with table type of {1}.", tableName, tableType);
                    throw new DataException(msg);
                }
            }

            IBreakableCursor b = c as IBreakableCursor;
            if (b != null)
            {
                // This handler removes the cursor from the tracking list once it closes.
                c.Closed += CursorClose;
                _breakableCursors.Add(b);
            }

			return c;
        }

        public IDataCursor CursorFactory(string tableName, CursorMode mode, bool open_incompatible, string nonStandardFileLocation)
        {
            IDataCursor c = null;

            DataTable tables = _data.Tables[Schema_Tables];
            DataRow r = tables.Rows.Find(tableName);
            bool bIsTableFound = false;
            if (r != null)
                bIsTableFound = true;

            // The catalog type is not used here; only IO factories are asked, with this fixed type
            // and the given file location, and other factories are skipped.
            string tableType = "DATA_IO_FILE";

            // offer request to all cursor factories
            // looking for a non-null response
            foreach (ICursorFactory f in _factories)
            {
                if (f is IOCursorFactory)
                {
                    IOCursorFactory ioCF = (IOCursorFactory)f;
                    c = ioCF.CursorFactory(tableName, tableType, mode, open_incompatible, nonStandardFileLocation);
                }
                if (c != null)
                {
                    // A table opened from a nonstandard location is added to the catalog once, so
                    // later name lookups find it.
                    if (!bIsTableFound)
                        AddTableInfoToSchema(new TableSchemaInfo[] { new TableSchemaInfo(tableName, tableType) });
                    break;
                }
            }

            // if no cursor was created, expect that the 
            // the request wasn't for a list, but for an ordinary
            // table which must be found in the _datasets member.
            if (c == null)
            {
                if (tableType == Schema_Tables_TableType_DataTable)
                {
                    DataTable table = _data.Tables[tableName];
                    c = new DataTableCursor(_con, table);
                }
                else
                {
                    string msg = string.Format("PelraRo Data Provider unable to find handler for table {0} with table type of {1}.", tableName, tableType);
                    throw new DataException(msg);
                }
            }

            IBreakableCursor bc = c as IBreakableCursor;

            if (bc != null)
            {
                c.Closed += CursorClose;
                _breakableCursors.Add(bc);
            }

            return c;
        }

        public void SetKeepDataFilesOpen(bool bKeepDataFilesOpen)
        {
            foreach (ICursorFactory f in _factories)
            {
                if (f is IOCursorFactory)
                {
                    IOCursorFactory ioCF = (IOCursorFactory)f;
                    ioCF.SetKeepDataFilesOpen(bKeepDataFilesOpen);
                }
            }
        }

        public IDataConnection Connection
        {
            get { return _con; }
        }

		public void ClearAll()
		{
			// Removes every table, the catalog included, then closes and drops all factories. It
			// then rebuilds an empty catalog that lists only itself.
			_data.Tables.Clear();
			foreach (ICursorFactory f in _factories)
			{
				f.Close();
			}
			_factories.Clear();
            CreateSchemaTables();
            Refresh();
		}

        public void Refresh()
        {
            // Rebuilds the catalog from scratch: clears its rows, then adds one row per DataSet
            // table, followed by the tables each factory reports.
            _data.Tables[Schema_Tables].Clear();

			foreach (DataTable t in _data.Tables)
			{
                AddTableToSchema(t);
			}

			foreach (ICursorFactory f in _factories)
			{
                AddTableInfoToSchema(f.GetTables());
			}
		}

        public IDataCursor Tables()
        {
            // This cursor is not added to the tracking list, so Close does not break it.
            return new DataTableCursor(_con, _data.Tables[Schema_Tables]);
        }

        public void CursorClose(Object sender, EventArgs args)
        {
            // Removes the closed cursor under a lock on the list; a sender not in the list is
            // simply not found.
            lock (_breakableCursors)
            {
                _breakableCursors.Remove((IBreakableCursor)sender);
            }
        }
	}
}
