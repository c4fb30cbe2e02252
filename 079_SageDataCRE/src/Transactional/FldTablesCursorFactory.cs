/*
 * Serves cursors over four system field tables when asked for table type SYSTEM_FIELDS and one of
 * four fixed names. Each table is built on first request through the Tables helpers and cached in
 * a static field. Every factory instance and every cursor therefore shares one DataTable per name.
 * GetTables advertises the same four name/type pairs. CursorFactory returns null for any other
 * type or name.
 */
using System;
using System.Data;

namespace Sage.Data.CRE.Transactional
{
   internal class FldTablesCursorFactory : ICursorFactory
   {
      #region private fields...
      /// <summary>
      /// This connection is passed to every DataTableCursor the factory creates and is not used for
      /// anything else.
      /// </summary>
      private IDataConnection _conn;

      private const string TableType = "SYSTEM_FIELDS";
      private const string TableName_AcctMisc_Fields = "FLD_TS_FIELDS";
      private const string TableName_AcctStandard_Fields = "FLD_STANDARD_FIELDS";
      private const string TableName_AcctMisc_Sections = "FLD_TS_SECTIONS";
      private const string TableName_AcctMisc_CustomLists = "FLD_TS_CUSTOM_LISTS";

      /// <summary>
      /// These static fields are filled lazily by the properties below and persist for the life of
      /// the process.
      /// </summary>
      static DataTable _tsFieldsTable;
      static DataTable _stdFieldsTable;
      static DataTable _tsSectionsTable;
      static DataTable _tsCustomListsTable;
      /// <summary>
      /// Each entry pairs a name with SYSTEM_FIELDS and matches a case in CursorFactory, so every
      /// advertised table can be served.
      /// </summary>
      static TableSchemaInfo[] _tableSchemas = new TableSchemaInfo[]
         {
            new TableSchemaInfo(TableName_AcctMisc_Fields, TableType),
            new TableSchemaInfo(TableName_AcctStandard_Fields, TableType),
            new TableSchemaInfo(TableName_AcctMisc_Sections, TableType),
            new TableSchemaInfo(TableName_AcctMisc_CustomLists, TableType)
         };
      #endregion

      #region FldFactory methods...
      /// <summary>
      /// Ctor
      /// </summary>
      public FldTablesCursorFactory(IDataConnection conn)
      {
         _conn = conn;
      }

      /// <summary>
      /// GetTables...
      /// </summary>
      public TableSchemaInfo[] GetTables()
      {
         // The static array itself is returned, so changing its elements changes what every
         // instance reports.
         return _tableSchemas;
      }

      private static DataTable TSFieldsTable
      {
         get
         {
            // The table is built once and reused. The flag argument is true here and false for the
            // standard fields table.
            if (_tsFieldsTable == null)
               _tsFieldsTable = Tables.SystemFieldsTable(TableName_AcctMisc_Fields, true);
            return _tsFieldsTable;
         }
      }

      private static DataTable StdFieldsTable
      {
         get
         {
            if (_stdFieldsTable == null)
               _stdFieldsTable = Tables.SystemFieldsTable(TableName_AcctStandard_Fields, false);
            return _stdFieldsTable;
         }
      }

      private static DataTable TSSectionsTable
      {
         get
         {
            if (_tsSectionsTable == null)
               _tsSectionsTable = Tables.SystemSectionsTable(TableName_AcctMisc_Sections);
            return _tsSectionsTable;
         }
      }

      private static DataTable TSCustomListsTable
      {
         get
         {
            if (_tsCustomListsTable == null)
               _tsCustomListsTable = Tables.SystemCustomListsTable(TableName_AcctMisc_CustomLists);
            return _tsCustomListsTable;
         }
      }
      /// <summary>
      /// CursorFactory - returns a cursor over the requested system fields table, or null if the table is not handled here.
      /// </summary>
      public IDataCursor CursorFactory(
          String tableName,
          String tableType,
          CursorMode mode,
          Boolean open_incompatible)
      {
         // The type is compared exactly, case included, before the name is examined.
         if (tableType != TableType)
            return null;
         else
         {
            DataTable table = null;

            // Names must match exactly, case included. An unknown name leaves the table null, so
            // null is returned.
            switch (tableName)
            {
               case TableName_AcctMisc_Fields:
                  table = TSFieldsTable;
                  break;
               case TableName_AcctStandard_Fields:
                  table = StdFieldsTable;
                  break;
               case TableName_AcctMisc_Sections:
                  table = TSSectionsTable;
                  break;
               case TableName_AcctMisc_CustomLists:
                  table = TSCustomListsTable;
                  break;
            }
              
            IDataCursor crsr = null;
            if (table != null)
            {
               // Each call creates a new cursor, but all cursors for one name wrap the same cached
               // table.
               crsr = new DataTableCursor(_conn, table);
            }
            return crsr;
         }
      }

      /// <summary>
      /// Close
      /// </summary>
      public void Close()
      {
      }
      #endregion
   }
}
