/*
 * Maps rows of the dbo.PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST table to a record class with
 * length-checked properties, plus static query methods and their helper types. Simple selects call
 * stored procedures named after the table and one column. Criteria selects build SQL text from
 * WhereTerms and OrderByTerms, collect the matching _Id values in a table variable, then run the
 * _Ids procedure to return full rows. Every row goes through the positional Read, which fills
 * properties in a fixed 17-column order and enrolls the item in the reader's transaction. The
 * enhanced-list query also joins the _HRS_WORKED_CACHE table and copies its columns into each
 * item's DynamicFieldValues.
 */
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;
using System;

namespace Sage.ALLAREL.dbo
{
  /// <summary>
  /// _Id, _RowVersion, _Modified and Database are inherited members; the setters below and Read
  /// write them. Each row is identified by a Guid _Id, which PrimaryKey wraps.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Thoth", "1.0.0.0")]
  public class PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST : global::Sage.SQL.GuidRecord, global::Sage.PersistentStorage.Interfaces.IPOCOCommon
  {
    #region Private data members

    /// <summary>
    /// Backing fields are only touched by their properties. Assigning a field directly skips both
    /// the length check and the _Modified stamp.
    /// </summary>
    private int? _Field_Report_Index;
    private int? _Subcontractor_Index;
    private string _Trade;
    private bool? _FR_SUB_UD_Chk;
    private DateTime? _FR_SUB_UD_Dt;
    private decimal? _FR_SUB_UD_Num;
    private string _FR_SUB_UD_Txt;
    private string _Operator_Stamp;
    private DateTime? _DateTime_Stamp;
    private string _Row_ID;
    private string _Row_Version;
    private string _Subcontractor_Notes;
    private string _Subcontractor_Contact_ID;
    private string _Subcontractor_Contact_Name;
    private int? __AttachmentsCount;

    /// <summary>
    /// Counting query for the paged enhanced-list path. It uses the same LEFT JOIN as
    /// DynamicFieldSelectSQL, so a WHERE clause naming cache columns is valid in both, and the
    /// total counts the same joined rows that the id insert selects.
    /// </summary>
    private const string DynamicFieldCountSQL = "\r\nSELECT\r\n    COUNT_BIG(*)\r\nFROM\r\n    [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST]\r\nLEFT JOIN\r\n    [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_HRS_WORKED_CACHE] ON [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_HRS_WORKED_CACHE].[_Subcontractor_Index] = [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST].[Subcontractor_Index]\r\n";
    /// <summary>
    /// The WHERE and ORDER BY text is appended after this FROM clause when the batch is formatted.
    /// </summary>
    private const string DynamicFieldSelectSQL = "\r\nSELECT\r\n    [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST].[_Id]\r\nFROM\r\n    [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST]\r\nLEFT JOIN\r\n    [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_HRS_WORKED_CACHE] ON [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_HRS_WORKED_CACHE].[_Subcontractor_Index] = [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST].[Subcontractor_Index]\r\n";
    private const string DynamicFieldLoadSQL = "\r\nSELECT\r\n    [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST].[_Id] [PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST__Id],\r\n    [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_HRS_WORKED_CACHE].*\r\nFROM\r\n    [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_HRS_WORKED_CACHE]\r\nJOIN\r\n    [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST] ON [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST].[Subcontractor_Index] = [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_HRS_WORKED_CACHE].[_Subcontractor_Index]\r\nJOIN\r\n    @_Ids [_Ids] ON [_Ids].[Id] = [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST].[_Id]\r\n";
    /// <summary>
    /// Equals the literal 4 that ReadDynamicColumns uses as the first column it copies.
    /// </summary>
    private const int DynamicFieldLoadColumnSkipCount = 4;

    #endregion // Private data members

    #region Properties - Non-derived

    /// <summary>
    /// The underscore name is hidden from JSON, so FieldReportIndex below is the name that gets
    /// serialized. Every setter in this region stamps _Modified with UTC now, including the
    /// assignments Read makes while loading a row.
    /// </summary>
    [global::Newtonsoft.Json.JsonIgnore]
    public int? Field_Report_Index
    {
      get
      {
        return _Field_Report_Index;
      }
      set
      {
        _Field_Report_Index = value;
        _Modified = DateTime.UtcNow;
      }
    }

    /// <summary>
    /// Alias that forwards to Field_Report_Index, so the setter's stamp still applies.
    /// GetSQLColumnNameFromMobilePropertyName maps this name back to the SQL column.
    /// </summary>
    public int? FieldReportIndex
    {
      get
      {
        return Field_Report_Index;
      }
      set
      {
        Field_Report_Index = value;
      }
    }

    [global::Newtonsoft.Json.JsonIgnore]
    public int? Subcontractor_Index
    {
      get
      {
        return _Subcontractor_Index;
      }
      set
      {
        _Subcontractor_Index = value;
        _Modified = DateTime.UtcNow;
      }
    }

    public int? SubcontractorIndex
    {
      get
      {
        return Subcontractor_Index;
      }
      set
      {
        Subcontractor_Index = value;
      }
    }

    /// <summary>
    /// Has no JsonIgnore and no alias, so it serializes under its own name. Null is accepted. A
    /// non-null value longer than 35 characters throws before the field or _Modified changes; for
    /// example, a 36-character string leaves the old value in place. The limit equals the length in
    /// ColumnInformation.Trade.
    /// </summary>
    public string Trade
    {
      get
      {
        return _Trade;
      }
      set
      {
        if (null != value)
        {
          if (value.Length > 35)
          {
            throw new ArgumentOutOfRangeException("Trade", "Sage.SUDA.dbo.PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.Trade.Length cannot be greater than 35.");
          }
        }
        _Trade = value;
        _Modified = DateTime.UtcNow;
      }
    }

    /// <summary>
    /// The FR_SUB_UD fields follow the same pattern: each is hidden from JSON and has an alias
    /// without underscores that forwards through this setter.
    /// </summary>
    [global::Newtonsoft.Json.JsonIgnore]
    public bool? FR_SUB_UD_Chk
    {
      get
      {
        return _FR_SUB_UD_Chk;
      }
      set
      {
        _FR_SUB_UD_Chk = value;
        _Modified = DateTime.UtcNow;
      }
    }

    public bool? FRSUBUDChk
    {
      get
      {
        return FR_SUB_UD_Chk;
      }
      set
      {
        FR_SUB_UD_Chk = value;
      }
    }

    [global::Newtonsoft.Json.JsonIgnore]
    public DateTime? FR_SUB_UD_Dt
    {
      get
      {
        return _FR_SUB_UD_Dt;
      }
      set
      {
        _FR_SUB_UD_Dt = value;
        _Modified = DateTime.UtcNow;
      }
    }

    public DateTime? FRSUBUDDt
    {
      get
      {
        return FR_SUB_UD_Dt;
      }
      set
      {
        FR_SUB_UD_Dt = value;
      }
    }

    [global::Newtonsoft.Json.JsonIgnore]
    public decimal? FR_SUB_UD_Num
    {
      get
      {
        return _FR_SUB_UD_Num;
      }
      set
      {
        _FR_SUB_UD_Num = value;
        _Modified = DateTime.UtcNow;
      }
    }

    public decimal? FRSUBUDNum
    {
      get
      {
        return FR_SUB_UD_Num;
      }
      set
      {
        FR_SUB_UD_Num = value;
      }
    }

    /// <summary>
    /// Limit of 105 characters, matching ColumnInformation.FR_SUB_UD_Txt. A longer non-null value
    /// throws and leaves the current value and _Modified unchanged.
    /// </summary>
    [global::Newtonsoft.Json.JsonIgnore]
    public string FR_SUB_UD_Txt
    {
      get
      {
        return _FR_SUB_UD_Txt;
      }
      set
      {
        if (null != value)
        {
          if (value.Length > 105)
          {
            throw new ArgumentOutOfRangeException("FR_SUB_UD_Txt", "Sage.SUDA.dbo.PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.FR_SUB_UD_Txt.Length cannot be greater than 105.");
          }
        }
        _FR_SUB_UD_Txt = value;
        _Modified = DateTime.UtcNow;
      }
    }

    public string FRSUBUDTxt
    {
      get
      {
        return FR_SUB_UD_Txt;
      }
      set
      {
        FR_SUB_UD_Txt = value;
      }
    }

    /// <summary>
    /// Limit of 25 characters. The check runs before assignment, so a rejected value changes
    /// nothing.
    /// </summary>
    [global::Newtonsoft.Json.JsonIgnore]
    public string Operator_Stamp
    {
      get
      {
        return _Operator_Stamp;
      }
      set
      {
        if (null != value)
        {
          if (value.Length > 25)
          {
            throw new ArgumentOutOfRangeException("Operator_Stamp", "Sage.SUDA.dbo.PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.Operator_Stamp.Length cannot be greater than 25.");
          }
        }
        _Operator_Stamp = value;
        _Modified = DateTime.UtcNow;
      }
    }

    public string OperatorStamp
    {
      get
      {
        return Operator_Stamp;
      }
      set
      {
        Operator_Stamp = value;
      }
    }

    /// <summary>
    /// Stores the DateTime exactly as given, with no kind conversion. By contrast, _Modified is
    /// always set from UTC now.
    /// </summary>
    [global::Newtonsoft.Json.JsonIgnore]
    public DateTime? DateTime_Stamp
    {
      get
      {
        return _DateTime_Stamp;
      }
      set
      {
        _DateTime_Stamp = value;
        _Modified = DateTime.UtcNow;
      }
    }

    public DateTime? DateTimeStamp
    {
      get
      {
        return DateTime_Stamp;
      }
      set
      {
        DateTime_Stamp = value;
      }
    }

    /// <summary>
    /// Has no alias and is serialized under its own name. Limit of 41 characters. This is the
    /// lookup value for SelectOne_By_Row_ID.
    /// </summary>
    public string Row_ID
    {
      get
      {
        return _Row_ID;
      }
      set
      {
        if (null != value)
        {
          if (value.Length > 41)
          {
            throw new ArgumentOutOfRangeException("Row_ID", "Sage.SUDA.dbo.PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.Row_ID.Length cannot be greater than 41.");
          }
        }
        _Row_ID = value;
        _Modified = DateTime.UtcNow;
      }
    }

    /// <summary>
    /// Text column with a 25-character limit. It is separate from the inherited 8-byte _RowVersion
    /// that Read takes from column 1.
    /// </summary>
    public string Row_Version
    {
      get
      {
        return _Row_Version;
      }
      set
      {
        if (null != value)
        {
          if (value.Length > 25)
          {
            throw new ArgumentOutOfRangeException("Row_Version", "Sage.SUDA.dbo.PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.Row_Version.Length cannot be greater than 25.");
          }
        }
        _Row_Version = value;
        _Modified = DateTime.UtcNow;
      }
    }

    /// <summary>
    /// No length check here, and the ColumnInformation entry has no length either.
    /// </summary>
    [global::Newtonsoft.Json.JsonIgnore]
    public string Subcontractor_Notes
    {
      get
      {
        return _Subcontractor_Notes;
      }
      set
      {
        _Subcontractor_Notes = value;
        _Modified = DateTime.UtcNow;
      }
    }

    public string SubcontractorNotes
    {
      get
      {
        return Subcontractor_Notes;
      }
      set
      {
        Subcontractor_Notes = value;
      }
    }

    /// <summary>
    /// Limit of 41 characters, matching ColumnInformation.Subcontractor_Contact_ID.
    /// </summary>
    [global::Newtonsoft.Json.JsonIgnore]
    public string Subcontractor_Contact_ID
    {
      get
      {
        return _Subcontractor_Contact_ID;
      }
      set
      {
        if (null != value)
        {
          if (value.Length > 41)
          {
            throw new ArgumentOutOfRangeException("Subcontractor_Contact_ID", "Sage.SUDA.dbo.PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.Subcontractor_Contact_ID.Length cannot be greater than 41.");
          }
        }
        _Subcontractor_Contact_ID = value;
        _Modified = DateTime.UtcNow;
      }
    }

    public string SubcontractorContactID
    {
      get
      {
        return Subcontractor_Contact_ID;
      }
      set
      {
        Subcontractor_Contact_ID = value;
      }
    }

    /// <summary>
    /// Limit of 69 characters, matching ColumnInformation.Subcontractor_Contact_Name.
    /// </summary>
    [global::Newtonsoft.Json.JsonIgnore]
    public string Subcontractor_Contact_Name
    {
      get
      {
        return _Subcontractor_Contact_Name;
      }
      set
      {
        if (null != value)
        {
          if (value.Length > 69)
          {
            throw new ArgumentOutOfRangeException("Subcontractor_Contact_Name", "Sage.SUDA.dbo.PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.Subcontractor_Contact_Name.Length cannot be greater than 69.");
          }
        }
        _Subcontractor_Contact_Name = value;
        _Modified = DateTime.UtcNow;
      }
    }

    public string SubcontractorContactName
    {
      get
      {
        return Subcontractor_Contact_Name;
      }
      set
      {
        Subcontractor_Contact_Name = value;
      }
    }

    /// <summary>
    /// Has no alias and no JsonIgnore. It is a SQLColumns member but not an IndexedSQLColumns
    /// member, so WhereTerms.Add rejects it by name while OrderByTerms accepts it.
    /// </summary>
    public int? _AttachmentsCount
    {
      get
      {
        return __AttachmentsCount;
      }
      set
      {
        __AttachmentsCount = value;
        _Modified = DateTime.UtcNow;
      }
    }

    #endregion // Properties - Non-derived

    /// <summary>
    /// Recognises cache-table columns by suffix alone. A name ending _Head_Count becomes an Int
    /// column and one ending _Hours_Worked a Decimal column; for example, X_Hours_Worked gives a
    /// Decimal column named X_Hours_Worked. Anything else returns null, which callers read as an
    /// ordinary column of this table. A null name throws from EndsWith.
    /// </summary>
    private static Sage.SQL.Column GetDynamicSQLColumn(string columnName)
    {
      if (columnName.EndsWith("_Head_Count"))
      {
        return new Sage.SQL.Column(columnName, Sage.SQL.Datatype.Int);
      }
      else if (columnName.EndsWith("_Hours_Worked"))
      {
        return new Sage.SQL.Column(columnName, Sage.SQL.Datatype.Decimal);
      }
      return null;
    }
    /// <summary>
    /// Reads a value copied by ReadDynamicColumns, matching names case-sensitively. It returns null
    /// when the name was never loaded, for example on items fetched by any other select or whose
    /// column prefix was filtered out.
    /// </summary>
    public object GetDynamicField(string name)
    {
      object result = null;
      if (DynamicFieldValues.TryGetValue(name, out result))
        return result;

      return null;
    }

    /// <summary>
    /// Consumes the last two result sets of SelectEnhancedListAndDynamicFields_WithCriteriaOrderBy.
    /// The first is the single string from GetCustomListByCode, which acts as the column filter;
    /// the second holds the joined cache rows. The reader must already be on the first of these.
    /// </summary>
    private static void ReadDynamicColumns(Sage.SQL.Reader reader, EnhancedList items)
    {
      var caseStatement = string.Empty;
      // If that set has no row, caseStatement stays empty, and every column with a non-empty
      // prefix is skipped below.
      if (reader.HasRows && reader.Read())
        caseStatement = reader.GetString(0);

      // When there is no further result set, nothing is loaded and the list keeps its empty
      // metadata dictionary.
      if (reader.NextResult())
      {
        // Replaces the list's metadata dictionary with one built from the reader, using the same
        // starting offset 4 as the value loop below.
        items.DynamicFieldMetaData = Sage.SQL.Column.FromReader(reader, 4);
        if (reader.HasRows)
        {
          while (reader.Read())
          {
            var Id = reader.GetGuid(0);
            // The indexer throws KeyNotFoundException for an id missing from By_Id. The load SQL
            // joins on @_Ids, the same ids passed to the _Ids procedure whose rows filled By_Id.
            var item = items.By_Id[Id];
            // Columns 0 to 3 are not copied; column 0 is the aliased record id.
            for (var i = 4; i < reader.FieldCount; ++i)
            {
              var columnName = reader.ColumnName(i);
              var value = reader.GetValue(i);
              // The text before the first underscore is the filter key; for example, X_Head_Count
              // gives X. The column is kept when caseStatement contains that text anywhere as a
              // substring.
              var tableName = columnName.Split(new[] { '_' })[0];
              if (!caseStatement.Contains(tableName))
                continue;
              // Dictionary.Add throws if the same item receives the same column twice. That
              // happens when the cache holds more than one row for that item's
              // Subcontractor_Index, because each such row joins to the same id.
              item.DynamicFieldValues.Add(columnName, value);
            }
          }
        }
      }
    }

    /// <summary>
    /// Runs one batch and reads its result sets in order: an optional count, the full rows from the
    /// _Ids procedure, the GetCustomListByCode string, and the joined cache rows. whereTerms may
    /// name cache columns because the id query LEFT JOINs the cache table. The total ends up in
    /// orderBy.TotalRowCount and in the result.
    /// </summary>
    public static EnhancedList SelectEnhancedListAndDynamicFields_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, params SubTable[] subTables)
    {
      var result = new EnhancedList();
      using (var command = transaction.CreateCommand())
      {
        // Sub-table names are bound to the command before any SQL runs.
        Sage.SQL.Table.BindTables(command, subTables);

        // A null criteria becomes an empty WhereTerms, whose ToString is empty, so no WHERE clause
        // is emitted.
        if (null == whereTerms)
          whereTerms = new WhereTerms();

        // The default orders by _Id without paging, so no OFFSET/FETCH is appended.
        if (null == orderBy)
        {
          orderBy = new OrderByTerms(0, int.MaxValue);
          orderBy.Add(ColumnInformation._Id.Name);
        }

        // Same condition OrderByTerms.ToString uses, so the count query appears exactly when
        // OFFSET/FETCH does. For example, Skip 20 with Take 10 is paged, while Skip 0 with Take
        // int.MaxValue is not.
        var paging = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

        // Parameters from every term, including nested groups, are bound on the same command that
        // runs the WHERE text produced below.
        whereTerms.BindParameters(command);

        var now = string.Empty;
        // @Now and @NowDate are declared only when some term, at any nesting depth, asks for them.
        if (whereTerms.NeedsDateNow())
          now = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

        var count = string.Empty;

        // The count uses the joined FROM and the WHERE clause but no ORDER BY, so it covers all
        // pages.
        if (paging)
          count = string.Format("{0} {1};", DynamicFieldCountSQL, whereTerms);

        // {2} holds the date declarations and {3} the optional count. {4}, {0} and {1} form the id
        // insert from FROM, WHERE and ORDER BY. The _Ids procedure and the custom-list lookup
        // follow, and {5} is the cache load with a trailing semicolon.
        var sql = string.Format(@"
{2}
{3}
DECLARE @_Ids [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.Ids¦T];
INSERT INTO @_Ids([Id]) {4} {0} {1};
EXEC [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST¦B¦_Ids] @_Ids;

SELECT [dbo].[GetCustomListByCode](591);

{5};", whereTerms, orderBy, now, count, DynamicFieldSelectSQL, DynamicFieldLoadSQL);

        // Applied once to the fully formatted batch, so text from every fragment passes through
        // it.
        sql = transaction.Connection.Database.AdjustCollation(sql);

        // Result sets must be read in batch order, and each NextResult moves one set forward.
        using (var reader = command.ExecuteQuery(sql))
        {
          if (paging)
          {
            // COUNT_BIG returns bigint, which is read as Int64.
            if (reader.HasRows && reader.Read())
              orderBy.TotalRowCount = reader.GetInt64(0);

            // NextResult advances even when the row set is empty, so the following NextResult
            // still lands on the custom-list string.
            if (reader.NextResult() && reader.HasRows)
              Read(reader, result, subTables);

            if (reader.NextResult())
              ReadDynamicColumns(reader, result);
          }
          else
          {
            if (reader.HasRows)
              Read(reader, result, subTables);

            if (reader.NextResult())
              ReadDynamicColumns(reader, result);

            // Without paging, every matching row was read, so the loaded count is the total.
            orderBy.TotalRowCount = result.Count;
          }
        }
      }

      // orderBy may be the default created above when the caller passed null; its total is copied
      // here either way.
      result.TotalRowCount = orderBy.TotalRowCount;
      return result;
    }

    /// <summary>
    /// Fills both the ordered list and By_Id, which ReadDynamicColumns later uses to attach cache
    /// values to the right item. A duplicate id throws from SortedDictionary.Add.
    /// </summary>
    private static void Read(Sage.SQL.Reader reader, EnhancedList orderedResult, params Sage.SQL.Table[] subTables)
    {
      while (reader.Read())
      {
        var columnIndex = 0;
        var item = new PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST();
          // Database is set before the positional Read, which enrolls the item in the reader's
          // transaction.
          item.Database = reader.Command.Transaction.Connection.Database;
        Read(reader, item, ref columnIndex);
        orderedResult.By_Id.Add(item._Id, item);
        orderedResult.Add(item);
      }
    }

    /// <summary>
    /// Per-item cache values keyed by column name, filled only by ReadDynamicColumns. The field is
    /// readonly, but the dictionary itself can still be changed.
    /// </summary>
    public readonly Dictionary<string, object> DynamicFieldValues = new Dictionary<string, object>();

    /// <summary>
    /// Pages the whole table through the S procedure with _Skip and _Take; the defaults cover every
    /// row. Rows come back keyed by primary key. _Dirty is cleared last so the new container
    /// reports clean unless one of its rows reports dirty.
    /// </summary>
    public static PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
    {
      var result = new PrimaryKeyContainer();
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST¦S]"))
        {
          if (reader.HasRows)
            Read(reader, result);
        }
      }

      result._Dirty = false;
      return result;
    }

    /// <summary>
    /// Same procedure and paging as Select, but keeps the procedure's row order in a List instead
    /// of ordering by key.
    /// </summary>
    public static List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> SelectList(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
    {
      var result = new List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST>();
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST¦S]"))
        {
          if (reader.HasRows)
            Read(reader, result);
        }
      }

      return result;
    }

    /// <summary>
    /// Returns the first row from the _Id procedure, or null when there is none. Any further rows
    /// are not read.
    /// </summary>
    public static PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST SelectOne_By_Id(Sage.SQL.Transaction transaction, Guid id)
    {
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("_Id", id);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST¦B¦_Id]"))
        {
          if (reader.HasRows && reader.Read())
          {
            var result = new PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST();
            Read(reader, result);
            return result;
          }
        }
      }

      return null;
    }

    /// <summary>
    /// Binds one value under the column's own parameter name, plus _Skip and _Take, and calls the B
    /// procedure named after that column. The value may be null; what null matches is decided in
    /// SQL by that procedure. Results are keyed by primary key.
    /// </summary>
    public static PrimaryKeyContainer Select_By_Field_Report_Index(Sage.SQL.Transaction transaction, int? Field_Report_Index, int skip = 0, int take = int.MaxValue)
    {
      var result = new PrimaryKeyContainer();
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("Field_Report_Index", Field_Report_Index);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST¦B¦Field_Report_Index]"))
        {
          if (reader.HasRows)
            Read(reader, result);
        }
      }

      return result;
    }

    /// <summary>
    /// Same pattern as Select_By_Field_Report_Index, filtering on Subcontractor_Index.
    /// </summary>
    public static PrimaryKeyContainer Select_By_Subcontractor_Index(Sage.SQL.Transaction transaction, int? Subcontractor_Index, int skip = 0, int take = int.MaxValue)
    {
      var result = new PrimaryKeyContainer();
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("Subcontractor_Index", Subcontractor_Index);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST¦B¦Subcontractor_Index]"))
        {
          if (reader.HasRows)
            Read(reader, result);
        }
      }

      return result;
    }

    /// <summary>
    /// Same pattern for Trade. The string is bound as given, with no length check at this point.
    /// </summary>
    public static PrimaryKeyContainer Select_By_Trade(Sage.SQL.Transaction transaction, string Trade, int skip = 0, int take = int.MaxValue)
    {
      var result = new PrimaryKeyContainer();
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("Trade", Trade);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST¦B¦Trade]"))
        {
          if (reader.HasRows)
            Read(reader, result);
        }
      }

      return result;
    }

    public static PrimaryKeyContainer Select_By_FR_SUB_UD_Chk(Sage.SQL.Transaction transaction, bool? FR_SUB_UD_Chk, int skip = 0, int take = int.MaxValue)
    {
      var result = new PrimaryKeyContainer();
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("FR_SUB_UD_Chk", FR_SUB_UD_Chk);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST¦B¦FR_SUB_UD_Chk]"))
        {
          if (reader.HasRows)
            Read(reader, result);
        }
      }

      return result;
    }

    public static PrimaryKeyContainer Select_By_FR_SUB_UD_Dt(Sage.SQL.Transaction transaction, DateTime? FR_SUB_UD_Dt, int skip = 0, int take = int.MaxValue)
    {
      var result = new PrimaryKeyContainer();
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("FR_SUB_UD_Dt", FR_SUB_UD_Dt);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST¦B¦FR_SUB_UD_Dt]"))
        {
          if (reader.HasRows)
            Read(reader, result);
        }
      }

      return result;
    }

    public static PrimaryKeyContainer Select_By_FR_SUB_UD_Num(Sage.SQL.Transaction transaction, decimal? FR_SUB_UD_Num, int skip = 0, int take = int.MaxValue)
    {
      var result = new PrimaryKeyContainer();
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("FR_SUB_UD_Num", FR_SUB_UD_Num);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST¦B¦FR_SUB_UD_Num]"))
        {
          if (reader.HasRows)
            Read(reader, result);
        }
      }

      return result;
    }

    public static PrimaryKeyContainer Select_By_FR_SUB_UD_Txt(Sage.SQL.Transaction transaction, string FR_SUB_UD_Txt, int skip = 0, int take = int.MaxValue)
    {
      var result = new PrimaryKeyContainer();
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("FR_SUB_UD_Txt", FR_SUB_UD_Txt);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST¦B¦FR_SUB_UD_Txt]"))
        {
          if (reader.HasRows)
            Read(reader, result);
        }
      }

      return result;
    }

    public static PrimaryKeyContainer Select_By_Operator_Stamp(Sage.SQL.Transaction transaction, string Operator_Stamp, int skip = 0, int take = int.MaxValue)
    {
      var result = new PrimaryKeyContainer();
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("Operator_Stamp", Operator_Stamp);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST¦B¦Operator_Stamp]"))
        {
          if (reader.HasRows)
            Read(reader, result);
        }
      }

      return result;
    }

    public static PrimaryKeyContainer Select_By_DateTime_Stamp(Sage.SQL.Transaction transaction, DateTime? DateTime_Stamp, int skip = 0, int take = int.MaxValue)
    {
      var result = new PrimaryKeyContainer();
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("DateTime_Stamp", DateTime_Stamp);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST¦B¦DateTime_Stamp]"))
        {
          if (reader.HasRows)
            Read(reader, result);
        }
      }

      return result;
    }

    public static PrimaryKeyContainer Select_By_Subcontractor_Notes(Sage.SQL.Transaction transaction, string Subcontractor_Notes, int skip = 0, int take = int.MaxValue)
    {
      var result = new PrimaryKeyContainer();
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("Subcontractor_Notes", Subcontractor_Notes);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST¦B¦Subcontractor_Notes]"))
        {
          if (reader.HasRows)
            Read(reader, result);
        }
      }

      return result;
    }

    public static PrimaryKeyContainer Select_By_Subcontractor_Contact_ID(Sage.SQL.Transaction transaction, string Subcontractor_Contact_ID, int skip = 0, int take = int.MaxValue)
    {
      var result = new PrimaryKeyContainer();
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("Subcontractor_Contact_ID", Subcontractor_Contact_ID);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST¦B¦Subcontractor_Contact_ID]"))
        {
          if (reader.HasRows)
            Read(reader, result);
        }
      }

      return result;
    }

    public static PrimaryKeyContainer Select_By_Subcontractor_Contact_Name(Sage.SQL.Transaction transaction, string Subcontractor_Contact_Name, int skip = 0, int take = int.MaxValue)
    {
      var result = new PrimaryKeyContainer();
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("Subcontractor_Contact_Name", Subcontractor_Contact_Name);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST¦B¦Subcontractor_Contact_Name]"))
        {
          if (reader.HasRows)
            Read(reader, result);
        }
      }

      return result;
    }

    /// <summary>
    /// Asks the procedure for a single row (_Skip 0, _Take 1) and returns it, or null when no row
    /// has that Row_ID.
    /// </summary>
    public static PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST SelectOne_By_Row_ID(Sage.SQL.Transaction transaction, string Row_ID)
    {
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("Row_ID", Row_ID);
        command.SetParameter("_Skip", 0);
        command.SetParameter("_Take", 1);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST¦B¦Row_ID]"))
        {
          if (reader.HasRows && reader.Read())
          {
            var result = new PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST();
            Read(reader, result);
            return result;
          }
        }
      }

      return null;
    }

    /// <summary>
    /// The SelectList_By_ methods call the same B procedures as the Select_By_ methods but keep the
    /// returned order in a List.
    /// </summary>
    public static List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> SelectList_By_Field_Report_Index(Sage.SQL.Transaction transaction, int? Field_Report_Index, int skip = 0, int take = int.MaxValue)
    {
      var result = new List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST>();
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("Field_Report_Index", Field_Report_Index);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST¦B¦Field_Report_Index]"))
        {
          if (reader.HasRows)
            Read(reader, result);
        }
      }

      return result;
    }

    public static List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> SelectList_By_Subcontractor_Index(Sage.SQL.Transaction transaction, int? Subcontractor_Index, int skip = 0, int take = int.MaxValue)
    {
      var result = new List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST>();
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("Subcontractor_Index", Subcontractor_Index);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST¦B¦Subcontractor_Index]"))
        {
          if (reader.HasRows)
            Read(reader, result);
        }
      }

      return result;
    }

    public static List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> SelectList_By_Trade(Sage.SQL.Transaction transaction, string Trade, int skip = 0, int take = int.MaxValue)
    {
      var result = new List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST>();
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("Trade", Trade);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST¦B¦Trade]"))
        {
          if (reader.HasRows)
            Read(reader, result);
        }
      }

      return result;
    }

    public static List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> SelectList_By_FR_SUB_UD_Chk(Sage.SQL.Transaction transaction, bool? FR_SUB_UD_Chk, int skip = 0, int take = int.MaxValue)
    {
      var result = new List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST>();
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("FR_SUB_UD_Chk", FR_SUB_UD_Chk);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST¦B¦FR_SUB_UD_Chk]"))
        {
          if (reader.HasRows)
            Read(reader, result);
        }
      }

      return result;
    }

    public static List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> SelectList_By_FR_SUB_UD_Dt(Sage.SQL.Transaction transaction, DateTime? FR_SUB_UD_Dt, int skip = 0, int take = int.MaxValue)
    {
      var result = new List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST>();
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("FR_SUB_UD_Dt", FR_SUB_UD_Dt);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST¦B¦FR_SUB_UD_Dt]"))
        {
          if (reader.HasRows)
            Read(reader, result);
        }
      }

      return result;
    }

    public static List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> SelectList_By_FR_SUB_UD_Num(Sage.SQL.Transaction transaction, decimal? FR_SUB_UD_Num, int skip = 0, int take = int.MaxValue)
    {
      var result = new List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST>();
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("FR_SUB_UD_Num", FR_SUB_UD_Num);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST¦B¦FR_SUB_UD_Num]"))
        {
          if (reader.HasRows)
            Read(reader, result);
        }
      }

      return result;
    }

    public static List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> SelectList_By_FR_SUB_UD_Txt(Sage.SQL.Transaction transaction, string FR_SUB_UD_Txt, int skip = 0, int take = int.MaxValue)
    {
      var result = new List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST>();
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("FR_SUB_UD_Txt", FR_SUB_UD_Txt);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST¦B¦FR_SUB_UD_Txt]"))
        {
          if (reader.HasRows)
            Read(reader, result);
        }
      }

      return result;
    }

    public static List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> SelectList_By_Operator_Stamp(Sage.SQL.Transaction transaction, string Operator_Stamp, int skip = 0, int take = int.MaxValue)
    {
      var result = new List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST>();
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("Operator_Stamp", Operator_Stamp);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST¦B¦Operator_Stamp]"))
        {
          if (reader.HasRows)
            Read(reader, result);
        }
      }

      return result;
    }

    public static List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> SelectList_By_DateTime_Stamp(Sage.SQL.Transaction transaction, DateTime? DateTime_Stamp, int skip = 0, int take = int.MaxValue)
    {
      var result = new List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST>();
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("DateTime_Stamp", DateTime_Stamp);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST¦B¦DateTime_Stamp]"))
        {
          if (reader.HasRows)
            Read(reader, result);
        }
      }

      return result;
    }

    public static List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> SelectList_By_Subcontractor_Notes(Sage.SQL.Transaction transaction, string Subcontractor_Notes, int skip = 0, int take = int.MaxValue)
    {
      var result = new List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST>();
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("Subcontractor_Notes", Subcontractor_Notes);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST¦B¦Subcontractor_Notes]"))
        {
          if (reader.HasRows)
            Read(reader, result);
        }
      }

      return result;
    }

    public static List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> SelectList_By_Subcontractor_Contact_ID(Sage.SQL.Transaction transaction, string Subcontractor_Contact_ID, int skip = 0, int take = int.MaxValue)
    {
      var result = new List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST>();
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("Subcontractor_Contact_ID", Subcontractor_Contact_ID);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST¦B¦Subcontractor_Contact_ID]"))
        {
          if (reader.HasRows)
            Read(reader, result);
        }
      }

      return result;
    }

    public static List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> SelectList_By_Subcontractor_Contact_Name(Sage.SQL.Transaction transaction, string Subcontractor_Contact_Name, int skip = 0, int take = int.MaxValue)
    {
      var result = new List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST>();
      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("Subcontractor_Contact_Name", Subcontractor_Contact_Name);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST¦B¦Subcontractor_Contact_Name]"))
        {
          if (reader.HasRows)
            Read(reader, result);
        }
      }

      return result;
    }

    public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
    {
      var result = new PrimaryKeyContainer();
      using (var command = transaction.CreateCommand())
      {
        if (null == whereTerms)
          whereTerms = new WhereTerms();

        if (null == orderBy)
        {
          orderBy = new OrderByTerms(0, int.MaxValue);
          orderBy.Add(ColumnInformation._Id.Name);
        }

        // Same paging test as OrderByTerms.ToString, so the count set is present exactly when
        // OFFSET/FETCH is.
        var paging = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

        whereTerms.BindParameters(command);

        var now = string.Empty;
        if (whereTerms.NeedsDateNow())
          now = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

        var count = string.Empty;

        // Counting uses the same WHERE clause without ordering or OFFSET, giving the total across
        // all pages.
        if (paging)
          count = string.Format(@"SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST] {0};", whereTerms);

        var sql = string.Format(@"
{2}
{3}
DECLARE @_Ids [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST] {0} {1};
EXEC [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST¦B¦_Ids] @_Ids;

    ", whereTerms, orderBy, now, count);

        // The whole batch passes through AdjustCollation after formatting.
        sql = transaction.Connection.Database.AdjustCollation(sql);

        using (var reader = command.ExecuteQuery(sql))
        {
          if (paging)
          {
            if (reader.HasRows && reader.Read())
              orderBy.TotalRowCount = reader.GetInt64(0);

            // A page past the last match returns no rows. The count already stored on orderBy is
            // kept, and the empty container is returned.
            if (!reader.NextResult() || !reader.HasRows)
              return result;
            Read(reader, result);
          }
          else
          {
            if (reader.HasRows)
              Read(reader, result);

            // Without paging, every match was loaded, so the loaded count is the total.
            orderBy.TotalRowCount = result.Count;
          }
        }
      }

      return result;
    }
    /// <summary>
    /// Same batch as Select_WithCriteriaOrderBy, but read into a List so the ORDER BY order is
    /// kept.
    /// </summary>
    public static List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> SelectList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
    {
      var result = new List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST>();
      using (var command = transaction.CreateCommand())
      {
        if (null == whereTerms)
          whereTerms = new WhereTerms();

        if (null == orderBy)
        {
          orderBy = new OrderByTerms(0, int.MaxValue);
          orderBy.Add(ColumnInformation._Id.Name);
        }

        var paging = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

        whereTerms.BindParameters(command);

        var now = string.Empty;
        if (whereTerms.NeedsDateNow())
          now = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

        var count = string.Empty;

        if (paging)
          count = string.Format(@"SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST] {0};", whereTerms);

        var sql = string.Format(@"
{2}
{3}
DECLARE @_Ids [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST] {0} {1};
EXEC [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST¦B¦_Ids] @_Ids;

    ", whereTerms, orderBy, now, count);

        sql = transaction.Connection.Database.AdjustCollation(sql);

        using (var reader = command.ExecuteQuery(sql))
        {
          if (paging)
          {
            if (reader.HasRows && reader.Read())
              orderBy.TotalRowCount = reader.GetInt64(0);

            if (!reader.NextResult() || !reader.HasRows)
              return result;
            Read(reader, result);
          }
          else
          {
            if (reader.HasRows)
              Read(reader, result);

            orderBy.TotalRowCount = result.Count;
          }
        }
      }

      return result;
    }
    /// <summary>
    /// When orderBy is null, a default ordering by _Id ascending is created here, so its
    /// TotalRowCount, filled by SelectList_WithCriteriaOrderBy, can be copied to the result. A
    /// caller's own orderBy receives the total too.
    /// </summary>
    public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
    {
      if (null == orderBy)
      {
        orderBy = new OrderByTerms();
        orderBy.Add(SQLColumns._Id, Sage.SQL.OrderByDirection.Ascending);
      }

      // The EnhancedList wraps the returned list without copying it. Its By_Id and dynamic fields
      // stay empty on this path.
      return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)){TotalRowCount = orderBy.TotalRowCount};
    }

    /// <summary>
    /// Free-text search over chosen columns, combined with optional caller criteria, returning one
    /// EnhancedList with its total.
    /// </summary>
    public static EnhancedList GridSearch(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
    {
      // A token is either a run of characters that are neither whitespace nor a double quote, or
      // the text between a pair of quotes. For example, pipe "north wall" gives the tokens pipe
      // and north wall. A null criteria throws from Matches.
      var regex = new System.Text.RegularExpressions.Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"");
      var tokens = regex.Matches(criteria).Cast<System.Text.RegularExpressions.Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();

      // Each column gets an AND group that requires that column to contain every token, and the
      // groups are ORed together. With columns Trade and Row_ID and tokens a and b, a row matches
      // when Trade contains both or Row_ID contains both, but not when a is in one column and b in
      // the other.
      var match = new WhereTerms(Sage.SQL.DyadicOperator.Or);
      foreach (var column in searchColumns)
      {
        var innerMatch = new WhereTerms(Sage.SQL.DyadicOperator.And);
        foreach (var token in tokens.Where(x => !string.IsNullOrEmpty(x)))
          innerMatch.Add(column, Sage.SQL.ComparisonOperator.Contains, token);

        match.Add(innerMatch);
      }

      var fullMatch = new WhereTerms(Sage.SQL.DyadicOperator.And);

      // The caller's criteria are kept only when they render to non-empty SQL.
      if (whereTerms != null && whereTerms.ToString().Length > 0)
        fullMatch.Add(whereTerms);

      // With no columns or no non-empty token, the search adds nothing, so only the caller's
      // criteria apply, or none.
      if (searchColumns.Count > 0 && tokens.Any(x => !string.IsNullOrEmpty(x)))
        fullMatch.Add(match);

      // An empty fullMatch yields no WHERE clause and therefore returns every row.
      return SelectEnhancedList_WithCriteriaOrderBy(transaction, fullMatch, orderBy);
    }

    /// <summary>
    /// Counts matching rows without loading them. COUNT_BIG returns bigint, hence the cast to long.
    /// A null criteria counts the whole table.
    /// </summary>
    public static long SelectCount_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms)
    {
      using (var command = transaction.CreateCommand())
      {
        if (null == whereTerms)
          whereTerms = new WhereTerms();

        whereTerms.BindParameters(command);

        var sql = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST] {0};", whereTerms);
        // The @Now declarations go in front because the WHERE text refers to them.
        if (whereTerms.NeedsDateNow())
          sql = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;

        sql = transaction.Connection.Database.AdjustCollation(sql);

        return (long)command.ExecuteScalar(sql);
      }
    }

    /// <summary>
    /// EXISTS needs only one matching row. The batch returns a bit, which is cast to bool.
    /// </summary>
    public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms)
    {
      using (var command = transaction.CreateCommand())
      {
        if (null == whereTerms)
          whereTerms = new WhereTerms();

        whereTerms.BindParameters(command);

        // The IF/ELSE always yields exactly one scalar, so ExecuteScalar never sees an empty
        // result here.
        var sql = string.Format("IF (EXISTS(SELECT * FROM [dbo].[PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
        if (whereTerms.NeedsDateNow())
          sql = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;

        sql = transaction.Connection.Database.AdjustCollation(sql);

        return (bool)command.ExecuteScalar(sql);
      }
    }

    /// <summary>
    /// Holds the PRIMARY key of this class.
    /// </summary>
    public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
    {
      /// <summary>
      /// Copies another key through the base key type.
      /// </summary>
      public PrimaryKey(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.PrimaryKey other) : base((Sage.SQL.GuidRecord.PrimaryKey)other)
      {
      }
      /// <summary>
      /// Builds the key from a whole record, passed to the base as a Record.
      /// </summary>
      public PrimaryKey(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST item) : base((Sage.SQL.Record)item)
      {
      }

      public PrimaryKey(Guid id) : base(id)
      {
      }

      /// <summary>
      /// The implicit conversions let a Guid or a record stand where a key is expected, and a key
      /// where a Guid is. For example, result.Add(item._Id, item) in Read converts the Guid.
      /// </summary>
      public static implicit operator PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.PrimaryKey(Guid id)
      {
        return new PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.PrimaryKey(id);
      }

      /// <summary>
      /// Returns the wrapped Id of the key.
      /// </summary>
      public static implicit operator Guid(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.PrimaryKey key)
      {
        return key.Id;
      }

      /// <summary>
      /// Uses the record's current _Id, whereas the PrimaryKey(item) constructor passes the whole
      /// record to the base.
      /// </summary>
      public static implicit operator PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.PrimaryKey(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST item)
      {
        return new PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.PrimaryKey(item._Id);
      }
    }
    /// <summary>
    /// Holds the collection of primary keys and their associated rows.
    /// </summary>
    public class PrimaryKeyContainer : SortedDictionary<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.PrimaryKey, PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST>
    {
      public PrimaryKeyContainer()
      {
      }

      /// <summary>
      /// Values come out in key order, as SortedDictionary keeps them, not in load order.
      /// </summary>
      public List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> ToList()
      {
        return this.Values.ToList();
      }
      /// <summary>
      /// True when the container's own flag is set or any contained row reports _Dirty. Setting
      /// false clears only the container flag, so a dirty row still makes this true.
      /// </summary>
      public bool _Dirty
      {
        get
        {
          foreach (var item in Values)
            if (item._Dirty) return true;

          return _dirty;
        }
        set
        {
          _dirty = value;
        }
      }
      private bool _dirty;

      public int? TotalCount {get;set;}

      /// <summary>
      /// Enrolls each current row. Rows held in _deleted are not enrolled by this method.
      /// </summary>
      public void EnrollInTransaction(Sage.SQL.Transaction transaction)
      {
        foreach (var item in Values)
          transaction.EnrollRecord(item);
      }

      /// <summary>
      /// The new Add, Clear and Remove hide the SortedDictionary members, so tracking only happens
      /// when they are called through a PrimaryKeyContainer reference; calls through a base or
      /// interface reference skip _dirty and _deleted. A duplicate key throws from base.Add.
      /// </summary>
      public new void Add(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.PrimaryKey key, PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST item)
      {
        base.Add(key, item);
        _dirty = true;
      }
      /// <summary>
      /// Builds the key from the record itself; dirty marking and duplicate handling match the
      /// keyed Add.
      /// </summary>
      public void Add(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST item)
      {
        base.Add(new PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.PrimaryKey(item), item);
        _dirty = true;
      }

      public new void Clear()
      {
        // Rows are recorded as deleted before the base clear empties Values.
        _deleted.AddRange(Values);
        _dirty = true;
        base.Clear();
      }

      /// <summary>
      /// An absent key returns false before anything is removed.
      /// </summary>
      public new bool Remove(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.PrimaryKey key)
      {
        if (!ContainsKey(key)) return false;
        _deleted.Add(this[key]);
        _dirty = true;
        return base.Remove(key);
      }

      /// <summary>
      /// Rows removed through Remove or Clear, in removal order. Adding a row back does not take it
      /// off this list.
      /// </summary>
      private List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> _deleted = new List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST>();

    }
    /// <summary>
    /// Holds the collection as well as a dictionary reference for lookups
    /// </summary>
    [DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
    public class EnhancedList
    {
      /// <summary>
      /// The readonly modifier fixes the reference once construction ends; the List constructor
      /// below may replace the initial list first.
      /// </summary>
      public readonly List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> list = new List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST>();
      public EnhancedList() {}

      public EnhancedList(int capacity)
      {
        // Sets the initial capacity; a negative value throws from List.Capacity.
        this.list.Capacity = capacity;
      }

      /// <summary>
      /// Takes the caller's list itself rather than a copy, so later changes show through both.
      /// By_Id is not filled from it.
      /// </summary>
      public EnhancedList(List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> other)
      {
        this.list = other;
      }
      /// <summary>
      /// Total matching rows across all pages, set by the select methods. Count is only the number
      /// of rows loaded.
      /// </summary>
      public long TotalRowCount {get;set;}
      /// <summary>
      /// Column metadata for the dynamic fields, replaced wholesale by ReadDynamicColumns.
      /// </summary>
      public Dictionary<string, Sage.SQL.Column> DynamicFieldMetaData = new System.Collections.Generic.Dictionary<string, Sage.SQL.Column>();
      /// <summary>
      /// Id index filled only by the private Read used in the dynamic-field query. The list
      /// operations below do not update it, so after edits it can differ from list.
      /// </summary>
      internal SortedDictionary<Guid, PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> By_Id = new SortedDictionary<Guid, PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST>();
      /// <summary>
      /// Adds to the list only; By_Id is not updated.
      /// </summary>
      public void Add(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST item)
      {
        list.Add(item);
      }

      public void AddRange(IEnumerable<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> items)
      {
        list.AddRange(items);
      }

      /// <summary>
      /// The list must already be sorted by the same comparison, either the item type's default
      /// comparer or the one given. Otherwise the returned index is meaningless.
      /// </summary>
      public int BinarySearch(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST item)
      {
        return list.BinarySearch(item);
      }

      public int BinarySearch(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST item, IComparer<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> comparer)
      {
        return list.BinarySearch(item, comparer);
      }

      public int BinarySearch(int index, int count, PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST item, IComparer<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> comparer)
      {
        return list.BinarySearch(index, count, item, comparer);
      }

      public int Capacity
      {
        get
        {
          return list.Capacity;
        }
        set
        {
          list.Capacity = value;
        }
      }
      /// <summary>
      /// Clears the list but not By_Id, DynamicFieldMetaData or TotalRowCount.
      /// </summary>
      public void Clear()
      {
        list.Clear();
      }

      public bool Contains(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST item)
      {
        return list.Contains(item);
      }

      public void CopyTo(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST[] array)
      {
        list.CopyTo(array);
      }

      public void CopyTo(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST[] array, int arrayIndex)
      {
        list.CopyTo(array, arrayIndex);
      }

      public void CopyTo(int index, PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST[] array, int arrayIndex, int count)
      {
        list.CopyTo(index, array, arrayIndex, count);
      }

      public int Count
      {
        get
        {
          return list.Count;
        }
      }

      public bool Exists(Predicate<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> match)
      {
        return list.Exists(match);
      }

      public PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST Find(Predicate<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> match)
      {
        return list.Find(match);
      }

      public List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> FindAll(Predicate<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> match)
      {
        return list.FindAll(match);
      }

      public int FindIndex(Predicate<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> match)
      {
        return list.FindIndex(match);
      }

      public int FindIndex(int startIndex, Predicate<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> match)
      {
        return list.FindIndex(startIndex, match);
      }

      public int FindIndex(int startIndex, int count, Predicate<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> match)
      {
        return list.FindIndex(startIndex, count, match);
      }

      public PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST FindLast(Predicate<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> match)
      {
        return list.FindLast(match);
      }

      public int FindLastIndex(Predicate<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> match)
      {
        return list.FindLastIndex(match);
      }

      public int FindLastIndex(int startIndex, Predicate<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> match)
      {
        return list.FindLastIndex(startIndex, match);
      }

      public int FindLastIndex(int startIndex, int count, Predicate<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> match)
      {
        return list.FindLastIndex(startIndex, count, match);
      }

      public void ForEach(Action<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> action)
      {
        list.ForEach(action);
      }

      /// <summary>
      /// Returning the List enumerator lets foreach work over EnhancedList directly.
      /// </summary>
      public List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST>.Enumerator GetEnumerator()
      {
        return list.GetEnumerator();
      }

      public List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> GetRange(int index, int count)
      {
        return list.GetRange(index, count);
      }

      public int IndexOf(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST item)
      {
        return list.IndexOf(item);
      }

      public int IndexOf(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST item, int index)
      {
        return list.IndexOf(item, index);
      }

      public int IndexOf(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST item, int index, int count)
      {
        return list.IndexOf(item, index, count);
      }

      public void Insert(int index, PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST item)
      {
        list.Insert(index, item);
      }

      public void InsertRange(int index, IEnumerable<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> collection)
      {
        list.InsertRange(index, collection);
      }

      public int LastIndexOf(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST item)
      {
        return list.LastIndexOf(item);
      }

      public int LastIndexOf(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST item, int index)
      {
        return list.LastIndexOf(item, index);
      }

      public int LastIndexOf(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST item, int index, int count)
      {
        return list.LastIndexOf(item, index, count);
      }

      /// <summary>
      /// Removes the item from the list only; it stays in By_Id.
      /// </summary>
      public bool Remove(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST item)
      {
        return list.Remove(item);
      }

      public int RemoveAll(Predicate<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> match)
      {
        return list.RemoveAll(match);
      }

      public void RemoveAt(int index)
      {
        list.RemoveAt(index);
      }

      public void RemoveRange(int index, int count)
      {
        list.RemoveRange(index, count);
      }

      public void Reverse()
      {
        list.Reverse();
      }

      public void Reverse(int index, int count)
      {
        list.Reverse(index, count);
      }

      /// <summary>
      /// With no comparer, the item type's default comparison is used. If the record type has none,
      /// List.Sort throws InvalidOperationException.
      /// </summary>
      public void Sort()
      {
        list.Sort();
      }

      public void Sort(Comparison<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> comparison)
      {
        list.Sort(comparison);
      }

      public void Sort(IComparer<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> comparer)
      {
        list.Sort(comparer);
      }

      public void Sort(int index, int count, IComparer<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> comparer)
      {
        list.Sort(index, count, comparer);
      }

      public PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST[] ToArray()
      {
        return list.ToArray();
      }

      public void TrimExcess()
      {
        list.TrimExcess();
      }

      public bool TrueForAll(Predicate<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> match)
      {
        return list.TrueForAll(match);
      }

      /// <summary>
      /// Returns the backing list itself, so changes through either view show in both.
      /// </summary>
      public static implicit operator List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST>(EnhancedList eList)
      {
        return eList.list;
      }
    }
    /// <summary>
    /// Holds the collection of where clauses. By default these will be joined using the AND operator.
    /// </summary>
    public class WhereTerms : List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.WhereTerm>
    {
      /// <summary>
      /// Operator placed between this group's terms. It is And unless a constructor sets another.
      /// </summary>
      Sage.SQL.DyadicOperator dyadic = Sage.SQL.DyadicOperator.And;
      /// <summary>
      /// Nested groups added through Add(WhereTerms). They are kept apart from the base list, so
      /// Count does not include them.
      /// </summary>
      List<WhereTerms> innerTerms = new List<WhereTerms>();

      public WhereTerms() {}

      /// <summary>
      /// The string form depends on DyadicOperator's explicit conversion from string.
      /// </summary>
      public WhereTerms(string dyadicOperator)
      {
        this.dyadic = (Sage.SQL.DyadicOperator)dyadicOperator;
      }

      public WhereTerms(Sage.SQL.DyadicOperator dyadicOperator)
      {
        this.dyadic = dyadicOperator;
      }

      /// <summary>
      /// String column names go through GetDynamicSQLColumn first, and cache-style names become
      /// ad-hoc columns. Any other name must exactly match an IndexedSQLColumns member, or
      /// Enum.Parse throws; for example, Row_Version and _AttachmentsCount are rejected.
      /// </summary>
      public new void Add(string columnName, string op, params object[] values)
      {
        var column = GetDynamicSQLColumn(columnName);
        if (null != column)
          Add(column, op, values);
        else
          Add((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, false, values);
      }

      /// <summary>
      /// Same routing as the overload above, with the operator already typed.
      /// </summary>
      public new void Add(string columnName, Sage.SQL.ComparisonOperator op, params object[] values)
      {
        var column = GetDynamicSQLColumn(columnName);
        if (null != column)
          Add(column, op, values);
        else
          Add((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
      }

      public void Add(IndexedSQLColumns column, string op, params object[] values)
      {
        this.Add(column, (Sage.SQL.ComparisonOperator)op, false, values);
      }
      public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
      {
        this.Add(column, op, false, values);
      }

      /// <summary>
      /// Same routing. For a non-cache name, caseSensitive is passed through to the term.
      /// </summary>
      public new void Add(string columnName, string op, bool caseSensitive, params object[] values)
      {
        var column = GetDynamicSQLColumn(columnName);
        if (null != column)
          Add(column, op, values);
        else
          Add((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
      }

      public new void Add(string columnName, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
      {
        var column = GetDynamicSQLColumn(columnName);
        if (null != column)
          Add(column, op, values);
        else
          Add((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
      }

      public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
      {
        this.Add(column, (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
      }
      /// <summary>
      /// Central indexed path: the Column definition comes from ColumnInformation, and the values
      /// go to the Column-based WhereTerm constructor unconverted.
      /// </summary>
      public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
      {
        var newItem = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
        newItem.CaseSensitive = caseSensitive;
        base.Add(newItem);
      }

      public void Add(Sage.SQL.Column columnInformation, string op, params object[] values)
      {
        this.Add(columnInformation, (Sage.SQL.ComparisonOperator)op, false, values);
      }

      public void Add(Sage.SQL.Column columnInformation, Sage.SQL.ComparisonOperator op, params object[] values)
      {
        this.Add(columnInformation, op, false, values);
      }

      /// <summary>
      /// Every Column-based Add ends here; the shorter overloads pass caseSensitive as false.
      /// </summary>
      public void Add(Sage.SQL.Column columnInformation, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
      {
        var item = new WhereTerm(columnInformation, op, values);
        item.CaseSensitive = caseSensitive;
        base.Add(item);
      }

      /// <summary>
      /// Adds a nested group rather than a term. It renders as one parenthesized clause, joined by
      /// this group's operator.
      /// </summary>
      public void Add(WhereTerms inner)
      {
        innerTerms.Add(inner);
      }

      /// <summary>
      /// Builds one OR group of Contains tests, one per column, all against the same criteria, and
      /// nests it. The group is then combined with the other terms by this group's operator.
      /// </summary>
      public void SearchColumns(string criteria, bool caseSensitive, params PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.IndexedSQLColumns[] columns)
      {
        var match = new WhereTerms(Sage.SQL.DyadicOperator.Or);
        foreach (var column in columns)
          match.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);

        this.Add(match);
      }

      public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
      {
        var match = new WhereTerms(Sage.SQL.DyadicOperator.Or);
        foreach (var column in columns)
          match.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);

        this.Add(match);
      }

      /// <summary>
      /// Covers every IndexedSQLColumns member, including _Id and the numeric, date and bit
      /// columns, with the same Contains test.
      /// </summary>
      public void SearchAllColumns(string criteria, bool caseSensitive)
      {
        var match = new WhereTerms(Sage.SQL.DyadicOperator.Or);
        foreach (var column in System.Enum.GetValues(typeof(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.IndexedSQLColumns)).Cast<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.IndexedSQLColumns>())
          match.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);

        this.Add(match);
      }

      /// <summary>
      /// An empty group renders nothing, so callers can append the result after FROM
      /// unconditionally.
      /// </summary>
      public override string ToString()
      {
        if (this.Count == 0 && innerTerms.Count == 0)
          return string.Empty;

        string clause = CreateClause();
        return string.Format("WHERE (({0}))", clause);
      }

      /// <summary>
      /// Plain terms come first, then nested groups in insertion order, however the Add calls were
      /// interleaved. With terms A and B and operator op, the join text is ') op (', which gives
      /// ((A) op (B)), and ToString wraps that as WHERE ((((A) op (B)))). An empty nested group
      /// renders as (()).
      /// </summary>
      public string CreateClause()
      {
        var terms = new List<string>();
        foreach (PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.WhereTerm item in this)
          terms.Add(item.ToString());

        foreach (var term in innerTerms)
          terms.Add(term.CreateClause());

        var clause = string.Format("(({0}))", string.Join(string.Format(") {0} (", this.dyadic), terms));
        return clause;
      }

      /// <summary>
      /// Walks the same terms and nested groups as CreateClause, so every parameter the SQL text
      /// refers to is bound on the command.
      /// </summary>
      public void BindParameters(Sage.SQL.Command command)
      {
        foreach (PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.WhereTerm item in this)
          item.BindParameters(command);

        foreach (var item in innerTerms)
          item.BindParameters(command);
      }

      public bool NeedsDateNow()
      {
        foreach (var item in this)
          if (item.NeedsDateNowDeclaration()) return true;
        foreach (var item in innerTerms)
          if (item.NeedsDateNow()) return true;
        return false;
      }
    }
    public class OrderByTerm : Sage.SQL.OrderByTerm
    {
      /// <summary>
      /// The internal constructors take the name as given, without any enum lookup. OrderByTerms
      /// uses them for names GetDynamicSQLColumn recognises, which are not SQLColumns members.
      /// </summary>
      internal OrderByTerm(string columnName, string direction, bool dynamic) : base(columnName, direction) { }
      internal OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction, bool dynamic) : base(columnName, direction) { }

      /// <summary>
      /// The public string constructors require an exact SQLColumns member name, or Enum.Parse
      /// throws, and emit the column's name from ColumnInformation.
      /// </summary>
      public OrderByTerm(string columnName, string direction) : base((ColumnInformation.GetFromEnum((PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.SQLColumns)System.Enum.Parse(typeof(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.SQLColumns), columnName)).Name), direction) { }
      public OrderByTerm(SQLColumns column, string direction) : base(ColumnInformation.GetFromEnum(column).Name, direction) { }
      public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction) : base((ColumnInformation.GetFromEnum((PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.SQLColumns)System.Enum.Parse(typeof(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.SQLColumns), columnName)).Name), direction) { }
      public OrderByTerm(SQLColumns column, Sage.SQL.OrderByDirection direction) : base(ColumnInformation.GetFromEnum(column).Name, direction) { }
    }
    /// <summary>
    /// Holds the collection of order by clauses. By default these will be joined using a comma.
    /// </summary>
    public class OrderByTerms : List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.OrderByTerm>
    {
      /// <summary>
      /// Names ending _Head_Count or _Hours_Worked skip the SQLColumns check. Any other name is
      /// validated by the public OrderByTerm constructor.
      /// </summary>
      public new void Add(string columnName)
      {
        if (null == GetDynamicSQLColumn(columnName))
          base.Add(new OrderByTerm(columnName, Sage.SQL.OrderByDirection.Ascending));
        else
          base.Add(new OrderByTerm(columnName, Sage.SQL.OrderByDirection.Ascending, true));
      }

      public new void Add(string columnName, string direction)
      {
        if (null == GetDynamicSQLColumn(columnName))
          base.Add(new OrderByTerm(columnName, direction));
        else
          base.Add(new OrderByTerm(columnName, direction, true));
      }

      public new void Add(string columnName, Sage.SQL.OrderByDirection direction)
      {
        if (null == GetDynamicSQLColumn(columnName))
          base.Add(new OrderByTerm(columnName, direction));
        else
          base.Add(new OrderByTerm(columnName, direction, true));
      }

      /// <summary>
      /// Unpaged by default. TotalRowCount is later overwritten by the select methods.
      /// </summary>
      public OrderByTerms()
      {
        this.Skip = 0;
        this.Take = int.MaxValue;
        this.TotalRowCount = 0;
      }

      /// <summary>
      /// TotalRowCount keeps its default of 0 until a select method sets it.
      /// </summary>
      public OrderByTerms(int skip, int take)
      {
        this.Skip = skip;
        this.Take = take;
      }

      public int Skip {get;set;}
      /// <summary>
      /// Take can only be set in a constructor or a derived class, while Skip stays publicly
      /// settable.
      /// </summary>
      public int Take {get; protected set;}
      public long TotalRowCount {get; set;}

      public void Add(SQLColumns column, string direction="ASC")
      {
        this.Add(new OrderByTerm(column, direction));
      }
      public void Add(SQLColumns column, Sage.SQL.OrderByDirection direction)
      {
        this.Add(new OrderByTerm(column, direction));
      }
      /// <summary>
      /// An empty list renders nothing, so the OFFSET clause is also dropped even when Skip or Take
      /// are set. Otherwise the terms are comma-joined; for example, Skip 20 with Take 10 appends
      /// OFFSET 20 ROWS FETCH NEXT 10 ROWS ONLY.
      /// </summary>
      public override string ToString()
      {
        if (this.Count == 0)
          return string.Empty;

        string result = string.Format("ORDER BY {0}", string.Join(", ", this));

        if (this.Skip != 0 || this.Take != int.MaxValue)
        {
          result += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, this.Take);
        }

        return result;
      }
    }

    public class ColumnInformation
    {
      /// <summary>
      /// Maps a column name through SQLColumns, optionally ignoring case. An unknown name throws
      /// from Enum.Parse.
      /// </summary>
      public static new Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
      {
        return GetFromEnum((SQLColumns)System.Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
      }
      /// <summary>
      /// Covers all seventeen SQLColumns members. The default branch is reached only by an integer
      /// cast to SQLColumns that names no member.
      /// </summary>
      public static new Sage.SQL.Column GetFromEnum(SQLColumns column)
      {
        switch (column)
        {
            case SQLColumns._Id:  return _Id;
            case SQLColumns._RowVersion:  return _RowVersion;
            case SQLColumns.Field_Report_Index:  return Field_Report_Index;
            case SQLColumns.Subcontractor_Index:  return Subcontractor_Index;
            case SQLColumns.Trade:  return Trade;
            case SQLColumns.FR_SUB_UD_Chk:  return FR_SUB_UD_Chk;
            case SQLColumns.FR_SUB_UD_Dt:  return FR_SUB_UD_Dt;
            case SQLColumns.FR_SUB_UD_Num:  return FR_SUB_UD_Num;
            case SQLColumns.FR_SUB_UD_Txt:  return FR_SUB_UD_Txt;
            case SQLColumns.Operator_Stamp:  return Operator_Stamp;
            case SQLColumns.DateTime_Stamp:  return DateTime_Stamp;
            case SQLColumns.Row_ID:  return Row_ID;
            case SQLColumns.Row_Version:  return Row_Version;
            case SQLColumns.Subcontractor_Notes:  return Subcontractor_Notes;
            case SQLColumns.Subcontractor_Contact_ID:  return Subcontractor_Contact_ID;
            case SQLColumns.Subcontractor_Contact_Name:  return Subcontractor_Contact_Name;
            case SQLColumns._AttachmentsCount:  return _AttachmentsCount;
            default:
            throw new System.InvalidOperationException("Unknown SQL column Name");
        }
      }
      /// <summary>
      /// Covers the fourteen IndexedSQLColumns members, which leave out _RowVersion, Row_Version
      /// and _AttachmentsCount.
      /// </summary>
      public static new Sage.SQL.Column GetFromIndexedEnum(IndexedSQLColumns column)
      {
        switch (column)
        {
            case IndexedSQLColumns._Id:  return _Id;
            case IndexedSQLColumns.Field_Report_Index:  return Field_Report_Index;
            case IndexedSQLColumns.Subcontractor_Index:  return Subcontractor_Index;
            case IndexedSQLColumns.Trade:  return Trade;
            case IndexedSQLColumns.FR_SUB_UD_Chk:  return FR_SUB_UD_Chk;
            case IndexedSQLColumns.FR_SUB_UD_Dt:  return FR_SUB_UD_Dt;
            case IndexedSQLColumns.FR_SUB_UD_Num:  return FR_SUB_UD_Num;
            case IndexedSQLColumns.FR_SUB_UD_Txt:  return FR_SUB_UD_Txt;
            case IndexedSQLColumns.Operator_Stamp:  return Operator_Stamp;
            case IndexedSQLColumns.DateTime_Stamp:  return DateTime_Stamp;
            case IndexedSQLColumns.Row_ID:  return Row_ID;
            case IndexedSQLColumns.Subcontractor_Notes:  return Subcontractor_Notes;
            case IndexedSQLColumns.Subcontractor_Contact_ID:  return Subcontractor_Contact_ID;
            case IndexedSQLColumns.Subcontractor_Contact_Name:  return Subcontractor_Contact_Name;
            default:
            throw new System.InvalidOperationException("Unknown indexed SQL column Name");
        }
      }
     /// <summary>
     /// For each NVarchar column with a length, the final number equals the limit its property
     /// setter enforces; for example, Trade is 35. Subcontractor_Notes has neither a length here
     /// nor a setter check.
     /// </summary>
     public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column("_Id", Sage.SQL.Datatype.UniqueIdentifier, false); 
     public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column("_RowVersion", Sage.SQL.Datatype.VarBinary, false); 
     public static readonly Sage.SQL.Column Field_Report_Index = new Sage.SQL.Column("Field_Report_Index", Sage.SQL.Datatype.Int, true); 
     public static readonly Sage.SQL.Column Subcontractor_Index = new Sage.SQL.Column("Subcontractor_Index", Sage.SQL.Datatype.Int, true); 
     public static readonly Sage.SQL.Column Trade = new Sage.SQL.Column("Trade", Sage.SQL.Datatype.NVarchar, true, 0, 35); 
     public static readonly Sage.SQL.Column FR_SUB_UD_Chk = new Sage.SQL.Column("FR_SUB_UD_Chk", Sage.SQL.Datatype.Bit, true); 
     public static readonly Sage.SQL.Column FR_SUB_UD_Dt = new Sage.SQL.Column("FR_SUB_UD_Dt", Sage.SQL.Datatype.DateTime2, true); 
     public static readonly Sage.SQL.Column FR_SUB_UD_Num = new Sage.SQL.Column("FR_SUB_UD_Num", Sage.SQL.Datatype.Decimal, true); 
     public static readonly Sage.SQL.Column FR_SUB_UD_Txt = new Sage.SQL.Column("FR_SUB_UD_Txt", Sage.SQL.Datatype.NVarchar, true, 0, 105); 
     public static readonly Sage.SQL.Column Operator_Stamp = new Sage.SQL.Column("Operator_Stamp", Sage.SQL.Datatype.NVarchar, true, 0, 25); 
     public static readonly Sage.SQL.Column DateTime_Stamp = new Sage.SQL.Column("DateTime_Stamp", Sage.SQL.Datatype.DateTime2, true); 
     public static readonly Sage.SQL.Column Row_ID = new Sage.SQL.Column("Row_ID", Sage.SQL.Datatype.NVarchar, true, 0, 41); 
     public static readonly Sage.SQL.Column Row_Version = new Sage.SQL.Column("Row_Version", Sage.SQL.Datatype.NVarchar, true, 0, 25); 
     public static readonly Sage.SQL.Column Subcontractor_Notes = new Sage.SQL.Column("Subcontractor_Notes", Sage.SQL.Datatype.NVarchar, true); 
     public static readonly Sage.SQL.Column Subcontractor_Contact_ID = new Sage.SQL.Column("Subcontractor_Contact_ID", Sage.SQL.Datatype.NVarchar, true, 0, 41); 
     public static readonly Sage.SQL.Column Subcontractor_Contact_Name = new Sage.SQL.Column("Subcontractor_Contact_Name", Sage.SQL.Datatype.NVarchar, true, 0, 69); 
     public static readonly Sage.SQL.Column _AttachmentsCount = new Sage.SQL.Column("_AttachmentsCount", Sage.SQL.Datatype.Int, true); 
    }

    private static readonly string[] metaDataTaskPermissions = new string[] {"Sage.SUDA.dbo.PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST¦UnitTest", "MP > Field Reports"};

    /// <summary>
    /// Same order as SQLColumns and as the positional Read, so entry i names the column Read takes
    /// from reader column i.
    /// </summary>
    public static new string[] SQLColumnNames 
    {
      get;
    }  = new string[] { 
      "_Id",
      "_RowVersion",
      "Field_Report_Index",
      "Subcontractor_Index",
      "Trade",
      "FR_SUB_UD_Chk",
      "FR_SUB_UD_Dt",
      "FR_SUB_UD_Num",
      "FR_SUB_UD_Txt",
      "Operator_Stamp",
      "DateTime_Stamp",
      "Row_ID",
      "Row_Version",
      "Subcontractor_Notes",
      "Subcontractor_Contact_ID",
      "Subcontractor_Contact_Name",
      "_AttachmentsCount",
     };

    /// <summary>
    /// Instance access to the static column-name array.
    /// </summary>
    public string[] SQLColumnNamesList
    {
      get
      {
        return SQLColumnNames;
      }
    }
    /// <summary>
    /// The implicit string conversion lets callers pass plain table names to the params SubTable[]
    /// argument of SelectEnhancedListAndDynamicFields_WithCriteriaOrderBy.
    /// </summary>
    public class SubTable : Sage.SQL.Table
    {
      public SubTable(string name) : base(name) {}
      public static implicit operator SubTable(string subTableName)
      {
        return new SubTable(subTableName);
      }
    }

    /// <summary>
    /// Columns accepted by WhereTerms and WhereTerm. GetFromIndexedEnum and CastColumn switch on
    /// these members.
    /// </summary>
    public enum IndexedSQLColumns
    {
      _Id,
      Field_Report_Index,
      Subcontractor_Index,
      Trade,
      FR_SUB_UD_Chk,
      FR_SUB_UD_Dt,
      FR_SUB_UD_Num,
      FR_SUB_UD_Txt,
      Operator_Stamp,
      DateTime_Stamp,
      Row_ID,
      Subcontractor_Notes,
      Subcontractor_Contact_ID,
      Subcontractor_Contact_Name,
    }

    /// <summary>
    /// Every column of the row, in read order. It is used for ordering and for ColumnInformation
    /// name lookups.
    /// </summary>
    public enum SQLColumns
    {
      _Id,
      _RowVersion,
      Field_Report_Index,
      Subcontractor_Index,
      Trade,
      FR_SUB_UD_Chk,
      FR_SUB_UD_Dt,
      FR_SUB_UD_Num,
      FR_SUB_UD_Txt,
      Operator_Stamp,
      DateTime_Stamp,
      Row_ID,
      Row_Version,
      Subcontractor_Notes,
      Subcontractor_Contact_ID,
      Subcontractor_Contact_Name,
      _AttachmentsCount,
    }

    /// <summary>
    /// Maps the eleven alias property names to SQL column names by exact, case-sensitive
    /// comparison. Any other input, including names that are already SQL names such as Trade or
    /// Row_ID, is returned unchanged.
    /// </summary>
    public static new string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
    {
      if (mobilePropertyName == "FieldReportIndex")
        return "Field_Report_Index";

      if (mobilePropertyName == "SubcontractorIndex")
        return "Subcontractor_Index";

      if (mobilePropertyName == "FRSUBUDChk")
        return "FR_SUB_UD_Chk";

      if (mobilePropertyName == "FRSUBUDDt")
        return "FR_SUB_UD_Dt";

      if (mobilePropertyName == "FRSUBUDNum")
        return "FR_SUB_UD_Num";

      if (mobilePropertyName == "FRSUBUDTxt")
        return "FR_SUB_UD_Txt";

      if (mobilePropertyName == "OperatorStamp")
        return "Operator_Stamp";

      if (mobilePropertyName == "DateTimeStamp")
        return "DateTime_Stamp";

      if (mobilePropertyName == "SubcontractorNotes")
        return "Subcontractor_Notes";

      if (mobilePropertyName == "SubcontractorContactID")
        return "Subcontractor_Contact_ID";

      if (mobilePropertyName == "SubcontractorContactName")
        return "Subcontractor_Contact_Name";

      return mobilePropertyName;
    }

    /// <summary>
    /// Accepts alias or SQL names. It returns true for thirteen columns and false for _Id,
    /// _RowVersion, Row_Version, _AttachmentsCount and any unknown name.
    /// </summary>
    public static new bool IsPropertyIndexedInSQL(string mobilePropertyName)
    {
      string sqlColumnName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);

      if (sqlColumnName == "Row_ID") return true;
      if (sqlColumnName == "Field_Report_Index") return true;
      if (sqlColumnName == "Subcontractor_Index") return true;
      if (sqlColumnName == "Trade") return true;
      if (sqlColumnName == "FR_SUB_UD_Chk") return true;
      if (sqlColumnName == "FR_SUB_UD_Dt") return true;
      if (sqlColumnName == "FR_SUB_UD_Num") return true;
      if (sqlColumnName == "FR_SUB_UD_Txt") return true;
      if (sqlColumnName == "Operator_Stamp") return true;
      if (sqlColumnName == "DateTime_Stamp") return true;
      if (sqlColumnName == "Subcontractor_Notes") return true;
      if (sqlColumnName == "Subcontractor_Contact_ID") return true;
      if (sqlColumnName == "Subcontractor_Contact_Name") return true;

      return false;
    }

    /// <summary>
    /// Reads one row in the fixed SQLColumns order starting at columnIndex, and leaves columnIndex
    /// just past the seventeenth column (0 in, 17 out), so a caller could read later columns.
    /// Values go through the property setters, so length checks apply and _Modified is stamped
    /// during loading; an over-long text value throws here.
    /// </summary>
    public static new void Read(Sage.SQL.Reader reader, PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST item, ref int columnIndex)
    {
      item._Id = reader.GetGuid(columnIndex++);
      // _Id and _RowVersion are read without a DBNull check, so those two columns must not be
      // null.
      item._RowVersion = reader.GetByteArray(columnIndex++, 8); // eight bytes in length
      // Each nullable column maps DBNull to null and otherwise reads with the typed getter for
      // that column.
      if (!reader.IsDBNull(columnIndex))
        item.Field_Report_Index = reader.GetInt32(columnIndex);
      else
        item.Field_Report_Index = null;
      // columnIndex advances after every column, null or not, which keeps later columns aligned.
      columnIndex++;

      if (!reader.IsDBNull(columnIndex))
        item.Subcontractor_Index = reader.GetInt32(columnIndex);
      else
        item.Subcontractor_Index = null;
      columnIndex++;

      if (!reader.IsDBNull(columnIndex))
        item.Trade = reader.GetString(columnIndex);
      else
        item.Trade = null;
      columnIndex++;

      if (!reader.IsDBNull(columnIndex))
        item.FR_SUB_UD_Chk = reader.GetBoolean(columnIndex);
      else
        item.FR_SUB_UD_Chk = null;
      columnIndex++;

      if (!reader.IsDBNull(columnIndex))
        item.FR_SUB_UD_Dt = reader.GetDateTime(columnIndex);
      else
        item.FR_SUB_UD_Dt = null;
      columnIndex++;

      if (!reader.IsDBNull(columnIndex))
        item.FR_SUB_UD_Num = reader.GetDecimal(columnIndex);
      else
        item.FR_SUB_UD_Num = null;
      columnIndex++;

      if (!reader.IsDBNull(columnIndex))
        item.FR_SUB_UD_Txt = reader.GetString(columnIndex);
      else
        item.FR_SUB_UD_Txt = null;
      columnIndex++;

      if (!reader.IsDBNull(columnIndex))
        item.Operator_Stamp = reader.GetString(columnIndex);
      else
        item.Operator_Stamp = null;
      columnIndex++;

      if (!reader.IsDBNull(columnIndex))
        item.DateTime_Stamp = reader.GetDateTime(columnIndex);
      else
        item.DateTime_Stamp = null;
      columnIndex++;

      if (!reader.IsDBNull(columnIndex))
        item.Row_ID = reader.GetString(columnIndex);
      else
        item.Row_ID = null;
      columnIndex++;

      if (!reader.IsDBNull(columnIndex))
        item.Row_Version = reader.GetString(columnIndex);
      else
        item.Row_Version = null;
      columnIndex++;

      if (!reader.IsDBNull(columnIndex))
        item.Subcontractor_Notes = reader.GetString(columnIndex);
      else
        item.Subcontractor_Notes = null;
      columnIndex++;

      if (!reader.IsDBNull(columnIndex))
        item.Subcontractor_Contact_ID = reader.GetString(columnIndex);
      else
        item.Subcontractor_Contact_ID = null;
      columnIndex++;

      if (!reader.IsDBNull(columnIndex))
        item.Subcontractor_Contact_Name = reader.GetString(columnIndex);
      else
        item.Subcontractor_Contact_Name = null;
      columnIndex++;

      if (!reader.IsDBNull(columnIndex))
        item._AttachmentsCount = reader.GetInt32(columnIndex);
      else
        item._AttachmentsCount = null;
      columnIndex++;

      // Enrollment happens after every field is set, on the transaction that ran the reader's
      // command.
      reader.Command.Transaction.EnrollRecord(item);
    }

    /// <summary>
    /// Convenience overload that reads from column 0.
    /// </summary>
    public static new void Read(Sage.SQL.Reader reader, PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST item)
    {
      var columnIndex = 0;
      Read(reader, item, ref columnIndex);
    }

    /// <summary>
    /// Collects every remaining row keyed by _Id, and a duplicate id throws. The Add calls set the
    /// container's flag, so it is cleared at the end to show the freshly loaded rows as unchanged.
    /// </summary>
    public static new void Read(Sage.SQL.Reader reader, PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.PrimaryKeyContainer result)
    {
      while (reader.Read())
      {
        var columnIndex = 0;
        var item = new PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST();
        item.Database = reader.Command.Transaction.Connection.Database;
        Read(reader, item, ref columnIndex);
        result.Add(item._Id, item);
      }
      result._Dirty = false;
    }

    /// <summary>
    /// Keeps the rows in reader order, with no key index or dirty tracking.
    /// </summary>
    public static new void Read(Sage.SQL.Reader reader, List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> orderedResult)
    {
      while (reader.Read())
      {
        var columnIndex = 0;
        var item = new PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST();
        item.Database = reader.Command.Transaction.Connection.Database;
        Read(reader, item, ref columnIndex);
        orderedResult.Add(item);
      }
    }

    /// <summary>
    /// Converts each filter value to the column's CLR type with Convert. For example, "42" for
    /// Field_Report_Index becomes int 42 and "true" for FR_SUB_UD_Chk becomes true. A value Convert
    /// cannot parse throws FormatException. _Id has no case and passes through unchanged. The
    /// output keeps the input order and length.
    /// </summary>
    private static object[] CastColumn(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.IndexedSQLColumns column, object[] values)
    {
      var castValues = new List<object>(values.Length);
      foreach (var item in values)
      {
        switch (column)
        {
          case(IndexedSQLColumns.Field_Report_Index) :
            {
              castValues.Add(Convert.ToInt32(item));
              break;
            }
          case(IndexedSQLColumns.Subcontractor_Index) :
            {
              castValues.Add(Convert.ToInt32(item));
              break;
            }
          case(IndexedSQLColumns.Trade) :
            {
              castValues.Add(Convert.ToString(item));
              break;
            }
          case(IndexedSQLColumns.FR_SUB_UD_Chk) :
            {
              castValues.Add(Convert.ToBoolean(item));
              break;
            }
          case(IndexedSQLColumns.FR_SUB_UD_Dt) :
            {
              castValues.Add(Convert.ToDateTime(item));
              break;
            }
          case(IndexedSQLColumns.FR_SUB_UD_Num) :
            {
              castValues.Add(Convert.ToDecimal(item));
              break;
            }
          case(IndexedSQLColumns.FR_SUB_UD_Txt) :
            {
              castValues.Add(Convert.ToString(item));
              break;
            }
          case(IndexedSQLColumns.Operator_Stamp) :
            {
              castValues.Add(Convert.ToString(item));
              break;
            }
          case(IndexedSQLColumns.DateTime_Stamp) :
            {
              castValues.Add(Convert.ToDateTime(item));
              break;
            }
          case(IndexedSQLColumns.Row_ID) :
            {
              castValues.Add(Convert.ToString(item));
              break;
            }
          case(IndexedSQLColumns.Subcontractor_Notes) :
            {
              castValues.Add(Convert.ToString(item));
              break;
            }
          case(IndexedSQLColumns.Subcontractor_Contact_ID) :
            {
              castValues.Add(Convert.ToString(item));
              break;
            }
          case(IndexedSQLColumns.Subcontractor_Contact_Name) :
            {
              castValues.Add(Convert.ToString(item));
              break;
            }
          default :
          {
            castValues.Add(item);
            break;
          }
        }
      }
      return castValues.ToArray();
    }

    /// <summary>
    /// Same conversion keyed by SQLColumns, with two differences. _Id is parsed as a Guid from the
    /// value's text, so non-Guid text throws FormatException and a null value throws on ToString.
    /// _AttachmentsCount converts to int. _RowVersion passes through unchanged.
    /// </summary>
    private static object[] CastColumn(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.SQLColumns column, object[] values)
    {
      var castValues = new List<object>(values.Length);
      foreach (var item in values)
      {
        switch (column)
        {
          case(SQLColumns._Id) :
            {
              castValues.Add(Guid.Parse(item.ToString()));
              break;
            }
          case(SQLColumns.Field_Report_Index) :
            {
              castValues.Add(Convert.ToInt32(item));
              break;
            }
          case(SQLColumns.Subcontractor_Index) :
            {
              castValues.Add(Convert.ToInt32(item));
              break;
            }
          case(SQLColumns.Trade) :
            {
              castValues.Add(Convert.ToString(item));
              break;
            }
          case(SQLColumns.FR_SUB_UD_Chk) :
            {
              castValues.Add(Convert.ToBoolean(item));
              break;
            }
          case(SQLColumns.FR_SUB_UD_Dt) :
            {
              castValues.Add(Convert.ToDateTime(item));
              break;
            }
          case(SQLColumns.FR_SUB_UD_Num) :
            {
              castValues.Add(Convert.ToDecimal(item));
              break;
            }
          case(SQLColumns.FR_SUB_UD_Txt) :
            {
              castValues.Add(Convert.ToString(item));
              break;
            }
          case(SQLColumns.Operator_Stamp) :
            {
              castValues.Add(Convert.ToString(item));
              break;
            }
          case(SQLColumns.DateTime_Stamp) :
            {
              castValues.Add(Convert.ToDateTime(item));
              break;
            }
          case(SQLColumns.Row_ID) :
            {
              castValues.Add(Convert.ToString(item));
              break;
            }
          case(SQLColumns.Row_Version) :
            {
              castValues.Add(Convert.ToString(item));
              break;
            }
          case(SQLColumns.Subcontractor_Notes) :
            {
              castValues.Add(Convert.ToString(item));
              break;
            }
          case(SQLColumns.Subcontractor_Contact_ID) :
            {
              castValues.Add(Convert.ToString(item));
              break;
            }
          case(SQLColumns.Subcontractor_Contact_Name) :
            {
              castValues.Add(Convert.ToString(item));
              break;
            }
          case(SQLColumns._AttachmentsCount) :
            {
              castValues.Add(Convert.ToInt32(item));
              break;
            }
          default :
          {
            castValues.Add(item);
            break;
          }
        }
      }
      return castValues.ToArray();
    }

    #region Metadata
    /// <summary>
    /// Filter term for one column. The string-name constructors parse the name as an
    /// IndexedSQLColumns member, throwing for any other name, and convert values with CastColumn;
    /// the enum constructor converts the same way. The Column constructor passes values through
    /// untouched, and WhereTerms.Add and the cache-column filters use it.
    /// </summary>
    public class WhereTerm : Sage.SQL.WhereTerm
    {
      public WhereTerm(string column, string op, params object[] values) : base(System.Enum.Parse(typeof(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.IndexedSQLColumns), column).ToString(), op, PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.CastColumn((PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.IndexedSQLColumns)System.Enum.Parse(typeof(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.IndexedSQLColumns), column), values)) {}

      public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values) : base(System.Enum.Parse(typeof(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.IndexedSQLColumns), column).ToString(), op, PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.CastColumn((PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.IndexedSQLColumns)System.Enum.Parse(typeof(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.IndexedSQLColumns), column), values)) {}

      public WhereTerm(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column.ToString(), op, PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.CastColumn(column, values)) {}
      /// <summary>
      /// Used for cache columns, which have no enum member, and for indexed columns resolved
      /// through ColumnInformation.
      /// </summary>
      public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column, op, values) {}
    }
    #endregion
  }
}
