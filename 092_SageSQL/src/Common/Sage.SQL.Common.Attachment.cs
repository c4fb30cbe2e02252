using System.Linq;

namespace Sage.SQL.Common
{
  [System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
  public class Attachment : GuidRecord
  {
    private string _Name;
    private string _Machine;
    private string _Filename;
    private byte[] _Contents;
    private string _User = $"{(System.Environment.UserDomainName.Equals(System.Environment.MachineName) ? System.Environment.MachineName : System.Environment.UserDomainName)}\\{System.Environment.UserName}";
    private System.Nullable<System.DateTime> _CreatedDate = System.DateTime.UtcNow;
    private string _CreatedBy = $"{(System.Environment.UserDomainName.Equals(System.Environment.MachineName) ? System.Environment.MachineName : System.Environment.UserDomainName)}\\{System.Environment.UserName}";
    private System.Nullable<System.DateTime> _ModifiedDate = System.DateTime.UtcNow;
    private string _ModifiedBy = $"{(System.Environment.UserDomainName.Equals(System.Environment.MachineName) ? System.Environment.MachineName : System.Environment.UserDomainName)}\\{System.Environment.UserName}";
    private System.Nullable<System.DateTime> _AccessedDate = System.DateTime.UtcNow;
    private string _AccessedBy = $"{(System.Environment.UserDomainName.Equals(System.Environment.MachineName) ? System.Environment.MachineName : System.Environment.UserDomainName)}\\{System.Environment.UserName}";
    private string _Comment;
    private string _Keywords;
    private readonly MetaData.PrimaryKeyContainer _MetaData = new MetaData.PrimaryKeyContainer();

    public string Name { get => _Name; set { if (value == null) { throw new System.ArgumentNullException("Name", $"Sage.SQL.Common.Attachment.Name cannot be null."); } if (value.Length < 1) { throw new System.ArgumentOutOfRangeException("Name", $"Sage.SQL.Common.Attachment.Name.Length cannot be less than 1."); } if (value.Length > 450) { throw new System.ArgumentOutOfRangeException("Name", $"Sage.SQL.Common.Attachment.Name.Length cannot be greater than 450."); } _Name = value; _Modified = System.DateTime.UtcNow; } }

    public string Machine { get => _Machine; set { if (value == null) { throw new System.ArgumentNullException("Machine", $"Sage.SQL.Common.Attachment.Machine cannot be null."); } if (value.Length < 1) { throw new System.ArgumentOutOfRangeException("Machine", $"Sage.SQL.Common.Attachment.Machine.Length cannot be less than 1."); } if (value.Length > 64) { throw new System.ArgumentOutOfRangeException("Machine", $"Sage.SQL.Common.Attachment.Machine.Length cannot be greater than 64."); } _Machine = value; _Modified = System.DateTime.UtcNow; } }

    public string Filename { get => _Filename; set { if (value == null) { throw new System.ArgumentNullException("Filename", $"Sage.SQL.Common.Attachment.Filename cannot be null."); } if (value.Length < 1) { throw new System.ArgumentOutOfRangeException("Filename", $"Sage.SQL.Common.Attachment.Filename.Length cannot be less than 1."); } if (value.Length > 255) { throw new System.ArgumentOutOfRangeException("Filename", $"Sage.SQL.Common.Attachment.Filename.Length cannot be greater than 255."); } _Filename = value; _Modified = System.DateTime.UtcNow; } }

    public byte[] Contents { get => _Contents; set { _Contents = value; _Modified = System.DateTime.UtcNow; } }

    public string User { get => _User; set { if (value != null) { if (value.Length < 1) { throw new System.ArgumentOutOfRangeException("User", $"Sage.SQL.Common.Attachment.User.Length cannot be less than 1."); } if (value.Length > 128) { throw new System.ArgumentOutOfRangeException("User", $"Sage.SQL.Common.Attachment.User.Length cannot be greater than 128."); } } _User = value; _Modified = System.DateTime.UtcNow; } }

    public System.Nullable<System.DateTime> CreatedDate { get => _CreatedDate; set { _CreatedDate = value; _Modified = System.DateTime.UtcNow; } }

    public string CreatedBy { get => _CreatedBy; set { if (value != null) { if (value.Length < 1) { throw new System.ArgumentOutOfRangeException("CreatedBy", $"Sage.SQL.Common.Attachment.CreatedBy.Length cannot be less than 1."); } if (value.Length > 128) { throw new System.ArgumentOutOfRangeException("CreatedBy", $"Sage.SQL.Common.Attachment.CreatedBy.Length cannot be greater than 128."); } } _CreatedBy = value; _Modified = System.DateTime.UtcNow; } }

    public System.Nullable<System.DateTime> ModifiedDate { get => _ModifiedDate; set { _ModifiedDate = value; _Modified = System.DateTime.UtcNow; } }

    public string ModifiedBy { get => _ModifiedBy; set { if (value != null) { if (value.Length < 1) { throw new System.ArgumentOutOfRangeException("ModifiedBy", $"Sage.SQL.Common.Attachment.ModifiedBy.Length cannot be less than 1."); } if (value.Length > 128) { throw new System.ArgumentOutOfRangeException("ModifiedBy", $"Sage.SQL.Common.Attachment.ModifiedBy.Length cannot be greater than 128."); } } _ModifiedBy = value; _Modified = System.DateTime.UtcNow; } }

    public System.Nullable<System.DateTime> AccessedDate { get => _AccessedDate; set { _AccessedDate = value; _Modified = System.DateTime.UtcNow; } }

    public string AccessedBy { get => _AccessedBy; set { if (value != null) { if (value.Length < 1) { throw new System.ArgumentOutOfRangeException("AccessedBy", $"Sage.SQL.Common.Attachment.AccessedBy.Length cannot be less than 1."); } if (value.Length > 128) { throw new System.ArgumentOutOfRangeException("AccessedBy", $"Sage.SQL.Common.Attachment.AccessedBy.Length cannot be greater than 128."); } } _AccessedBy = value; _Modified = System.DateTime.UtcNow; } }

    public string Comment { get => _Comment; set { _Comment = value; _Modified = System.DateTime.UtcNow; } }

    public string Keywords { get => _Keywords; set { if (value != null) { if (value.Length > 450) { throw new System.ArgumentOutOfRangeException("Keywords", $"Sage.SQL.Common.Attachment.Keywords.Length cannot be greater than 450."); } } _Keywords = value; _Modified = System.DateTime.UtcNow; } }

    public MetaData.PrimaryKeyContainer MetaData { get => _MetaData; }

    public Attachment() 
    {

    }

    public Attachment(string name, string localFilename, string comment, string keywords) 
    {
      Name = name;
      Filename = localFilename;
      Comment = comment;
      Keywords = keywords;
      Machine = System.Environment.MachineName;
      SetContents(localFilename);
    }

    public string StorageFilename { get => _Id.ToString().Replace("-", string.Empty).ToUpperInvariant(); }
    
    public void SetContents(string localFilename) 
    {
      Contents = System.IO.File.ReadAllBytes(localFilename);
    }

    public static Attachment UploadAttachment(Transaction transaction, string name, string localFilename, string comment = "", string keywords = "")
    {
      var attachment = new Attachment(name, localFilename, comment, keywords);
      Upsert(transaction, attachment);
      return attachment;
    }

    public void DownloadAttachment(Transaction transaction, string destinationFilename)
    {
      using var fileWriter = new System.IO.FileStream(destinationFilename, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
      using var binaryWriter = new System.IO.BinaryWriter(fileWriter);

      binaryWriter.Write(GetContents(transaction));
    }

    public byte[] GetContents(Transaction transaction)
    {
      using var command = transaction.CreateCommand();

      command.SetParameter("_Id", _Id);

      return (byte[])command.ExecuteScalar("SELECT [Common].[Attachment_GetContents](@_Id);");
    }

    public void OpenAttachment(Transaction transaction)
    {
      var tempDirectory = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Sage.ExtensionMethods.System_String.MakeUnique("Attachment"));

      try
      {
        System.IO.Directory.CreateDirectory(tempDirectory);

        var fileName = System.IO.Path.Combine(tempDirectory, System.IO.Path.GetFileName(Filename));

        try
        {
          DownloadAttachment(transaction, fileName);

          var processStartInfo = new System.Diagnostics.ProcessStartInfo();

          processStartInfo.Verb = "open";
          processStartInfo.UseShellExecute = true;
          processStartInfo.FileName = fileName;

          using var process = System.Diagnostics.Process.Start(processStartInfo);

          var cts = new System.Threading.CancellationTokenSource();

          var sync = new object();

          _ = System.Threading.Tasks.Task.Run(() =>
           {
             using var watcher = new System.IO.FileSystemWatcher(tempDirectory);

             watcher.Filter = System.IO.Path.GetFileName(fileName);

             var lastChange = System.DateTime.UtcNow;

             watcher.Changed += (sender, e) =>
             {
               if ((System.DateTime.UtcNow - lastChange).TotalMilliseconds > 100)
               {
                 lock (sync)
                 {
                   try
                   {
                     SetContents(fileName);
                     Upsert(transaction, this);
                   }
                   catch (System.IO.IOException)
                   {
                     // The editor still holds the file; a later change or the save after exit reads it.
                   }
                 }
               }

               lastChange = System.DateTime.UtcNow;
             };

             watcher.EnableRaisingEvents = true;

             cts.Token.WaitHandle.WaitOne();
           }, cts.Token);

          process?.WaitForExit();

          cts.Cancel();

          lock (sync)
          {
            SetContents(fileName);
          
            Upsert(transaction, this);
          }
        }
        finally
        {
          if (System.IO.File.Exists(fileName))
          {
            new System.IO.FileInfo(fileName).Attributes &= ~System.IO.FileAttributes.ReadOnly;

            System.IO.File.Delete(fileName);
          }
        }
      }
      finally
      {
        if (System.IO.Directory.Exists(tempDirectory))
        {
          System.IO.Directory.Delete(tempDirectory);
        }
      }
    }

    public static System.Collections.Generic.List<Attachment> Select_Orphans(Transaction transaction, OrderByTerms orderBy, params SubTable[] subTables)
    {
      var result = new System.Collections.Generic.List<Attachment>();

      using (var command = transaction.CreateCommand())
      {
        Table.BindTables(command, subTables);

        orderBy ??= new(0, int.MaxValue) { "_Id" };

        var pagination = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
        var declareCount = string.Empty;

        if (pagination)
        {
          declareCount = $"SELECT COUNT_BIG(*) FROM (SELECT [AttachmentId] FROM [Common].[Attachment_References] GROUP BY [AttachmentId] HAVING COUNT_BIG([AttachmentId]) = 1) [TempCount];";
        }

        var query =
        $@"
{declareCount}
DECLARE @_Ids [Common].[Attachment.Ids¦T];
INSERT INTO @_Ids([Id])
SELECT [Common].[Attachment].[_Id] FROM [Common].[Attachment]
	JOIN (SELECT DISTINCT [AttachmentId] FROM [Common].[Attachment_References] GROUP BY [AttachmentId] HAVING COUNT([AttachmentId]) = 1) [TempTable] ON [TempTable].[AttachmentId] = [Common].[Attachment].[_Id]
{orderBy};
EXEC [Common].[Attachment¦B¦_Ids] @_Ids;";

        query = transaction.Connection.Database.AdjustCollation(query);

        using var reader = command.ExecuteQuery(query);

        if (pagination)
        {
          if (reader.HasRows && reader.Read())
          {
            orderBy.TotalRowCount = reader.GetInt64(0);
          }

          if (reader.NextResult() && reader.HasRows)
          {
            Read(reader, result, subTables);
          }
        }
        else
        {
          if (reader.HasRows)
          {
            Read(reader, result, subTables);
          }

          orderBy.TotalRowCount = result.Count;
        }
      }

      return result;
    }

    public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue, bool deepSelect = false, params SubTable[] subTables)
    {
      if (!deepSelect)
      {
        subTables = new SubTable[] { new SubTable("") };
      }

      var result = new PrimaryKeyContainer();

      using (var command = transaction.CreateCommand())
      {
        Table.BindTables(command, subTables);

        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using var reader = command.ExecuteStoredProcedure("[Common].[Attachment¦S]");

        if (reader.HasRows)
        {
          Read(reader, result, subTables);
        }
      }

      result._Dirty = false;

      return result;
    }

    public static System.Collections.Generic.List<Attachment> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue, bool deepSelect = false, params SubTable[] subTables)
    {
      if (!deepSelect)
      {
        subTables = new SubTable[] { new SubTable("") };
      }

      var result = new System.Collections.Generic.List<Attachment>();

      using (var command = transaction.CreateCommand())
      {
        Table.BindTables(command, subTables);

        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using var reader = command.ExecuteStoredProcedure("[Common].[Attachment¦S]");

        if (reader.HasRows)
        {
          Read(reader, result, subTables);
        }
      }

      return result;
    }

    public static Attachment SelectOne_By_Id(Transaction transaction, System.Guid id, bool deepSelect = false, params SubTable[] subTables)
    {
      if (!deepSelect)
      {
        subTables = new SubTable[] { new SubTable("") };
      }

      using (var command = transaction.CreateCommand())
      {
        Table.BindTables(command, subTables);

        command.SetParameter("_Id", id);

        using var reader = command.ExecuteStoredProcedure("[Common].[Attachment¦B¦_Id]");

        if (reader.HasRows)
        {
          if (reader.Read())
          {
            var result = new Attachment();

            Read(reader, result, subTables);

            return result;
          }
        }
      }

      return null;
    }

    public static PrimaryKeyContainer Select_By_Keywords(Transaction transaction, string Keywords, int skip = 0, int take = int.MaxValue, bool deepSelect = false, params SubTable[] subTables)
    {
      var result = new PrimaryKeyContainer();

      if (!deepSelect)
      {
        subTables = new SubTable[] { new SubTable("") };
      }

      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("Keywords", Keywords);

        Table.BindTables(command, subTables);

        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using var reader = command.ExecuteStoredProcedure("[Common].[Attachment¦B¦Keywords]");

        if (reader.HasRows)
        {
          Read(reader, result, subTables);
        }
      }

      return result;
    }

    public static PrimaryKeyContainer Select_By_User(Transaction transaction, string User, int skip = 0, int take = int.MaxValue, bool deepSelect = false, params SubTable[] subTables)
    {
      var result = new PrimaryKeyContainer();

      if (!deepSelect)
      {
        subTables = new SubTable[] { new SubTable("") };
      }

      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("User", User);

        Table.BindTables(command, subTables);

        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using var reader = command.ExecuteStoredProcedure("[Common].[Attachment¦B¦User]");

        if (reader.HasRows)
        {
          Read(reader, result, subTables);
        }
      }

      return result;
    }

    public static PrimaryKeyContainer Select_By_CreatedDate(Transaction transaction, System.Nullable<System.DateTime> CreatedDate, int skip = 0, int take = int.MaxValue, bool deepSelect = false, params SubTable[] subTables)
    {
      var result = new PrimaryKeyContainer();

      if (!deepSelect)
      {
        subTables = new SubTable[] { new SubTable("") };
      }

      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("CreatedDate", CreatedDate);

        Table.BindTables(command, subTables);

        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using var reader = command.ExecuteStoredProcedure("[Common].[Attachment¦B¦CreatedDate]");

        if (reader.HasRows)
        {
          Read(reader, result, subTables);
        }
      }

      return result;
    }

    public static System.Collections.Generic.List<Attachment> SelectList_By_Keywords(Transaction transaction, string Keywords, int skip = 0, int take = int.MaxValue, bool deepSelect = false, params SubTable[] subTables)
    {
      var result = new System.Collections.Generic.List<Attachment>();

      if (!deepSelect)
      {
        subTables = new SubTable[] { new SubTable("") };
      }

      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("Keywords", Keywords);

        Table.BindTables(command, subTables);

        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using var reader = command.ExecuteStoredProcedure("[Common].[Attachment¦B¦Keywords]");

        if (reader.HasRows)
        {
          Read(reader, result, subTables);
        }
      }

      return result;
    }

    public static System.Collections.Generic.List<Attachment> SelectList_By_User(Transaction transaction, string User, int skip = 0, int take = int.MaxValue, bool deepSelect = false, params SubTable[] subTables)
    {
      var result = new System.Collections.Generic.List<Attachment>();

      if (!deepSelect)
      {
        subTables = new SubTable[] { new SubTable("") };
      }

      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("User", User);

        Table.BindTables(command, subTables);

        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using var reader = command.ExecuteStoredProcedure("[Common].[Attachment¦B¦User]");

        if (reader.HasRows)
        {
          Read(reader, result, subTables);
        }
      }

      return result;
    }

    public static System.Collections.Generic.List<Attachment> SelectList_By_CreatedDate(Transaction transaction, System.Nullable<System.DateTime> CreatedDate, int skip = 0, int take = int.MaxValue, bool deepSelect = false, params SubTable[] subTables)
    {
      var result = new System.Collections.Generic.List<Attachment>();

      if (!deepSelect)
      {
        subTables = new SubTable[] { new SubTable("") };
      }

      using (var command = transaction.CreateCommand())
      {
        command.SetParameter("CreatedDate", CreatedDate);

        Table.BindTables(command, subTables);

        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);

        using var reader = command.ExecuteStoredProcedure("[Common].[Attachment¦B¦CreatedDate]");

        if (reader.HasRows)
        {
          Read(reader, result, subTables);
        }
      }

      return result;
    }

    public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, bool deepSelect = false, params SubTable[] subTables)
    {
      if (!deepSelect)
      {
        subTables = new SubTable[] { new SubTable("") };
      }

      var result = new PrimaryKeyContainer();

      using (var command = transaction.CreateCommand())
      {
        Table.BindTables(command, subTables);

        whereTerms ??= new WhereTerms();
        orderBy ??= new(0, int.MaxValue) { "_Id" };

        var pagination = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

        whereTerms.BindParameters(command);

        var declareNow = string.Empty;

        if (whereTerms.NeedsDateNow())
        {
          declareNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
        }
            
        var declareCount = string.Empty;

        if (pagination)
        {
          declareCount = $"SELECT COUNT_BIG(*) FROM [Common].[Attachment] {whereTerms};";
        }

        var query =
        $@"{declareNow}
{declareCount}
DECLARE @_Ids [Common].[Attachment.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Common].[Attachment] {whereTerms} {orderBy};
EXEC [Common].[Attachment¦B¦_Ids] @_Ids;";

        query = transaction.Connection.Database.AdjustCollation(query);

        using var reader = command.ExecuteQuery(query);

        if (pagination)
        {
          if (reader.HasRows && reader.Read())
          {
            orderBy.TotalRowCount = reader.GetInt64(0);
          }

          if (reader.NextResult() && reader.HasRows)
          {
            Read(reader, result, subTables);
          }
        }
        else
        {
          if (reader.HasRows)
          {
            Read(reader, result, subTables);
          }

          orderBy.TotalRowCount = result.Count;
        }
      }

      return result;
    }

    public static System.Collections.Generic.List<Attachment> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, bool deepSelect = false, params SubTable[] subTables)
    {
      if (!deepSelect)
      {
        subTables = new SubTable[] { new SubTable("") };
      }

      var result = new System.Collections.Generic.List<Attachment>();

      using (var command = transaction.CreateCommand())
      {
        Table.BindTables(command, subTables);

        whereTerms ??= new WhereTerms();
        orderBy ??= new(0, int.MaxValue) { "_Id" };

        var pagination = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

        whereTerms.BindParameters(command);

        var declareNow = string.Empty;

        if (whereTerms.NeedsDateNow())
        {
          declareNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
        }
            
        var declareCount = string.Empty;

        if (pagination)
        {
          declareCount = $"SELECT COUNT_BIG(*) FROM [Common].[Attachment] {whereTerms};";
        }

        var query =
        $@"{declareNow}
{declareCount}
DECLARE @_Ids [Common].[Attachment.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Common].[Attachment] {whereTerms} {orderBy};
EXEC [Common].[Attachment¦B¦_Ids] @_Ids;";

        query = transaction.Connection.Database.AdjustCollation(query);

        using var reader = command.ExecuteQuery(query);

        if (pagination)
        {
          if (reader.HasRows && reader.Read())
          {
            orderBy.TotalRowCount = reader.GetInt64(0);
          }

          if (reader.NextResult() && reader.HasRows)
          {
            Read(reader, result, subTables);
          }
        }
        else
        {
          if (reader.HasRows)
          {
            Read(reader, result, subTables);
          }

          orderBy.TotalRowCount = result.Count;
        }
      }

      return result;
    }

    public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, bool deepSelect = false, params SubTable[] subTables)
    {
      orderBy ??= new() { { SQLColumns._Id, OrderByDirection.Ascending } };

      var result = new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy, deepSelect, subTables));
      
      result.TotalRowCount = orderBy.TotalRowCount;
      
      return result;
    }
    
    public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, System.Collections.Generic.List<IndexedSQLColumns> searchColumns, string criteria, bool deepSelect = false, params SubTable[] subTables)
    {
      var regex = new System.Text.RegularExpressions.Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");

      var criteriaTerms = regex.Matches(criteria).Cast<System.Text.RegularExpressions.Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();

      var columnGroups = new WhereTerms(DyadicOperator.Or);
      
      foreach (var searchColumn in searchColumns)
      {
        var termGroup = new WhereTerms(DyadicOperator.And);
        
        foreach (var searchTerm in criteriaTerms.Where(x => !string.IsNullOrEmpty(x)))
        {
          termGroup.Add(searchColumn, ComparisonOperator.Contains, searchTerm);
        }

        columnGroups.Add(termGroup);
      }
      
      var finalWhereTerms = new WhereTerms(DyadicOperator.And);

      if (whereTerms != null && whereTerms.ToString().Length > 0)
      {
        finalWhereTerms.Add(whereTerms);
      }

      if (searchColumns.Count > 0 && criteriaTerms.Any(x => !string.IsNullOrEmpty(x)))
      {
        finalWhereTerms.Add(columnGroups);
      }

      return SelectEnhancedList_WithCriteriaOrderBy(transaction, finalWhereTerms, orderBy, deepSelect, subTables);
    }

    public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
    {
      using var command = transaction.CreateCommand();

      whereTerms ??= new WhereTerms();

      whereTerms.BindParameters(command);

      var query = $"SELECT COUNT_BIG(*) FROM [Common].[Attachment] {whereTerms};";

      if (whereTerms.NeedsDateNow())
      {
        query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
      }

      query = transaction.Connection.Database.AdjustCollation(query);

      return (long)command.ExecuteScalar(query);
    }

    public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms) 
    {
      using var command = transaction.CreateCommand();

      whereTerms ??= new WhereTerms();

      whereTerms.BindParameters(command);

      var query = $"IF (EXISTS(SELECT * FROM [Common].[Attachment] {whereTerms})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);";

      if (whereTerms.NeedsDateNow())
      {
        query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
      }

      query = transaction.Connection.Database.AdjustCollation(query);

      return (bool)command.ExecuteScalar(query);
    }

    public string[] SQLColumnNamesList { get => SQLColumnNames; }

    private static void BindParametersForUpsert(Command command, Attachment item) 
    {
      command.SetParameter("@_Id", item._Id);
      command.SetParameter("@_RowVersion", item._RowVersion);
      command.SetParameter("@Name", item.Name);
      command.SetParameter("@Machine", item.Machine);
      command.SetParameter("@Filename", item.Filename);

      if (item.Contents == null)
      {
        command.SetParameter("@Contents", System.Data.SqlTypes.SqlBinary.Null);
      }
      else
      {
        command.SetParameter("@Contents", item.Contents);
      }

      if (item.User == null)
      {
        command.SetParameter("@User", System.DBNull.Value);
      }
      else
      {
        command.SetParameter("@User", item.User);
      }

      if (item.CreatedDate == null)
      {
        command.SetParameter("@CreatedDate", System.DBNull.Value);
      }
      else
      {
        command.SetParameter("@CreatedDate", item.CreatedDate);
      }

      if (item.CreatedBy == null)
      {
        command.SetParameter("@CreatedBy", System.DBNull.Value);
      }
      else
      {
        command.SetParameter("@CreatedBy", item.CreatedBy);
      }

      if (item.ModifiedDate == null)
      {
        command.SetParameter("@ModifiedDate", System.DBNull.Value);
      }
      else
      {
        command.SetParameter("@ModifiedDate", item.ModifiedDate);
      }

      if (item.ModifiedBy == null)
      {
        command.SetParameter("@ModifiedBy", System.DBNull.Value);
      }
      else
      {
        command.SetParameter("@ModifiedBy", item.ModifiedBy);
      }

      if (item.AccessedDate == null)
      {
        command.SetParameter("@AccessedDate", System.DBNull.Value);
      }
      else
      {
        command.SetParameter("@AccessedDate", item.AccessedDate);
      }

      if (item.AccessedBy == null)
      {
        command.SetParameter("@AccessedBy", System.DBNull.Value);
      }
      else
      {
        command.SetParameter("@AccessedBy", item.AccessedBy);
      }

      if (item.Comment == null)
      {
        command.SetParameter("@Comment", System.DBNull.Value);
      }
      else
      {
        command.SetParameter("@Comment", item.Comment);
      }

      if (item.Keywords == null)
      {
        command.SetParameter("@Keywords", System.DBNull.Value);
      }
      else
      {
        command.SetParameter("@Keywords", item.Keywords);
      }

      command.Transaction.EnrollRecord(item);
    }

    public static void Upsert(Transaction transaction, Attachment item) 
    {
      Upsert(transaction, item, null);
    }

    public static void Upsert(Transaction transaction, Attachment item, params SubTable[] subTables) 
    {
      if (item._Dirty)
      {
        using var command = transaction.CreateCommand();

        BindParametersForUpsert(command, item);

        using var reader = command.ExecuteStoredProcedure("[Common].[Attachment¦P]");
        
        if (reader.HasRows)
        {
          if (reader.Read())
          {
            var startIndex = 0;
            
            Read(reader, item, ref startIndex);
          }
        }
      }

      if (item.MetaData._Dirty && Table.Contains("Common.Attachment.MetaData", subTables))
      {
        Sage.SQL.Common.MetaData.Upsert(transaction, item.MetaData);
        
        using var command = transaction.CreateCommand();
      
        foreach (var subItem in item.MetaData.Values)
        {
          command.SetParameter("Attachment_Id", item._Id);
          command.SetParameter("MetaData_Id", subItem._Id);

          command.ExecuteStoredProcedure("[Common].[Attachment↔MetaData¦P]").Dispose();
        }
      }
    }

    public static void Upsert(Transaction transaction, PrimaryKeyContainer items, params SubTable[] subTables) 
    {
      items.Upsert(transaction, subTables); 
      items._Dirty = false;
    }

    public static void Upsert(Transaction transaction, System.Collections.Generic.List<Attachment> items, params SubTable[] subTables) 
    {
      foreach (var item in items)
      {
        Upsert(transaction, item, subTables);
      }
    }

    private static void BindParametersForDelete(Command command, Attachment item) 
    {
      command.SetParameter("@_Id", item._Id);
      command.SetParameter("@_RowVersion", item._RowVersion);
    }

    public static void Delete(Transaction transaction, Attachment item) 
    {
      using var command = transaction.CreateCommand();

      BindParametersForDelete(command, item);

      command.ExecuteStoredProcedure("[Common].[Attachment¦D]").Dispose();
    }

    private static void BindParametersForDelete(Command command, PrimaryKeyContainer items) 
    {
      using var table = new System.Data.DataTable($"[Common].[Attachment¦X]");

      table.Columns.Add("_Id", typeof(System.Guid));
      table.Columns.Add("_RowVersion", typeof(byte[]));

      foreach (var item in items.Values)
      {
        table.Rows.Add(item._Id, item._RowVersion);
      }
      
      command.SetParameter("items", table);
    }

    public static void Delete(Transaction transaction, PrimaryKeyContainer items) 
    {
      using var command = transaction.CreateCommand();

      BindParametersForDelete(command, items);

      command.ExecuteStoredProcedure("[Common].[Attachment¦X]").Dispose();
    }

    public static void Delete(Transaction transaction, System.Collections.Generic.List<Attachment> items) 
    {
      foreach (var item in items)
      {
        Delete(transaction, item);
      }
    }

    public static System.Collections.Generic.List<Attachment> SelectList_WithWildCardOrderBy(Transaction transaction, string wildCard, OrderByTerms orderBy = null, bool deepSelect = false, params SubTable[] subTables)
    {
      var result = new System.Collections.Generic.List<Attachment>();

      if (!deepSelect)
      {
        subTables = new SubTable[] { new SubTable("") };
      }

      using (var command = transaction.CreateCommand())
      {
        Table.BindTables(command, subTables);

        orderBy ??= new OrderByTerms();

        var pagination = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

        var whereClause = @"WHERE 
            CAST([_Id] as nvarchar(max)) LIKE @target OR
            CAST([Name] as nvarchar(max)) LIKE @target OR
            CAST([Machine] as nvarchar(max)) LIKE @target OR
            CAST([Filename] as nvarchar(max)) LIKE @target OR
            CAST([User] as nvarchar(max)) LIKE @target OR
            CAST([CreatedDate] as nvarchar(max)) LIKE @target OR
            CAST([CreatedBy] as nvarchar(max)) LIKE @target OR
            CAST([ModifiedDate] as nvarchar(max)) LIKE @target OR
            CAST([ModifiedBy] as nvarchar(max)) LIKE @target OR
            CAST([AccessedDate] as nvarchar(max)) LIKE @target OR
            CAST([AccessedBy] as nvarchar(max)) LIKE @target OR
            CAST([Comment] as nvarchar(max)) LIKE @target OR
            CAST([Keywords] as nvarchar(max)) LIKE @target
";

        command.SetParameter("target", wildCard);

        var declareCount = string.Empty;

        if (pagination)
        {
          declareCount = $"SELECT COUNT_BIG(*) FROM [Common].[Attachment] {whereClause};";
        }

        var query =
        $@"
{declareCount}
DECLARE @_Ids [Common].[Attachment.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Common].[Attachment] {whereClause} {orderBy};
EXEC [Common].[Attachment¦B¦_Ids] @_Ids;";

        query = transaction.Connection.Database.AdjustCollation(query);

        using var reader = command.ExecuteQuery(query);

        if (pagination)
        {
          if (reader.HasRows && reader.Read())
          {
            orderBy.TotalRowCount = reader.GetInt64(0);
          }

          if (reader.NextResult() && reader.HasRows)
          {
            Read(reader, result, subTables);
          }
        }
        else
        {
          if (reader.HasRows)
          {
            Read(reader, result, subTables);
          }
        }
      }

      return result;
    }

    public class PrimaryKey : GuidRecord.PrimaryKey
    {
      public PrimaryKey(Attachment.PrimaryKey other) : base(other)
      {
      }

      public PrimaryKey(Attachment item) : base(item)
      {
      }

      public PrimaryKey(System.Guid id) : base(id)
      {
      }

      public static implicit operator PrimaryKey(System.Guid id)
      {
        return new PrimaryKey(id);
      }

      public static implicit operator System.Guid(PrimaryKey key)
      {
        return key.Id;
      }

      public static implicit operator PrimaryKey(Attachment item)
      {
        return new PrimaryKey(item._Id);
      }
    }

    public class PrimaryKeyContainer : System.Collections.Generic.SortedDictionary<Attachment.PrimaryKey, Attachment>
    {
      public PrimaryKeyContainer() : base()
      {
      }

      public System.Collections.Generic.List<Attachment> ToList()
      {
        return this.Values.ToList();
      }

      public System.Nullable<int> TotalCount { get; set; }

      private bool _dirty = false;

      private System.Collections.Generic.List<Attachment> _deleted = new System.Collections.Generic.List<Attachment>();

      public bool _Dirty { get { foreach (var value in Values) { if (value._Dirty) { return true; } } return _dirty; } set { _dirty = value; } }

      public void EnrollInTransaction(Transaction transaction)
      {
        foreach (var item in this.Values)
        {
          transaction.EnrollRecord(item);
        }
      }

      public new void Add(Attachment.PrimaryKey key, Attachment item)
      {
        base.Add(key, item);
        _dirty = true;
      }

      public void Add(Attachment item)
      {
        base.Add(new PrimaryKey(item), item);
        _dirty = true;
      }

      public new void Clear()
      {
        _deleted.AddRange(this.Values);
        _dirty = true;
        base.Clear();
      }

      public new bool Remove(Attachment.PrimaryKey key)
      {
        if (!ContainsKey(key)) return false;
        _deleted.Add(this[key]);
        _dirty = true;
        return base.Remove(key);
      }

      public void Upsert(Transaction transaction, params SubTable[] subTables)
      {
        foreach (var item in _deleted)
        {
          Attachment.Delete(transaction, item);
        }
        _deleted.Clear();

        foreach (var item in Values)
        {
          Attachment.Upsert(transaction, item, subTables);
        }
      }
    }

    [System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
    public class EnhancedList
    {
      public readonly System.Collections.Generic.List<Attachment> list = new System.Collections.Generic.List<Attachment>();
      
      public long TotalRowCount { get; set; }
      
      public EnhancedList()
      {
      }
      
      public EnhancedList(int capacity)
      {
        list.Capacity = capacity;
      }
      
      public EnhancedList(System.Collections.Generic.List<Attachment> other)
      {
        list = other;
      }
      
      public void Add(Attachment item)
      {
        list.Add(item);
      }
      
      public void AddRange(System.Collections.Generic.IEnumerable<Attachment> items)
      {
        list.AddRange(items);
      }
      
      public int BinarySearch(Attachment item)
      {
        return list.BinarySearch(item);
      }
      
      public int BinarySearch(Attachment item, System.Collections.Generic.IComparer<Attachment> comparer)
      {
        return list.BinarySearch(item, comparer);
      }
      
      public int BinarySearch(int index, int count, Attachment item, System.Collections.Generic.IComparer<Attachment> comparer)
      {
        return list.BinarySearch(index, count, item, comparer);
      }
      
      public int Capacity
      {
        get => list.Capacity;
        set => list.Capacity = value;
      }
      
      public void Clear()
      {
        list.Clear();
      }
      
      public bool Contains(Attachment item)
      {
        return list.Contains(item);
      }
      
      public void CopyTo(Attachment[] array)
      {
        list.CopyTo(array);
      }
      
      public void CopyTo(Attachment[] array, int arrayIndex)
      {
        list.CopyTo(array, arrayIndex);
      }
      
      public void CopyTo(int index, Attachment[] array, int arrayIndex, int count)
      {
        list.CopyTo(index, array, arrayIndex, count);
      }
      
      public int Count => list.Count;

      public bool Exists(System.Predicate<Attachment> match)
      {
        return list.Exists(match);
      }
      
      public Attachment Find(System.Predicate<Attachment> match)
      {
        return list.Find(match);
      }
      
      public System.Collections.Generic.List<Attachment> FindAll(System.Predicate<Attachment> match)
      {
        return list.FindAll(match);
      }
      
      public int FindIndex(System.Predicate<Attachment> match)
      {
        return list.FindIndex(match);
      }
      
      public int FindIndex(int startIndex, System.Predicate<Attachment> match)
      {
        return list.FindIndex(startIndex, match);
      }
      
      public int FindIndex(int startIndex, int count, System.Predicate<Attachment> match)
      {
        return list.FindIndex(startIndex, count, match);
      }
      
      public Attachment FindLast(System.Predicate<Attachment> match)
      {
        return list.FindLast(match);
      }
      
      public int FindLastIndex(System.Predicate<Attachment> match)
      {
        return list.FindLastIndex(match);
      }
      
      public int FindLastIndex(int startIndex, System.Predicate<Attachment> match)
      {
        return list.FindLastIndex(startIndex, match);
      }
      
      public int FindLastIndex(int startIndex, int count, System.Predicate<Attachment> match)
      {
        return list.FindLastIndex(startIndex, count, match);
      }
      
      public void ForEach(System.Action<Attachment> action)
      {
        list.ForEach(action);
      }
      
      public System.Collections.Generic.List<Attachment>.Enumerator GetEnumerator()
      {
        return list.GetEnumerator();
      }
      
      public System.Collections.Generic.List<Attachment> GetRange(int index, int count)
      {
        return list.GetRange(index, count);
      }
      
      public int IndexOf(Attachment item)
      {
        return list.IndexOf(item);
      }
      
      public int IndexOf(Attachment item, int index)
      {
        return list.IndexOf(item, index);
      }
      
      public int IndexOf(Attachment item, int index, int count)
      {
        return list.IndexOf(item, index, count);
      }
      
      public void Insert(int index, Attachment item)
      {
        list.Insert(index, item);
      }
      
      public void InsertRange(int index, System.Collections.Generic.IEnumerable<Attachment> collection)
      {
        list.InsertRange(index, collection);
      }
      
      public int LastIndexOf(Attachment item)
      {
        return list.LastIndexOf(item);
      }
      
      public int LastIndexOf(Attachment item, int index)
      {
        return list.LastIndexOf(item, index);
      }
      
      public int LastIndexOf(Attachment item, int index, int count)
      {
        return list.LastIndexOf(item, index, count);
      }
      
      public bool Remove(Attachment item)
      {
        return list.Remove(item);
      }
      
      public int RemoveAll(System.Predicate<Attachment> match)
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
      
      public void Sort()
      {
        list.Sort();
      }
      
      public void Sort(System.Comparison<Attachment> comparison)
      {
        list.Sort(comparison);
      }
      
      public void Sort(System.Collections.Generic.IComparer<Attachment> comparer)
      {
        list.Sort(comparer);
      }
      
      public void Sort(int index, int count, System.Collections.Generic.IComparer<Attachment> comparer)
      {
        list.Sort(index, count, comparer);
      }
      
      public Attachment[] ToArray()
      {
        return list.ToArray();
      }
      
      public void TrimExcess()
      {
        list.TrimExcess();
      }
      
      public bool TrueForAll(System.Predicate<Attachment> match)
      {
        return list.TrueForAll(match);
      }
      
      public static implicit operator System.Collections.Generic.List<Attachment>(EnhancedList eList)
      {
        return eList.list;
      }
    }

    private static readonly string[] metaDataTaskPermissions = new string[] { "Sage.SQL.Common.Attachment¦UnitTest", "MP > Mobile Projects", "MI > Reports" };

    public static string[] SQLColumnNames { get; } = new string[] { "_Id", "_RowVersion", "Name", "Machine", "Filename", "Contents", "User", "CreatedDate", "CreatedBy", "ModifiedDate", "ModifiedBy", "AccessedDate", "AccessedBy", "Comment", "Keywords", "MetaData" };

    public static void Read(Reader reader, Attachment item, ref int columnIndex) 
    {
      item._Id = reader.GetGuid(columnIndex++);
      item._RowVersion = reader.GetByteArray(columnIndex++, 8);
      item.Name = reader.GetString(columnIndex++);
      item.Machine = reader.GetString(columnIndex++);
      item.Filename = reader.GetString(columnIndex++);
      if (!reader.IsDBNull(columnIndex)) { var length = reader.GetBytes(columnIndex, 0, null, 0, 0); item.Contents = new byte[length]; reader.GetBytes(columnIndex++, 0, item.Contents, 0, (int)length); } else { item.Contents = null; ++columnIndex; }
      if (!reader.IsDBNull(columnIndex)) { item.User = reader.GetString(columnIndex); } else { item.User = null; } columnIndex++;
      if (!reader.IsDBNull(columnIndex)) { item.CreatedDate = reader.GetDateTime(columnIndex); } else { item.CreatedDate = null; } columnIndex++;
      if (!reader.IsDBNull(columnIndex)) { item.CreatedBy = reader.GetString(columnIndex); } else { item.CreatedBy = null; } columnIndex++;
      if (!reader.IsDBNull(columnIndex)) { item.ModifiedDate = reader.GetDateTime(columnIndex); } else { item.ModifiedDate = null; } columnIndex++;
      if (!reader.IsDBNull(columnIndex)) { item.ModifiedBy = reader.GetString(columnIndex); } else { item.ModifiedBy = null; } columnIndex++;
      if (!reader.IsDBNull(columnIndex)) { item.AccessedDate = reader.GetDateTime(columnIndex); } else { item.AccessedDate = null; } columnIndex++;
      if (!reader.IsDBNull(columnIndex)) { item.AccessedBy = reader.GetString(columnIndex); } else { item.AccessedBy = null; } columnIndex++;
      if (!reader.IsDBNull(columnIndex)) { item.Comment = reader.GetString(columnIndex); } else { item.Comment = null; } columnIndex++;
      if (!reader.IsDBNull(columnIndex)) { item.Keywords = reader.GetString(columnIndex); } else { item.Keywords = null; } columnIndex++;

      reader.Command.Transaction.EnrollRecord(item);
    }

    public static void Read(Reader reader, Attachment item, params Table[] subTables)
    {
      var columnIndex = 0;
      
      Read(reader, item, ref columnIndex);

      if (Table.Contains("Common.Attachment.MetaData", subTables))
      {
        reader.NextResult();

        if (reader.NextResult() && reader.HasRows)
        {
          Sage.SQL.Common.MetaData.Read(reader, item.MetaData);
        }
      }
    }

    public static void Read(Reader reader, Attachment.PrimaryKeyContainer result, params Table[] subTables) 
    {
      while (reader.Read())
      {
        var startIndex = 0;
        var temp = new Attachment();

        temp.Database = reader.Command.Transaction.Connection.Database;

        Read(reader, temp, ref startIndex);
        result.Add(temp._Id, temp);
      }

      result._Dirty = false;

      if (Table.Contains("Common.Attachment.MetaData", subTables))
      {
        var groups = new System.Collections.Generic.HashSet<System.Tuple<System.Guid, System.Guid>>();
      
        if (reader.NextResult())
        {
          while (reader.Read())
          {
            var key = reader.GetGuid(0);
            var value = reader.GetGuid(1);
          
            groups.Add(new System.Tuple<System.Guid, System.Guid>(key, value));
            result[key].MetaData.Clear();
          }
        }
      
        if (reader.NextResult())
        {
          var metaDatas = new MetaData.PrimaryKeyContainer();
          
          Sage.SQL.Common.MetaData.Read(reader, metaDatas);
          
          foreach (var group in groups)
          {
            result[group.Item1].MetaData.Add(metaDatas[group.Item2]);
          }
        }
      }
    }

    public static void Read(Reader reader, System.Collections.Generic.List<Attachment> orderedResult, params Table[] subTables) 
    {
      var result = new PrimaryKeyContainer();
      
      while (reader.Read())
      {
        var startIndex = 0;
        var temp = new Attachment();
        
        temp.Database = reader.Command.Transaction.Connection.Database;
        
        Read(reader, temp, ref startIndex);
        
        result.Add(temp._Id, temp);
        orderedResult.Add(temp);
      }

      if (Table.Contains("Common.Attachment.MetaData", subTables))
      {
        var groups = new System.Collections.Generic.HashSet<System.Tuple<System.Guid, System.Guid>>();

        if (reader.NextResult())
        {
          while (reader.Read())
          {
            var key = reader.GetGuid(0);
            var value = reader.GetGuid(1);

            groups.Add(new System.Tuple<System.Guid, System.Guid>(key, value));
            result[key].MetaData.Clear();
          }
        }

        if (reader.NextResult())
        {
          var metaDatas = new MetaData.PrimaryKeyContainer();
          
          Sage.SQL.Common.MetaData.Read(reader, metaDatas);
          
          foreach (var group in groups)
          {
            result[group.Item1].MetaData.Add(metaDatas[group.Item2]);
          }
        }
      }
    }

    public class ColumnInformation
    {
      public static Column GetFromName(string columnName, bool ignoreCase = false)
      {
        var enumValue = (SQLColumns)System.Enum.Parse(typeof(SQLColumns), columnName, ignoreCase);
        
        return GetFromEnum(enumValue);
      }

      public static Column GetFromEnum(SQLColumns column)
      {
        switch (column)
        {
          case SQLColumns._Id: return _Id;
          case SQLColumns._RowVersion: return _RowVersion;
          case SQLColumns.Name: return Name;
          case SQLColumns.Machine: return Machine;
          case SQLColumns.Filename: return Filename;
          case SQLColumns.Contents: return Contents;
          case SQLColumns.User: return User;
          case SQLColumns.CreatedDate: return CreatedDate;
          case SQLColumns.CreatedBy: return CreatedBy;
          case SQLColumns.ModifiedDate: return ModifiedDate;
          case SQLColumns.ModifiedBy: return ModifiedBy;
          case SQLColumns.AccessedDate: return AccessedDate;
          case SQLColumns.AccessedBy: return AccessedBy;
          case SQLColumns.Comment: return Comment;
          case SQLColumns.Keywords: return Keywords;
          default: throw new System.InvalidOperationException("Unknown SQL column Name");
        }
      }

      public static Column GetFromIndexedEnum(IndexedSQLColumns column)
      {
        switch (column)
        {
          case IndexedSQLColumns._Id: return _Id;
          case IndexedSQLColumns.User: return User;
          case IndexedSQLColumns.CreatedDate: return CreatedDate;
          case IndexedSQLColumns.Keywords: return Keywords;
          default: throw new System.InvalidOperationException("Unknown indexed SQL column Name");
        }
      }

      public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
      public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false, null, null, null, null, null, null);
      public static readonly Column Name = new Column("Name", Datatype.NVarchar, false, 1, 450, null, null, null, null);
      public static readonly Column Machine = new Column("Machine", Datatype.NVarchar, false, 1, 64, null, null, null, null);
      public static readonly Column Filename = new Column("Filename", Datatype.NVarchar, false, 1, 255, null, null, null, null);
      public static readonly Column Contents = new Column("Contents", Datatype.VarBinary, true, null, null, null, null, null, null);
      public static readonly Column User = new Column("User", Datatype.NVarchar, true, 1, 128, null, null, null, null);
      public static readonly Column CreatedDate = new Column("CreatedDate", Datatype.DateTime2, true, null, null, null, null, null, null);
      public static readonly Column CreatedBy = new Column("CreatedBy", Datatype.NVarchar, true, 1, 128, null, null, null, null);
      public static readonly Column ModifiedDate = new Column("ModifiedDate", Datatype.DateTime2, true, null, null, null, null, null, null);
      public static readonly Column ModifiedBy = new Column("ModifiedBy", Datatype.NVarchar, true, 1, 128, null, null, null, null);
      public static readonly Column AccessedDate = new Column("AccessedDate", Datatype.DateTime2, true, null, null, null, null, null, null);
      public static readonly Column AccessedBy = new Column("AccessedBy", Datatype.NVarchar, true, 1, 128, null, null, null, null);
      public static readonly Column Comment = new Column("Comment", Datatype.NVarchar, true, null, null, null, null, null, null);
      public static readonly Column Keywords = new Column("Keywords", Datatype.NVarchar, true, 0, 450, null, null, null, null);
    }

    public class WhereTerm : Sage.SQL.WhereTerm
    {
      public WhereTerm(string column, string op, params object[] values)
        : base(columnName: System.Enum.Parse(typeof(Attachment.IndexedSQLColumns), column).ToString(), op: op, values: CastColumn((Attachment.IndexedSQLColumns)System.Enum.Parse(typeof(Attachment.IndexedSQLColumns), column), values))
      {
      }

      public WhereTerm(string column, ComparisonOperator op, params object[] values)
        : base(columnName: System.Enum.Parse(typeof(Attachment.IndexedSQLColumns), column).ToString(), op: op, values: CastColumn((Attachment.IndexedSQLColumns)System.Enum.Parse(typeof(Attachment.IndexedSQLColumns), column), values))
      {
      }

      public WhereTerm(Attachment.IndexedSQLColumns column, ComparisonOperator op, params object[] values)
        : base(columnName: column.ToString(), op: op, values: CastColumn(column, values))
      {
      }

      public WhereTerm(Column column, ComparisonOperator op, params object[] values)
        : base(column, op, values)
      {
      }
    }

    public class WhereTerms : System.Collections.Generic.List<WhereTerm>
    {
      private DyadicOperator dyadic = DyadicOperator.And;
      private System.Collections.Generic.List<WhereTerms> innerTerms = new System.Collections.Generic.List<WhereTerms>();

      public WhereTerms()
      {
      }

      public WhereTerms(string dyadicOperator)
      {
        dyadic = (DyadicOperator)dyadicOperator;
      }

      public WhereTerms(DyadicOperator dyadicOperator)
      {
        dyadic = dyadicOperator;
      }

      public void Add(string columnName, string op, params object[] values)
      {
        Add((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values);
      }

      public void Add(string columnName, ComparisonOperator op, params object[] values)
      {
        Add((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
      }

      public void Add(string columnName, string op, bool caseSensitive, params object[] values)
      {
        Add((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values);
      }

      public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
      {
        Add((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
      }

      public void Add(IndexedSQLColumns column, string op, params object[] values)
      {
        Add(column, (ComparisonOperator)op, false, values);
      }

      public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
      {
        Add(column, op, false, values);
      }

      public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
      {
        Add(column, (ComparisonOperator)op, caseSensitive, values);
      }

      public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
      {
        var columnIndex = ColumnInformation.GetFromIndexedEnum(column);
        var item = new WhereTerm(columnIndex, op, values);

        item.CaseSensitive = caseSensitive;

        Add(item);
      }

      public void Add(WhereTerms inner)
      {
        innerTerms.Add(inner);
      }

      public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
      {
        var comp = new WhereTerms(DyadicOperator.Or);
        
        foreach (var column in columns)
        {
          comp.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
        }
        
        Add(comp);
      }

      public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
      {
        var comp = new WhereTerms(DyadicOperator.Or);
        
        foreach (var column in columns)
        {
          comp.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
        }
        
        Add(comp);
      }

      public void SearchAllColumns(string criteria, bool caseSensitive)
      {
        var comp = new WhereTerms(DyadicOperator.Or);

        foreach (IndexedSQLColumns value in System.Enum.GetValues(typeof(IndexedSQLColumns)))
        {
          comp.Add(value, ComparisonOperator.Contains, caseSensitive, criteria);
        }

        Add(comp);
      }

      public override string ToString()
      {
        if (Count == 0 && innerTerms.Count == 0)
        {
          return string.Empty;
        }
        else
        {
          return $"WHERE (({CreateClause()}))";
        }
      }

      public string CreateClause()
      {
        var terms = new System.Collections.Generic.List<string>();

        foreach (var item in this)
        {
          terms.Add(item.ToString());
        }

        foreach (var term in innerTerms)
        {
          terms.Add(term.CreateClause());
        }
        
        return $"(({string.Join($") {dyadic} (", terms)}))";
      }
      
      public void BindParameters(Command command)
      {
        foreach (var item in this)
        {
          item.BindParameters(command);
        }

        foreach (var term in innerTerms)
        {
          term.BindParameters(command);
        }
      }

      public bool NeedsDateNow()
      {
        foreach (var item in this)
        {
          if (item.NeedsDateNowDeclaration())
          {
            return true;
          }
        }

        foreach (var term in innerTerms)
        {
          if (term.NeedsDateNow())
          {
            return true;
          }
        }

        return false;
      }
    }

    public class OrderByTerm : Sage.SQL.OrderByTerm
    {
      public OrderByTerm(string columnName, string direction)
        : base(System.Enum.Parse(typeof(Attachment.SQLColumns), columnName).ToString(), direction)
      {
      }

      public OrderByTerm(Attachment.SQLColumns column, string direction)
        : base(column.ToString(), direction)
      {
      }
      
      public OrderByTerm(string columnName, OrderByDirection direction)
        : base(System.Enum.Parse(typeof(Attachment.SQLColumns), columnName).ToString(), direction)
      {
      }

      public OrderByTerm(Attachment.SQLColumns column, OrderByDirection direction)
        : base(column.ToString(), direction)
      {
      }
    }

    public class OrderByTerms : System.Collections.Generic.List<OrderByTerm>
    {
      public OrderByTerms()
      {
        Skip = 0;
        Take = int.MaxValue;
        TotalRowCount = 0;
      }

      public OrderByTerms(int skip, int take)
      {
        Skip = skip;
        Take = take;
      }

      public int Skip { get; set; }

      public int Take { get; protected set; }

      public long TotalRowCount { get; set; }

      public void Add(string columnName)
      {
        Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
      }

      public void Add(string columnName, string direction)
      {
        Add(new OrderByTerm(columnName, direction));
      }

      public void Add(Attachment.SQLColumns column, string direction = "ASC")
      {
        Add(new OrderByTerm(column, direction));
      }

      public void Add(string columnName, OrderByDirection direction)
      {
        Add(new OrderByTerm(columnName, direction));
      }

      public void Add(Attachment.SQLColumns column, OrderByDirection direction)
      {
        Add(new OrderByTerm(column, direction));
      }

      public override string ToString()
      {
        if (Count == 0)
        {
          return string.Empty;
        }
        else
        {
          var result = $"ORDER BY {string.Join<OrderByTerm>(", ", this.ToArray())}";

          if (Skip != 0 || Take != int.MaxValue)
          {
            result += $" OFFSET {Skip} ROWS FETCH NEXT {Take} ROWS ONLY";
          }

          return result;
        }
      }
    }

    public class SubTable : Table
    {
      public SubTable(string name) : base(name) { }

      public static implicit operator SubTable(string subTableName)
      {
        return new SubTable(subTableName);
      }
    }

    private static object[] CastColumn(Attachment.IndexedSQLColumns column, object[] values)
    {
      var result = new System.Collections.Generic.List<object>(values.Length);
      
      foreach (var value in values)
      {
        switch (column)
        {
          case Attachment.IndexedSQLColumns.User: result.Add(System.Convert.ToString(value)); break;
          case Attachment.IndexedSQLColumns.CreatedDate: result.Add(System.Convert.ToDateTime(value)); break;
          case Attachment.IndexedSQLColumns.Keywords: result.Add(System.Convert.ToString(value)); break;
          default: result.Add(value); break;
        }
      }
      
      return result.ToArray();
    }

    private static object[] CastColumn(Attachment.SQLColumns column, object[] values)
    {
      var result = new System.Collections.Generic.List<object>(values.Length);
      
      foreach (var value in values)
      {
        switch (column)
        {
          case Attachment.SQLColumns._Id: result.Add(System.Guid.Parse(value.ToString())); break;
          case Attachment.SQLColumns.Name: result.Add(System.Convert.ToString(value)); break;
          case Attachment.SQLColumns.Machine: result.Add(System.Convert.ToString(value)); break;
          case Attachment.SQLColumns.Filename: result.Add(System.Convert.ToString(value)); break;
          case Attachment.SQLColumns.Contents: result.Add(value as byte[] ?? System.Text.Encoding.UTF8.GetBytes(System.Convert.ToString(value))); break;
          case Attachment.SQLColumns.User: result.Add(System.Convert.ToString(value)); break;
          case Attachment.SQLColumns.CreatedDate: result.Add(System.Convert.ToDateTime(value)); break;
          case Attachment.SQLColumns.CreatedBy: result.Add(System.Convert.ToString(value)); break;
          case Attachment.SQLColumns.ModifiedDate: result.Add(System.Convert.ToDateTime(value)); break;
          case Attachment.SQLColumns.ModifiedBy: result.Add(System.Convert.ToString(value)); break;
          case Attachment.SQLColumns.AccessedDate: result.Add(System.Convert.ToDateTime(value)); break;
          case Attachment.SQLColumns.AccessedBy: result.Add(System.Convert.ToString(value)); break;
          case Attachment.SQLColumns.Comment: result.Add(System.Convert.ToString(value)); break;
          case Attachment.SQLColumns.Keywords: result.Add(System.Convert.ToString(value)); break;
          default: result.Add(value); break;
        }
      }
      
      return result.ToArray();
    }

    public enum IndexedSQLColumns
    {
      _Id,
      User,
      CreatedDate,
      Keywords
    }

    public enum SQLColumns
    {
      _Id,
      _RowVersion,
      Name,
      Machine,
      Filename,
      Contents,
      User,
      CreatedDate,
      CreatedBy,
      ModifiedDate,
      ModifiedBy,
      AccessedDate,
      AccessedBy,
      Comment,
      Keywords
    }
  }
}
