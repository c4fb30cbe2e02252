namespace Sage.ALLAREL.dbo
{
   using System;
   using System.Collections.Generic;
   using System.Data;
   using System.Linq;
   using System.Text.RegularExpressions;

   [System.CodeDom.Compiler.GeneratedCodeAttribute("Thoth", "1.0.0.0")]
   public class AddressBookCompanyView : global::Sage.SQL.GuidRecord, global::Sage.PersistentStorage.Interfaces.IPOCOCommon
   {
      private string _Contact_ID;
      public string Contact_ID
      {
         get
         {
            return this._Contact_ID;
         }
         set
         {
            if (value != null && value.Length > 41)
            {
               throw new global::System.ArgumentOutOfRangeException("Contact_ID", "Sage.SUDA.dbo.AddressBookCompanyView.Contact_ID.Length cannot be greater than 41.");
            }
            this._Contact_ID = value;
            this._Modified = global::System.DateTime.UtcNow;
         }
      }

      private string _CompanyName;
      public string CompanyName
      {
         get
         {
            return this._CompanyName;
         }
         set
         {
            if (value != null && value.Length > 36)
            {
               throw new global::System.ArgumentOutOfRangeException("CompanyName", "Sage.SUDA.dbo.AddressBookCompanyView.CompanyName.Length cannot be greater than 36.");
            }
            this._CompanyName = value;
            this._Modified = global::System.DateTime.UtcNow;
         }
      }

      private string _Primary_Phone;
      public string Primary_Phone
      {
         get
         {
            return this._Primary_Phone;
         }
         set
         {
            if (value != null && value.Length > 20)
            {
               throw new global::System.ArgumentOutOfRangeException("Primary_Phone", "Sage.SUDA.dbo.AddressBookCompanyView.Primary_Phone.Length cannot be greater than 20.");
            }
            this._Primary_Phone = value;
            this._Modified = global::System.DateTime.UtcNow;
         }
      }

      private string _PrimaryContactName;
      public string PrimaryContactName
      {
         get
         {
            return this._PrimaryContactName;
         }
         set
         {
            if (value != null && value.Length > 35)
            {
               throw new global::System.ArgumentOutOfRangeException("PrimaryContactName", "Sage.SUDA.dbo.AddressBookCompanyView.PrimaryContactName.Length cannot be greater than 35.");
            }
            this._PrimaryContactName = value;
            this._Modified = global::System.DateTime.UtcNow;
         }
      }

      private string _Location;
      public string Location
      {
         get
         {
            return this._Location;
         }
         set
         {
            if (value != null && value.Length > 35)
            {
               throw new global::System.ArgumentOutOfRangeException("Location", "Sage.SUDA.dbo.AddressBookCompanyView.Location.Length cannot be greater than 35.");
            }
            this._Location = value;
            this._Modified = global::System.DateTime.UtcNow;
         }
      }

      private string _Type;
      public string Type
      {
         get
         {
            return this._Type;
         }
         set
         {
            if (value != null && value.Length > 35)
            {
               throw new global::System.ArgumentOutOfRangeException("Type", "Sage.SUDA.dbo.AddressBookCompanyView.Type.Length cannot be greater than 35.");
            }
            this._Type = value;
            this._Modified = global::System.DateTime.UtcNow;
         }
      }

      private string _Email_Address;
      public string Email_Address
      {
         get
         {
            return this._Email_Address;
         }
         set
         {
            if (value != null && value.Length > 55)
            {
               throw new global::System.ArgumentOutOfRangeException("Email_Address", "Sage.SUDA.dbo.AddressBookCompanyView.Email_Address.Length cannot be greater than 55.");
            }
            this._Email_Address = value;
            this._Modified = global::System.DateTime.UtcNow;
         }
      }

      private string _Contact_name;
      public string Contact_name
      {
         get
         {
            return this._Contact_name;
         }
         set
         {
            if (value != null && value.Length > 74)
            {
               throw new global::System.ArgumentOutOfRangeException("Contact_name", "Sage.SUDA.dbo.AddressBookCompanyView.Contact_name.Length cannot be greater than 74.");
            }
            this._Contact_name = value;
            this._Modified = global::System.DateTime.UtcNow;
         }
      }

      public static global::System.Collections.Generic.List<global::Sage.SQL.CriteriaMatch> SelectMatches(global::Sage.SQL.Transaction transaction, global::Sage.ALLAREL.dbo.AddressBookCompanyView.IndexedSQLColumns column, string criteria, int skip, int take, out long totalCount)
      {
         var where = new global::Sage.ALLAREL.dbo.AddressBookCompanyView.WhereTerm(column, global::Sage.SQL.ComparisonOperator.StartsWith, criteria);
         return global::Sage.SQL.CriteriaMatch.Select(transaction, "dbo", "AddressBookCompanyView", column.ToString(), where, skip, take, out totalCount);
      }

      public static global::System.Collections.Generic.List<string> SelectDistinctMatches(global::Sage.SQL.Transaction transaction, global::Sage.ALLAREL.dbo.AddressBookCompanyView.IndexedSQLColumns column, string criteria, int skip, int take, out long totalCount)
      {
         var where = new global::Sage.ALLAREL.dbo.AddressBookCompanyView.WhereTerm(column, global::Sage.SQL.ComparisonOperator.StartsWith, criteria);
         return global::Sage.SQL.DistinctCriteriaMatch.Select(transaction, "dbo", "AddressBookCompanyView", column.ToString(), where, skip, take, out totalCount);
      }

      public static global::Sage.ALLAREL.dbo.AddressBookCompanyView.PrimaryKeyContainer Select(global::Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
      {
         var result = new global::Sage.ALLAREL.dbo.AddressBookCompanyView.PrimaryKeyContainer();
         using (var command = transaction.CreateCommand())
         {
            command.SetParameter("_Skip", skip);
            command.SetParameter("_Take", take);
            using (var sqlReader = command.ExecuteStoredProcedure("[dbo].[AddressBookCompanyView¦S]"))
            {
               if (sqlReader.HasRows)
               {
                  AddressBookCompanyView.Read(sqlReader, result);
               }
            }
         }
         result._Dirty = false;
         return result;
      }

      public static global::System.Collections.Generic.List<global::Sage.ALLAREL.dbo.AddressBookCompanyView> SelectList(global::Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
      {
         var result = new global::System.Collections.Generic.List<global::Sage.ALLAREL.dbo.AddressBookCompanyView>();
         using (var command = transaction.CreateCommand())
         {
            command.SetParameter("_Skip", skip);
            command.SetParameter("_Take", take);
            using (var sqlReader = command.ExecuteStoredProcedure("[dbo].[AddressBookCompanyView¦S]"))
            {
               if (sqlReader.HasRows)
               {
                  AddressBookCompanyView.Read(sqlReader, result);
               }
            }
         }
         return result;
      }

      public static global::Sage.ALLAREL.dbo.AddressBookCompanyView SelectOne_By_Id(global::Sage.SQL.Transaction transaction, global::System.Guid id)
      {
         var result = default(global::Sage.ALLAREL.dbo.AddressBookCompanyView);
         using (var command = transaction.CreateCommand())
         {
            command.SetParameter("_Id", id);
            using (var sqlReader = command.ExecuteStoredProcedure("[dbo].[AddressBookCompanyView¦B¦_Id]"))
            {
               if (sqlReader.HasRows && sqlReader.Read())
               {
                  result = new AddressBookCompanyView();
                  AddressBookCompanyView.Read(sqlReader, result);
               }
            }
         }
         return result;
      }

      public static global::Sage.ALLAREL.dbo.AddressBookCompanyView.PrimaryKeyContainer Select_By_CompanyName(global::Sage.SQL.Transaction transaction, string CompanyName, int skip = 0, int take = int.MaxValue)
      {
         var result = new global::Sage.ALLAREL.dbo.AddressBookCompanyView.PrimaryKeyContainer();
         using (var command = transaction.CreateCommand())
         {
            command.SetParameter("CompanyName", CompanyName);
            command.SetParameter("_Skip", skip);
            command.SetParameter("_Take", take);
            using (var sqlReader = command.ExecuteStoredProcedure("[dbo].[AddressBookCompanyView¦B¦CompanyName]"))
            {
               if (sqlReader.HasRows)
               {
                  AddressBookCompanyView.Read(sqlReader, result);
               }
            }
         }
         return result;
      }

      public static global::Sage.ALLAREL.dbo.AddressBookCompanyView.PrimaryKeyContainer Select_By_Primary_Phone(global::Sage.SQL.Transaction transaction, string Primary_Phone, int skip = 0, int take = int.MaxValue)
      {
         var result = new global::Sage.ALLAREL.dbo.AddressBookCompanyView.PrimaryKeyContainer();
         using (var command = transaction.CreateCommand())
         {
            command.SetParameter("Primary_Phone", Primary_Phone);
            command.SetParameter("_Skip", skip);
            command.SetParameter("_Take", take);
            using (var sqlReader = command.ExecuteStoredProcedure("[dbo].[AddressBookCompanyView¦B¦Primary_Phone]"))
            {
               if (sqlReader.HasRows)
               {
                  AddressBookCompanyView.Read(sqlReader, result);
               }
            }
         }
         return result;
      }

      public static global::Sage.ALLAREL.dbo.AddressBookCompanyView.PrimaryKeyContainer Select_By_PrimaryContactName(global::Sage.SQL.Transaction transaction, string PrimaryContactName, int skip = 0, int take = int.MaxValue)
      {
         var result = new global::Sage.ALLAREL.dbo.AddressBookCompanyView.PrimaryKeyContainer();
         using (var command = transaction.CreateCommand())
         {
            command.SetParameter("PrimaryContactName", PrimaryContactName);
            command.SetParameter("_Skip", skip);
            command.SetParameter("_Take", take);
            using (var sqlReader = command.ExecuteStoredProcedure("[dbo].[AddressBookCompanyView¦B¦PrimaryContactName]"))
            {
               if (sqlReader.HasRows)
               {
                  AddressBookCompanyView.Read(sqlReader, result);
               }
            }
         }
         return result;
      }

      public static global::Sage.ALLAREL.dbo.AddressBookCompanyView.PrimaryKeyContainer Select_By_Location(global::Sage.SQL.Transaction transaction, string Location, int skip = 0, int take = int.MaxValue)
      {
         var result = new global::Sage.ALLAREL.dbo.AddressBookCompanyView.PrimaryKeyContainer();
         using (var command = transaction.CreateCommand())
         {
            command.SetParameter("Location", Location);
            command.SetParameter("_Skip", skip);
            command.SetParameter("_Take", take);
            using (var sqlReader = command.ExecuteStoredProcedure("[dbo].[AddressBookCompanyView¦B¦Location]"))
            {
               if (sqlReader.HasRows)
               {
                  AddressBookCompanyView.Read(sqlReader, result);
               }
            }
         }
         return result;
      }

      public static global::Sage.ALLAREL.dbo.AddressBookCompanyView.PrimaryKeyContainer Select_By_Type(global::Sage.SQL.Transaction transaction, string Type, int skip = 0, int take = int.MaxValue)
      {
         var result = new global::Sage.ALLAREL.dbo.AddressBookCompanyView.PrimaryKeyContainer();
         using (var command = transaction.CreateCommand())
         {
            command.SetParameter("Type", Type);
            command.SetParameter("_Skip", skip);
            command.SetParameter("_Take", take);
            using (var sqlReader = command.ExecuteStoredProcedure("[dbo].[AddressBookCompanyView¦B¦Type]"))
            {
               if (sqlReader.HasRows)
               {
                  AddressBookCompanyView.Read(sqlReader, result);
               }
            }
         }
         return result;
      }

      public static global::Sage.ALLAREL.dbo.AddressBookCompanyView.PrimaryKeyContainer Select_By_Email_Address(global::Sage.SQL.Transaction transaction, string Email_Address, int skip = 0, int take = int.MaxValue)
      {
         var result = new global::Sage.ALLAREL.dbo.AddressBookCompanyView.PrimaryKeyContainer();
         using (var command = transaction.CreateCommand())
         {
            command.SetParameter("Email_Address", Email_Address);
            command.SetParameter("_Skip", skip);
            command.SetParameter("_Take", take);
            using (var sqlReader = command.ExecuteStoredProcedure("[dbo].[AddressBookCompanyView¦B¦Email_Address]"))
            {
               if (sqlReader.HasRows)
               {
                  AddressBookCompanyView.Read(sqlReader, result);
               }
            }
         }
         return result;
      }

      public static global::Sage.ALLAREL.dbo.AddressBookCompanyView.PrimaryKeyContainer Select_By_Contact_name(global::Sage.SQL.Transaction transaction, string Contact_name, int skip = 0, int take = int.MaxValue)
      {
         var result = new global::Sage.ALLAREL.dbo.AddressBookCompanyView.PrimaryKeyContainer();
         using (var command = transaction.CreateCommand())
         {
            command.SetParameter("Contact_name", Contact_name);
            command.SetParameter("_Skip", skip);
            command.SetParameter("_Take", take);
            using (var sqlReader = command.ExecuteStoredProcedure("[dbo].[AddressBookCompanyView¦B¦Contact_name]"))
            {
               if (sqlReader.HasRows)
               {
                  AddressBookCompanyView.Read(sqlReader, result);
               }
            }
         }
         return result;
      }

      public static global::Sage.ALLAREL.dbo.AddressBookCompanyView SelectOne_By_Contact_ID(global::Sage.SQL.Transaction transaction, string Contact_ID)
      {
         var result = default(global::Sage.ALLAREL.dbo.AddressBookCompanyView);
         using (var command = transaction.CreateCommand())
         {
            command.SetParameter("Contact_ID", Contact_ID);
            command.SetParameter("_Skip", 0);
            command.SetParameter("_Take", 1);
            using (var sqlReader = command.ExecuteStoredProcedure("[dbo].[AddressBookCompanyView¦B¦Contact_ID]"))
            {
               if (sqlReader.HasRows && sqlReader.Read())
               {
                  result = new AddressBookCompanyView();
                  AddressBookCompanyView.Read(sqlReader, result);
               }
            }
         }
         return result;
      }

      public static global::System.Collections.Generic.List<global::Sage.ALLAREL.dbo.AddressBookCompanyView> SelectList_By_CompanyName(global::Sage.SQL.Transaction transaction, string CompanyName, int skip = 0, int take = int.MaxValue)
      {
         var result = new global::System.Collections.Generic.List<global::Sage.ALLAREL.dbo.AddressBookCompanyView>();
         using (var command = transaction.CreateCommand())
         {
            command.SetParameter("CompanyName", CompanyName);
            command.SetParameter("_Skip", skip);
            command.SetParameter("_Take", take);
            using (var sqlReader = command.ExecuteStoredProcedure("[dbo].[AddressBookCompanyView¦B¦CompanyName]"))
            {
               if (sqlReader.HasRows)
               {
                  AddressBookCompanyView.Read(sqlReader, result);
               }
            }
         }
         return result;
      }

      public static global::System.Collections.Generic.List<global::Sage.ALLAREL.dbo.AddressBookCompanyView> SelectList_By_Primary_Phone(global::Sage.SQL.Transaction transaction, string Primary_Phone, int skip = 0, int take = int.MaxValue)
      {
         var result = new global::System.Collections.Generic.List<global::Sage.ALLAREL.dbo.AddressBookCompanyView>();
         using (var command = transaction.CreateCommand())
         {
            command.SetParameter("Primary_Phone", Primary_Phone);
            command.SetParameter("_Skip", skip);
            command.SetParameter("_Take", take);
            using (var sqlReader = command.ExecuteStoredProcedure("[dbo].[AddressBookCompanyView¦B¦Primary_Phone]"))
            {
               if (sqlReader.HasRows)
               {
                  AddressBookCompanyView.Read(sqlReader, result);
               }
            }
         }
         return result;
      }

      public static global::System.Collections.Generic.List<global::Sage.ALLAREL.dbo.AddressBookCompanyView> SelectList_By_PrimaryContactName(global::Sage.SQL.Transaction transaction, string PrimaryContactName, int skip = 0, int take = int.MaxValue)
      {
         var result = new global::System.Collections.Generic.List<global::Sage.ALLAREL.dbo.AddressBookCompanyView>();
         using (var command = transaction.CreateCommand())
         {
            command.SetParameter("PrimaryContactName", PrimaryContactName);
            command.SetParameter("_Skip", skip);
            command.SetParameter("_Take", take);
            using (var sqlReader = command.ExecuteStoredProcedure("[dbo].[AddressBookCompanyView¦B¦PrimaryContactName]"))
            {
               if (sqlReader.HasRows)
               {
                  AddressBookCompanyView.Read(sqlReader, result);
               }
            }
         }
         return result;
      }

      public static global::System.Collections.Generic.List<global::Sage.ALLAREL.dbo.AddressBookCompanyView> SelectList_By_Location(global::Sage.SQL.Transaction transaction, string Location, int skip = 0, int take = int.MaxValue)
      {
         var result = new global::System.Collections.Generic.List<global::Sage.ALLAREL.dbo.AddressBookCompanyView>();
         using (var command = transaction.CreateCommand())
         {
            command.SetParameter("Location", Location);
            command.SetParameter("_Skip", skip);
            command.SetParameter("_Take", take);
            using (var sqlReader = command.ExecuteStoredProcedure("[dbo].[AddressBookCompanyView¦B¦Location]"))
            {
               if (sqlReader.HasRows)
               {
                  AddressBookCompanyView.Read(sqlReader, result);
               }
            }
         }
         return result;
      }

      public static global::System.Collections.Generic.List<global::Sage.ALLAREL.dbo.AddressBookCompanyView> SelectList_By_Type(global::Sage.SQL.Transaction transaction, string Type, int skip = 0, int take = int.MaxValue)
      {
         var result = new global::System.Collections.Generic.List<global::Sage.ALLAREL.dbo.AddressBookCompanyView>();
         using (var command = transaction.CreateCommand())
         {
            command.SetParameter("Type", Type);
            command.SetParameter("_Skip", skip);
            command.SetParameter("_Take", take);
            using (var sqlReader = command.ExecuteStoredProcedure("[dbo].[AddressBookCompanyView¦B¦Type]"))
            {
               if (sqlReader.HasRows)
               {
                  AddressBookCompanyView.Read(sqlReader, result);
               }
            }
         }
         return result;
      }

      public static global::System.Collections.Generic.List<global::Sage.ALLAREL.dbo.AddressBookCompanyView> SelectList_By_Email_Address(global::Sage.SQL.Transaction transaction, string Email_Address, int skip = 0, int take = int.MaxValue)
      {
         var result = new global::System.Collections.Generic.List<global::Sage.ALLAREL.dbo.AddressBookCompanyView>();
         using (var command = transaction.CreateCommand())
         {
            command.SetParameter("Email_Address", Email_Address);
            command.SetParameter("_Skip", skip);
            command.SetParameter("_Take", take);
            using (var sqlReader = command.ExecuteStoredProcedure("[dbo].[AddressBookCompanyView¦B¦Email_Address]"))
            {
               if (sqlReader.HasRows)
               {
                  AddressBookCompanyView.Read(sqlReader, result);
               }
            }
         }
         return result;
      }

      public static global::System.Collections.Generic.List<global::Sage.ALLAREL.dbo.AddressBookCompanyView> SelectList_By_Contact_name(global::Sage.SQL.Transaction transaction, string Contact_name, int skip = 0, int take = int.MaxValue)
      {
         var result = new global::System.Collections.Generic.List<global::Sage.ALLAREL.dbo.AddressBookCompanyView>();
         using (var command = transaction.CreateCommand())
         {
            command.SetParameter("Contact_name", Contact_name);
            command.SetParameter("_Skip", skip);
            command.SetParameter("_Take", take);
            using (var sqlReader = command.ExecuteStoredProcedure("[dbo].[AddressBookCompanyView¦B¦Contact_name]"))
            {
               if (sqlReader.HasRows)
               {
                  AddressBookCompanyView.Read(sqlReader, result);
               }
            }
         }
         return result;
      }


      public static global::Sage.ALLAREL.dbo.AddressBookCompanyView.PrimaryKeyContainer Select_WithCriteriaOrderBy(global::Sage.SQL.Transaction transaction, global::Sage.ALLAREL.dbo.AddressBookCompanyView.WhereTerms whereTerms, global::Sage.ALLAREL.dbo.AddressBookCompanyView.OrderByTerms orderBy)
      {
         var result = new global::Sage.ALLAREL.dbo.AddressBookCompanyView.PrimaryKeyContainer();
         using (var command = transaction.CreateCommand())
         {
            if (whereTerms == null)
            {
               whereTerms = new WhereTerms();
            }
            if (orderBy == null)
            {
               orderBy = new OrderByTerms(0, int.MaxValue);
               orderBy.Add("_Id");
            }
            bool needPaging = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
            whereTerms.BindParameters(command);
            var dateStuff = string.Empty;
            if (whereTerms.NeedsDateNow())
            {
               dateStuff = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
            }
            var countStuff = string.Empty;
            if (needPaging)
            {
               countStuff = string.Format(@"SELECT COUNT_BIG(*) FROM [dbo].[AddressBookCompanyView] {0};", whereTerms);
            }
            var sql = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[AddressBookCompanyView.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[AddressBookCompanyView] {0} {1};
EXEC [dbo].[AddressBookCompanyView¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateStuff, countStuff);
            sql = transaction.Connection.Database.AdjustCollation(sql);
            using (var sqlReader = command.ExecuteQuery(sql))
            {
               if (needPaging)
               {
                  if (sqlReader.HasRows && sqlReader.Read())
                  {
                     orderBy.TotalRowCount = sqlReader.GetInt64(0);
                  }
                  if (sqlReader.NextResult() && sqlReader.HasRows)
                  {
                     AddressBookCompanyView.Read(sqlReader, result);
                  }
               }
               else
               {
                  if (sqlReader.HasRows)
                  {
                     AddressBookCompanyView.Read(sqlReader, result);
                  }
                  orderBy.TotalRowCount = result.Count;
               }
            }
         }
         return result;
      }

      public static global::System.Collections.Generic.List<global::Sage.ALLAREL.dbo.AddressBookCompanyView> SelectList_WithCriteriaOrderBy(
         global::Sage.SQL.Transaction transaction,
         global::Sage.ALLAREL.dbo.AddressBookCompanyView.WhereTerms whereTerms,
         global::Sage.ALLAREL.dbo.AddressBookCompanyView.OrderByTerms orderBy)
      {
         var result = new global::System.Collections.Generic.List<global::Sage.ALLAREL.dbo.AddressBookCompanyView>();
         using (var command = transaction.CreateCommand())
         {
            if (whereTerms == null)
            {
               whereTerms = new WhereTerms();
            }
            if (orderBy == null)
            {
               orderBy = new OrderByTerms(0, int.MaxValue);
               orderBy.Add("_Id");
            }
            bool needPaging = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
            whereTerms.BindParameters(command);
            var dateStuff = string.Empty;
            if (whereTerms.NeedsDateNow())
            {
               dateStuff = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
            }
            var countStuff = string.Empty;
            if (needPaging)
            {
               countStuff = string.Format(@"SELECT COUNT_BIG(*) FROM [dbo].[AddressBookCompanyView] {0};", whereTerms);
            }
            var sql = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[AddressBookCompanyView.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[AddressBookCompanyView] {0} {1};
EXEC [dbo].[AddressBookCompanyView¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateStuff, countStuff);
            sql = transaction.Connection.Database.AdjustCollation(sql);
            using (var sqlReader = command.ExecuteQuery(sql))
            {
               if (needPaging)
               {
                  if (sqlReader.HasRows && sqlReader.Read())
                  {
                     orderBy.TotalRowCount = sqlReader.GetInt64(0);
                  }
                  if (sqlReader.NextResult() && sqlReader.HasRows)
                  {
                     AddressBookCompanyView.Read(sqlReader, result);
                  }
               }
               else
               {
                  if (sqlReader.HasRows)
                  {
                     AddressBookCompanyView.Read(sqlReader, result);
                  }
                  orderBy.TotalRowCount = result.Count;
               }
            }
         }
         return result;
      }

      public static global::Sage.ALLAREL.dbo.AddressBookCompanyView.EnhancedList SelectEnhancedList_WithCriteriaOrderBy(
         global::Sage.SQL.Transaction transaction,
         global::Sage.ALLAREL.dbo.AddressBookCompanyView.WhereTerms whereTerms,
         global::Sage.ALLAREL.dbo.AddressBookCompanyView.OrderByTerms orderBy)
      {
         if (orderBy == null)
         {
            orderBy = new OrderByTerms();
            orderBy.Add(SQLColumns._Id, global::Sage.SQL.OrderByDirection.Ascending);
         }
         return new AddressBookCompanyView.EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
      }

      public static global::Sage.ALLAREL.dbo.AddressBookCompanyView.EnhancedList GridSearch(global::Sage.SQL.Transaction transaction, global::Sage.ALLAREL.dbo.AddressBookCompanyView.WhereTerms whereTerms, global::Sage.ALLAREL.dbo.AddressBookCompanyView.OrderByTerms orderBy, global::System.Collections.Generic.List<global::Sage.ALLAREL.dbo.AddressBookCompanyView.IndexedSQLColumns> searchColumns, string criteria)
      {
         var regex = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
         var terms = regex.Matches(criteria).Cast<Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();
         var searchTerms = new WhereTerms(global::Sage.SQL.DyadicOperator.Or);
         foreach (var column in searchColumns)
         {
            var subTerms = new WhereTerms(global::Sage.SQL.DyadicOperator.And);
            foreach (var term in terms.Where(x => !string.IsNullOrEmpty(x)))
            {
               subTerms.Add(column, global::Sage.SQL.ComparisonOperator.Contains, term);
            }
            searchTerms.Add(subTerms);
         }
         var finalTerms = new WhereTerms(global::Sage.SQL.DyadicOperator.And);
         if (whereTerms != null && whereTerms.ToString().Length > 0)
         {
            finalTerms.Add(whereTerms);
         }
         if (searchColumns.Count > 0 && terms.Any(x => !string.IsNullOrEmpty(x)))
         {
            finalTerms.Add(searchTerms);
         }
         return SelectEnhancedList_WithCriteriaOrderBy(transaction, finalTerms, orderBy);
      }

      public static long SelectCount_WithCriteria(global::Sage.SQL.Transaction transaction, global::Sage.ALLAREL.dbo.AddressBookCompanyView.WhereTerms whereTerms)
      {
         using (var command = transaction.CreateCommand())
         {
            if (whereTerms == null)
            {
               whereTerms = new WhereTerms();
            }
            whereTerms.BindParameters(command);
            var sql = string.Format(@"SELECT COUNT_BIG(*) FROM [dbo].[AddressBookCompanyView] {0};", whereTerms);
            if (whereTerms.NeedsDateNow())
            {
               sql = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
            }
            sql = transaction.Connection.Database.AdjustCollation(sql);
            return (long)command.ExecuteScalar(sql);
         }
      }

      public static bool RowExists_WithCriteria(global::Sage.SQL.Transaction transaction, global::Sage.ALLAREL.dbo.AddressBookCompanyView.WhereTerms whereTerms)
      {
         using (var command = transaction.CreateCommand())
         {
            if (whereTerms == null)
            {
               whereTerms = new WhereTerms();
            }
            whereTerms.BindParameters(command);
            var sql = string.Format(@"IF (EXISTS(SELECT * FROM [dbo].[AddressBookCompanyView] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
            if (whereTerms.NeedsDateNow())
            {
               sql = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
            }
            sql = transaction.Connection.Database.AdjustCollation(sql);
            return (bool)command.ExecuteScalar(sql);
         }
      }

      public string[] SQLColumnNamesList
      {
         get
         {
            return SQLColumnNames;
         }
      }

      public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
      {
         var result = mobilePropertyName;
         return result;
      }

      public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
      {
         var sqlColumnName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);

         if (sqlColumnName == "Contact_ID")
         {
            return true;
         }
         if (sqlColumnName == "CompanyName")
         {
            return true;
         }
         if (sqlColumnName == "Primary_Phone")
         {
            return true;
         }
         if (sqlColumnName == "PrimaryContactName")
         {
            return true;
         }
         if (sqlColumnName == "Location")
         {
            return true;
         }
         if (sqlColumnName == "Type")
         {
            return true;
         }
         if (sqlColumnName == "Email_Address")
         {
            return true;
         }
         if (sqlColumnName == "Contact_name")
         {
            return true;
         }

         return false;
      }


      public static string[] SQLColumnNames { get; } = new string[]
      {
         "_Id", "_RowVersion", "Contact_ID", "CompanyName", "Primary_Phone", "PrimaryContactName", "Location", "Type", "Email_Address", "Contact_name"
      };
      
      public class PrimaryKey : global::Sage.SQL.GuidRecord.PrimaryKey
      {
         public PrimaryKey(global::Sage.ALLAREL.dbo.AddressBookCompanyView.PrimaryKey other) : base((global::Sage.SQL.GuidRecord.PrimaryKey)other) { }
         public PrimaryKey(global::Sage.ALLAREL.dbo.AddressBookCompanyView item) : base((global::Sage.SQL.Record)item) { }
         public PrimaryKey(global::System.Guid id) : base(id) { }
         public static implicit operator PrimaryKey(global::System.Guid id) { return new PrimaryKey(id); }
         public static implicit operator global::System.Guid(PrimaryKey key) { return key.Id; }
         public static implicit operator PrimaryKey(global::Sage.ALLAREL.dbo.AddressBookCompanyView item) { return new PrimaryKey(item._Id); }
      }

      public class PrimaryKeyContainer : System.Collections.Generic.SortedDictionary<global::Sage.ALLAREL.dbo.AddressBookCompanyView.PrimaryKey, global::Sage.ALLAREL.dbo.AddressBookCompanyView>
      {
         private bool _dirty = false;
         private global::System.Collections.Generic.List<global::Sage.ALLAREL.dbo.AddressBookCompanyView> _deleted = new global::System.Collections.Generic.List<global::Sage.ALLAREL.dbo.AddressBookCompanyView>();
         
         public global::System.Collections.Generic.List<global::Sage.ALLAREL.dbo.AddressBookCompanyView> ToList()
         {
            return this.Values.ToList();
         }
         
         public global::System.Nullable<int> TotalCount { get; set; }
        
         public bool _Dirty
         {
            get
            {
               foreach (var value in this.Values)
               {
                  if (value._Dirty)
                     return true;
               }
               return this._dirty;
            }
            set
            {
               this._dirty = value;
            }
         }

         public void EnrollInTransaction(global::Sage.SQL.Transaction transaction)
         {
            foreach (var value in this.Values)
               transaction.EnrollRecord(value);
         }
         
         public new void Add(global::Sage.ALLAREL.dbo.AddressBookCompanyView.PrimaryKey key, global::Sage.ALLAREL.dbo.AddressBookCompanyView item)
         {
            base.Add(key, item);
            this._dirty = true;
         }
         
         public void Add(global::Sage.ALLAREL.dbo.AddressBookCompanyView item)
         {
            base.Add(new global::Sage.ALLAREL.dbo.AddressBookCompanyView.PrimaryKey(item), item);
            this._dirty = true;
         }

         public new void Clear()
         {
            this._deleted.AddRange(this.Values);
            this._dirty = true;
            base.Clear();
         }

         public new bool Remove(global::Sage.ALLAREL.dbo.AddressBookCompanyView.PrimaryKey key)
         {
            if (!this.ContainsKey(key)) return false;
            this._deleted.Add(base[key]);
            this._dirty = true;
            return base.Remove(key);
         }
      }

      [System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
      public class EnhancedList
      {
         public readonly System.Collections.Generic.List<global::Sage.ALLAREL.dbo.AddressBookCompanyView> list = new System.Collections.Generic.List<global::Sage.ALLAREL.dbo.AddressBookCompanyView>();
         public EnhancedList() { }
         public EnhancedList(int capacity) { this.list.Capacity = capacity; }
         public EnhancedList(System.Collections.Generic.List<global::Sage.ALLAREL.dbo.AddressBookCompanyView> other) { this.list = other; }
         public void Add(global::Sage.ALLAREL.dbo.AddressBookCompanyView item) { this.list.Add(item); }
         public void AddRange(System.Collections.Generic.IEnumerable<global::Sage.ALLAREL.dbo.AddressBookCompanyView> items) { this.list.AddRange(items); }
         public int BinarySearch(global::Sage.ALLAREL.dbo.AddressBookCompanyView item) { return this.list.BinarySearch(item); }
         public int BinarySearch(global::Sage.ALLAREL.dbo.AddressBookCompanyView item, System.Collections.Generic.IComparer<global::Sage.ALLAREL.dbo.AddressBookCompanyView> comparer) { return this.list.BinarySearch(item, comparer); }
         public int BinarySearch(int index, int count, global::Sage.ALLAREL.dbo.AddressBookCompanyView item, System.Collections.Generic.IComparer<global::Sage.ALLAREL.dbo.AddressBookCompanyView> comparer) { return this.list.BinarySearch(index, count, item, comparer); }
         public int Capacity { get { return this.list.Capacity; } set { this.list.Capacity = value; } }
         public void Clear() { this.list.Clear(); }
         public bool Contains(global::Sage.ALLAREL.dbo.AddressBookCompanyView item) { return this.list.Contains(item); }
         public void CopyTo(global::Sage.ALLAREL.dbo.AddressBookCompanyView[] array) { this.list.CopyTo(array); }
         public void CopyTo(global::Sage.ALLAREL.dbo.AddressBookCompanyView[] array, int arrayIndex) { this.list.CopyTo(array, arrayIndex); }
         public void CopyTo(int index, global::Sage.ALLAREL.dbo.AddressBookCompanyView[] array, int arrayIndex, int count) { this.list.CopyTo(index, array, arrayIndex, count); }
         public int Count { get { return this.list.Count; } }
         public bool Exists(System.Predicate<global::Sage.ALLAREL.dbo.AddressBookCompanyView> match) { return this.list.Exists(match); }
         public global::Sage.ALLAREL.dbo.AddressBookCompanyView Find(System.Predicate<global::Sage.ALLAREL.dbo.AddressBookCompanyView> match) { return this.list.Find(match); }
         public System.Collections.Generic.List<global::Sage.ALLAREL.dbo.AddressBookCompanyView> FindAll(System.Predicate<global::Sage.ALLAREL.dbo.AddressBookCompanyView> match) { return this.list.FindAll(match); }
         public int FindIndex(System.Predicate<global::Sage.ALLAREL.dbo.AddressBookCompanyView> match) { return this.list.FindIndex(match); }
         public int FindIndex(int startIndex, System.Predicate<global::Sage.ALLAREL.dbo.AddressBookCompanyView> match) { return this.list.FindIndex(startIndex, match); }
         public int FindIndex(int startIndex, int count, System.Predicate<global::Sage.ALLAREL.dbo.AddressBookCompanyView> match) { return this.list.FindIndex(startIndex, count, match); }
         public global::Sage.ALLAREL.dbo.AddressBookCompanyView FindLast(System.Predicate<global::Sage.ALLAREL.dbo.AddressBookCompanyView> match) { return this.list.FindLast(match); }
         public int FindLastIndex(System.Predicate<global::Sage.ALLAREL.dbo.AddressBookCompanyView> match) { return this.list.FindLastIndex(match); }
         public int FindLastIndex(int startIndex, System.Predicate<global::Sage.ALLAREL.dbo.AddressBookCompanyView> match) { return this.list.FindLastIndex(startIndex, match); }
         public int FindLastIndex(int startIndex, int count, System.Predicate<global::Sage.ALLAREL.dbo.AddressBookCompanyView> match) { return this.list.FindLastIndex(startIndex, count, match); }
         public void ForEach(System.Action<global::Sage.ALLAREL.dbo.AddressBookCompanyView> action) { this.list.ForEach(action); }
         public System.Collections.Generic.List<global::Sage.ALLAREL.dbo.AddressBookCompanyView>.Enumerator GetEnumerator() { return this.list.GetEnumerator(); }
         public System.Collections.Generic.List<global::Sage.ALLAREL.dbo.AddressBookCompanyView> GetRange(int index, int count) { return this.list.GetRange(index, count); }
         public int IndexOf(global::Sage.ALLAREL.dbo.AddressBookCompanyView item) { return this.list.IndexOf(item); }
         public int IndexOf(global::Sage.ALLAREL.dbo.AddressBookCompanyView item, int index) { return this.list.IndexOf(item, index); }
         public int IndexOf(global::Sage.ALLAREL.dbo.AddressBookCompanyView item, int index, int count) { return this.list.IndexOf(item, index, count); }
         public void Insert(int index, global::Sage.ALLAREL.dbo.AddressBookCompanyView item) { this.list.Insert(index, item); }
         public void InsertRange(int index, System.Collections.Generic.IEnumerable<global::Sage.ALLAREL.dbo.AddressBookCompanyView> collection) { this.list.InsertRange(index, collection); }
         public int LastIndexOf(global::Sage.ALLAREL.dbo.AddressBookCompanyView item) { return this.list.LastIndexOf(item); }
         public int LastIndexOf(global::Sage.ALLAREL.dbo.AddressBookCompanyView item, int index) { return this.list.LastIndexOf(item, index); }
         public int LastIndexOf(global::Sage.ALLAREL.dbo.AddressBookCompanyView item, int index, int count) { return this.list.LastIndexOf(item, index, count); }
         public bool Remove(global::Sage.ALLAREL.dbo.AddressBookCompanyView item) { return this.list.Remove(item); }
         public int RemoveAll(System.Predicate<global::Sage.ALLAREL.dbo.AddressBookCompanyView> match) { return this.list.RemoveAll(match); }
         public void RemoveAt(int index) { this.list.RemoveAt(index); }
         public void RemoveRange(int index, int count) { this.list.RemoveRange(index, count); }
         public void Reverse() { this.list.Reverse(); }
         public void Reverse(int index, int count) { this.list.Reverse(index, count); }
         public void Sort() { this.list.Sort(); }
         public void Sort(System.Comparison<global::Sage.ALLAREL.dbo.AddressBookCompanyView> comparison) { this.list.Sort(comparison); }
         public void Sort(System.Collections.Generic.IComparer<global::Sage.ALLAREL.dbo.AddressBookCompanyView> comparer) { this.list.Sort(comparer); }
         public void Sort(int index, int count, System.Collections.Generic.IComparer<global::Sage.ALLAREL.dbo.AddressBookCompanyView> comparer) { this.list.Sort(index, count, comparer); }
         public global::Sage.ALLAREL.dbo.AddressBookCompanyView[] ToArray() { return this.list.ToArray(); }
         public void TrimExcess() { this.list.TrimExcess(); }
         public bool TrueForAll(System.Predicate<global::Sage.ALLAREL.dbo.AddressBookCompanyView> match) { return this.list.TrueForAll(match); }
         public static implicit operator System.Collections.Generic.List<global::Sage.ALLAREL.dbo.AddressBookCompanyView>(EnhancedList eList) { return eList.list; }
         public long TotalRowCount { get; set; }
      }

      
      public class ColumnInformation
      {
         public static readonly global::Sage.SQL.Column _Id = new global::Sage.SQL.Column("_Id", global::Sage.SQL.Datatype.UniqueIdentifier, false);
         public static readonly global::Sage.SQL.Column _RowVersion = new global::Sage.SQL.Column("_RowVersion", global::Sage.SQL.Datatype.VarBinary, false);
         public static readonly global::Sage.SQL.Column Contact_ID = new global::Sage.SQL.Column("Contact_ID", global::Sage.SQL.Datatype.NVarchar, true, 0, 41);
         public static readonly global::Sage.SQL.Column CompanyName = new global::Sage.SQL.Column("CompanyName", global::Sage.SQL.Datatype.NVarchar, true, 0, 36);
         public static readonly global::Sage.SQL.Column Primary_Phone = new global::Sage.SQL.Column("Primary_Phone", global::Sage.SQL.Datatype.NVarchar, true, 0, 20);
         public static readonly global::Sage.SQL.Column PrimaryContactName = new global::Sage.SQL.Column("PrimaryContactName", global::Sage.SQL.Datatype.NVarchar, true, 0, 35);
         public static readonly global::Sage.SQL.Column Location = new global::Sage.SQL.Column("Location", global::Sage.SQL.Datatype.NVarchar, true, 0, 35);
         public static readonly global::Sage.SQL.Column Type = new global::Sage.SQL.Column("Type", global::Sage.SQL.Datatype.NVarchar, true, 0, 35);
         public static readonly global::Sage.SQL.Column Email_Address = new global::Sage.SQL.Column("Email_Address", global::Sage.SQL.Datatype.NVarchar, true, 0, 55);
         public static readonly global::Sage.SQL.Column Contact_name = new global::Sage.SQL.Column("Contact_name", global::Sage.SQL.Datatype.NVarchar, true, 0, 74);
         
         public static global::Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
         {
            return GetFromEnum((SQLColumns)System.Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
         }

         public static global::Sage.SQL.Column GetFromEnum(SQLColumns column)
         {
            switch (column)
            {
               case SQLColumns._Id: return _Id;
               case SQLColumns._RowVersion: return _RowVersion;
               case SQLColumns.Contact_ID: return Contact_ID;
               case SQLColumns.CompanyName: return CompanyName;
               case SQLColumns.Primary_Phone: return Primary_Phone;
               case SQLColumns.PrimaryContactName: return PrimaryContactName;
               case SQLColumns.Location: return Location;
               case SQLColumns.Type: return Type;
               case SQLColumns.Email_Address: return Email_Address;
               case SQLColumns.Contact_name: return Contact_name;
               default: throw new System.InvalidOperationException("Unknown SQL column Name");
            }
         }


         public static global::Sage.SQL.Column GetFromIndexedEnum(IndexedSQLColumns column)
         {
            switch (column)
            {
               case IndexedSQLColumns._Id: return _Id;
               case IndexedSQLColumns.Contact_ID: return Contact_ID;
               case IndexedSQLColumns.CompanyName: return CompanyName;
               case IndexedSQLColumns.Primary_Phone: return Primary_Phone;
               case IndexedSQLColumns.PrimaryContactName: return PrimaryContactName;
               case IndexedSQLColumns.Location: return Location;
               case IndexedSQLColumns.Type: return Type;
               case IndexedSQLColumns.Email_Address: return Email_Address;
               case IndexedSQLColumns.Contact_name: return Contact_name;
               default: throw new System.InvalidOperationException("Unknown indexed SQL column Name");
            }
         }

      }
      
      public class WhereTerm : global::Sage.SQL.WhereTerm
      {
         public WhereTerm(string column, string op, params object[] values) : base(System.Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), column), values)) { }
         public WhereTerm(string column, global::Sage.SQL.ComparisonOperator op, params object[] values) : base(System.Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), column), values)) { }
         public WhereTerm(IndexedSQLColumns column, global::Sage.SQL.ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values)) { }
         public WhereTerm(global::Sage.SQL.Column column, global::Sage.SQL.ComparisonOperator op, params object[] values) : base(column, op, values) { }
      }
     
      public class WhereTerms : System.Collections.Generic.List<WhereTerm>
      {
         private global::Sage.SQL.DyadicOperator dyadic = global::Sage.SQL.DyadicOperator.And;
         private System.Collections.Generic.List<WhereTerms> innerTerms = new System.Collections.Generic.List<WhereTerms>();
         public WhereTerms() { }
         public WhereTerms(string dyadicOperator) { this.dyadic = (global::Sage.SQL.DyadicOperator)dyadicOperator; }
         public WhereTerms(global::Sage.SQL.DyadicOperator dyadicOperator) { this.dyadic = dyadicOperator; }
         public void Add(string columnName, string op, params object[] values) { this.Add((global::Sage.ALLAREL.dbo.AddressBookCompanyView.IndexedSQLColumns)System.Enum.Parse(typeof(global::Sage.ALLAREL.dbo.AddressBookCompanyView.IndexedSQLColumns), columnName), (global::Sage.SQL.ComparisonOperator)op, false, values); }
         public void Add(string columnName, global::Sage.SQL.ComparisonOperator op, params object[] values) { this.Add((global::Sage.ALLAREL.dbo.AddressBookCompanyView.IndexedSQLColumns)System.Enum.Parse(typeof(global::Sage.ALLAREL.dbo.AddressBookCompanyView.IndexedSQLColumns), columnName), op, false, values); }
         public void Add(string columnName, string op, bool caseSensitive, params object[] values) { this.Add((global::Sage.ALLAREL.dbo.AddressBookCompanyView.IndexedSQLColumns)System.Enum.Parse(typeof(global::Sage.ALLAREL.dbo.AddressBookCompanyView.IndexedSQLColumns), columnName), (global::Sage.SQL.ComparisonOperator)op, caseSensitive, values); }
         public void Add(string columnName, global::Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values) { this.Add((global::Sage.ALLAREL.dbo.AddressBookCompanyView.IndexedSQLColumns)System.Enum.Parse(typeof(global::Sage.ALLAREL.dbo.AddressBookCompanyView.IndexedSQLColumns), columnName), op, caseSensitive, values); }
         public void Add(global::Sage.ALLAREL.dbo.AddressBookCompanyView.IndexedSQLColumns column, string op, params object[] values) { this.Add(column, (global::Sage.SQL.ComparisonOperator)op, false, values); }
         public void Add(global::Sage.ALLAREL.dbo.AddressBookCompanyView.IndexedSQLColumns column, global::Sage.SQL.ComparisonOperator op, params object[] values) { this.Add(column, op, false, values); }
         public void Add(global::Sage.ALLAREL.dbo.AddressBookCompanyView.IndexedSQLColumns column, string op, bool caseSensitive, params object[] values) { this.Add(column, (global::Sage.SQL.ComparisonOperator)op, caseSensitive, values); }
         public void Add(global::Sage.ALLAREL.dbo.AddressBookCompanyView.IndexedSQLColumns column, global::Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
         {
            var term = new WhereTerm(global::Sage.ALLAREL.dbo.AddressBookCompanyView.ColumnInformation.GetFromIndexedEnum(column), op, values);
            term.CaseSensitive = caseSensitive;
            base.Add(term);
         }
         public void Add(WhereTerms inner) { this.innerTerms.Add(inner); }
         public void SearchColumns(string criteria, bool caseSensitive, params global::Sage.ALLAREL.dbo.AddressBookCompanyView.IndexedSQLColumns[] columns)
         {
            var terms = new WhereTerms(global::Sage.SQL.DyadicOperator.Or);
            foreach (var column in columns)
            {
               terms.Add(column, global::Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
            }
            this.Add(terms);
         }
         public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
         {
            var terms = new WhereTerms(global::Sage.SQL.DyadicOperator.Or);
            foreach (var column in columns)
            {
               terms.Add(column, global::Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
            }
            this.Add(terms);
         }
         public void SearchAllColumns(string criteria, bool caseSensitive)
         {
            var terms = new WhereTerms(global::Sage.SQL.DyadicOperator.Or);
            foreach (var en in System.Enum.GetValues(typeof(global::Sage.ALLAREL.dbo.AddressBookCompanyView.IndexedSQLColumns)))
            {
               var column = (global::Sage.ALLAREL.dbo.AddressBookCompanyView.IndexedSQLColumns)en;
               terms.Add(column, global::Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
            }
            Add(terms);
         }
         public override string ToString()
         {
            if (this.Count == 0 && this.innerTerms.Count == 0)
            {
               return string.Empty;
            }
            return string.Format("WHERE (({0}))", CreateClause());
         }
         public string CreateClause()
         {
            var list = new System.Collections.Generic.List<string>();
            foreach (var term in this)
            {
               list.Add(term.ToString());
            }
            foreach (var term in innerTerms)
            {
               list.Add(term.CreateClause());
            }
            var result = string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), list));
            return result;
         }
         public void BindParameters(global::Sage.SQL.Command command)
         {
            foreach (var term in this)
            {
               term.BindParameters(command);
            }
            foreach (var term in this.innerTerms)
            {
               term.BindParameters(command);
            }
         }
         public bool NeedsDateNow()
         {
            foreach (var term in this)
            {
               if (term.NeedsDateNowDeclaration())
               {
                  return true;
               }
            }
            foreach (var term in this.innerTerms)
            {
               if (term.NeedsDateNow())
               {
                  return true;
               }
            }
            return false;
         }
      }

      public class OrderByTerm : global::Sage.SQL.OrderByTerm
      {
         public OrderByTerm(string columnName, string direction) : base(System.Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
         public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction) { }
         public OrderByTerm(string columnName, global::Sage.SQL.OrderByDirection direction) : base(System.Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
         public OrderByTerm(SQLColumns column, global::Sage.SQL.OrderByDirection direction) : base(column.ToString(), direction) { }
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
            base.Add(new OrderByTerm(columnName, global::Sage.SQL.OrderByDirection.Ascending));
         }
         public void Add(string columnName, string direction)
         {
            base.Add(new OrderByTerm(columnName, direction));
         }
         public void Add(SQLColumns column, string direction = "ASC")
         {
            base.Add(new OrderByTerm(column, direction));
         }
         public void Add(string columnName, global::Sage.SQL.OrderByDirection direction)
         {
            base.Add(new OrderByTerm(columnName, direction));
         }
         public void Add(SQLColumns column, global::Sage.SQL.OrderByDirection direction)
         {
            base.Add(new OrderByTerm(column, direction));
         }
         public override string ToString()
         {
            if (this.Count == 0)
            {
               return string.Empty;
            }
            var result = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", this.ToArray()));
            if (this.Skip != 0 || this.Take != int.MaxValue)
            {
               result += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, this.Take);
            }
            return result;
         }
      }
      
      public class SubTable : global::Sage.SQL.Table
      {
         public SubTable(string name) : base(name) { }
         public static implicit operator SubTable(string subTableName) { return new SubTable(subTableName); }
      }

      /* Read Methoss */
      public static void Read(global::Sage.SQL.Reader reader, global::Sage.ALLAREL.dbo.AddressBookCompanyView item, ref int columnIndex)
      {
         item._Id = reader.GetGuid(columnIndex++);
         item._RowVersion = reader.GetByteArray(columnIndex++, 8);
         if (reader.IsDBNull(columnIndex))
         {
            item.Contact_ID = null;
         }
         else
         {
            item.Contact_ID = reader.GetString(columnIndex);
         }
         ++columnIndex;
         if (reader.IsDBNull(columnIndex))
         {
            item.CompanyName = null;
         }
         else
         {
            item.CompanyName = reader.GetString(columnIndex);
         }
         ++columnIndex;
         if (reader.IsDBNull(columnIndex))
         {
            item.Primary_Phone = null;
         }
         else
         {
            item.Primary_Phone = reader.GetString(columnIndex);
         }
         ++columnIndex;
         if (reader.IsDBNull(columnIndex))
         {
            item.PrimaryContactName = null;
         }
         else
         {
            item.PrimaryContactName = reader.GetString(columnIndex);
         }
         ++columnIndex;
         if (reader.IsDBNull(columnIndex))
         {
            item.Location = null;
         }
         else
         {
            item.Location = reader.GetString(columnIndex);
         }
         ++columnIndex;
         if (reader.IsDBNull(columnIndex))
         {
            item.Type = null;
         }
         else
         {
            item.Type = reader.GetString(columnIndex);
         }
         ++columnIndex;
         if (reader.IsDBNull(columnIndex))
         {
            item.Email_Address = null;
         }
         else
         {
            item.Email_Address = reader.GetString(columnIndex);
         }
         ++columnIndex;
         if (reader.IsDBNull(columnIndex))
         {
            item.Contact_name = null;
         }
         else
         {
            item.Contact_name = reader.GetString(columnIndex);
         }
         ++columnIndex;
         reader.Command.Transaction.EnrollRecord(item);
      }

      public static void Read(global::Sage.SQL.Reader reader, global::Sage.ALLAREL.dbo.AddressBookCompanyView item)
      {
         var index = 0;
         Read(reader, item, ref index);
      }

      public static void Read(global::Sage.SQL.Reader reader, AddressBookCompanyView.PrimaryKeyContainer result)
      {
         while (reader.Read())
         {
            int index = 0;
            var item = new global::Sage.ALLAREL.dbo.AddressBookCompanyView();
            item.Database = reader.Command.Transaction.Connection.Database;
            Read(reader, item, ref index);
            result.Add(item._Id, item);
         }
         result._Dirty = false;
      }

      public static void Read(global::Sage.SQL.Reader reader, System.Collections.Generic.List<global::Sage.ALLAREL.dbo.AddressBookCompanyView> orderedResult)
      {
         while (reader.Read())
         {
            int index = 0;
            var item = new global::Sage.ALLAREL.dbo.AddressBookCompanyView();
            item.Database = reader.Command.Transaction.Connection.Database;
            Read(reader, item, ref index);
            orderedResult.Add(item);
         }
      }

      private static object[] CastColumn(global::Sage.ALLAREL.dbo.AddressBookCompanyView.IndexedSQLColumns column, object[] values)
      {
         var list = new System.Collections.Generic.List<object>(values.Length);
         foreach (var value in values)
         {
            switch (column)
            {
               case global::Sage.ALLAREL.dbo.AddressBookCompanyView.IndexedSQLColumns.Contact_ID:
                  list.Add(System.Convert.ToString(value));
                  break;
               case global::Sage.ALLAREL.dbo.AddressBookCompanyView.IndexedSQLColumns.CompanyName:
                  list.Add(System.Convert.ToString(value));
                  break;
               case global::Sage.ALLAREL.dbo.AddressBookCompanyView.IndexedSQLColumns.Primary_Phone:
                  list.Add(System.Convert.ToString(value));
                  break;
               case global::Sage.ALLAREL.dbo.AddressBookCompanyView.IndexedSQLColumns.PrimaryContactName:
                  list.Add(System.Convert.ToString(value));
                  break;
               case global::Sage.ALLAREL.dbo.AddressBookCompanyView.IndexedSQLColumns.Location:
                  list.Add(System.Convert.ToString(value));
                  break;
               case global::Sage.ALLAREL.dbo.AddressBookCompanyView.IndexedSQLColumns.Type:
                  list.Add(System.Convert.ToString(value));
                  break;
               case global::Sage.ALLAREL.dbo.AddressBookCompanyView.IndexedSQLColumns.Email_Address:
                  list.Add(System.Convert.ToString(value));
                  break;
               case global::Sage.ALLAREL.dbo.AddressBookCompanyView.IndexedSQLColumns.Contact_name:
                  list.Add(System.Convert.ToString(value));
                  break;
               default:
                  list.Add(value);
                  break;
            }
         }
         return list.ToArray();
      }

      private static object[] CastColumn(global::Sage.ALLAREL.dbo.AddressBookCompanyView.SQLColumns column, object[] values)
      {
         var list = new System.Collections.Generic.List<object>(values.Length);
         foreach (var value in values)
         {
            switch (column)
            {
               case global::Sage.ALLAREL.dbo.AddressBookCompanyView.SQLColumns._Id:
                  list.Add(System.Guid.Parse(value.ToString()));
                  break;
               case global::Sage.ALLAREL.dbo.AddressBookCompanyView.SQLColumns.Contact_ID:
                  list.Add(System.Convert.ToString(value));
                  break;
               case global::Sage.ALLAREL.dbo.AddressBookCompanyView.SQLColumns.CompanyName:
                  list.Add(System.Convert.ToString(value));
                  break;
               case global::Sage.ALLAREL.dbo.AddressBookCompanyView.SQLColumns.Primary_Phone:
                  list.Add(System.Convert.ToString(value));
                  break;
               case global::Sage.ALLAREL.dbo.AddressBookCompanyView.SQLColumns.PrimaryContactName:
                  list.Add(System.Convert.ToString(value));
                  break;
               case global::Sage.ALLAREL.dbo.AddressBookCompanyView.SQLColumns.Location:
                  list.Add(System.Convert.ToString(value));
                  break;
               case global::Sage.ALLAREL.dbo.AddressBookCompanyView.SQLColumns.Type:
                  list.Add(System.Convert.ToString(value));
                  break;
               case global::Sage.ALLAREL.dbo.AddressBookCompanyView.SQLColumns.Email_Address:
                  list.Add(System.Convert.ToString(value));
                  break;
               case global::Sage.ALLAREL.dbo.AddressBookCompanyView.SQLColumns.Contact_name:
                  list.Add(System.Convert.ToString(value));
                  break;
               default:
                  list.Add(value);
                  break;
            }
         }
         return list.ToArray();
      }

      public enum SQLColumns
      {
         _Id,
         _RowVersion,
         Contact_ID,
         CompanyName,
         Primary_Phone,
         PrimaryContactName,
         Location,
         Type,
         Email_Address,
         Contact_name
      }

      public enum IndexedSQLColumns
      {
         _Id,
         Contact_ID,
         CompanyName,
         Primary_Phone,
         PrimaryContactName,
         Location,
         Type,
         Email_Address,
         Contact_name
      }

      private static readonly string[] metaDataTaskPermissions =
      {
         "Sage.SUDA.dbo.AddressBookCompanyView¦UnitTest", "MP > Mobile Projects", "MP > RFIs", "MP > Field Reports"
      };
   }
}
