using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text.RegularExpressions;

using Sage.SQL;
using Sage.SQL.Security;
using Sage.Diagnostics;

namespace Sage.GeneratedORM.Common
{
/// <summary>Inboxes are used to house (multiple) related messages</summary>
	[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
	public class Inbox : GuidRecord
	{
		#region Additional Properties / Methods

		private readonly Sage.SQL.Security.User.PrimaryKeyContainer _User = new Sage.SQL.Security.User.PrimaryKeyContainer();
		private readonly GeneratedORM.Common.InboxItem.PrimaryKeyContainer _InboxItem = new GeneratedORM.Common.InboxItem.PrimaryKeyContainer();

		/// <summary>Does the current user have unread items?</summary>
		public static bool CurrentUserHasUnreadItems( Transaction transaction )
		{
			using ( var command = transaction.CreateCommand() )
			{
				return ( bool ) command.ExecuteScalar( "SELECT [Common].[HasUnreadInboxItems_CurrentUser]();" );
			}
		}

		#endregion

		/// <summary>Does this inbox have unread items?</summary>
		public bool HasUnreadItems
		{
			get
			{
				return _HasUnreadItems;
			}
			set
			{
				_HasUnreadItems = value;
				_Modified = DateTime.UtcNow;
			}
		}
		private bool _HasUnreadItems;

		[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
		public Sage.SQL.Security.User.PrimaryKeyContainer User
		{
        	get
        	{
			    return _User;
        	}
		}
		[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
		public GeneratedORM.Common.InboxItem.PrimaryKeyContainer InboxItem
		{
        	get
        	{
			    return _InboxItem;
        	}
		}


		#region SQL

		/// <summary>Calls [Common].[Inbox¦S] to select Inbox rows from the database</summary>
		[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
		public static Inbox.PrimaryKeyContainer Select( Transaction transaction, int skip = 0, int take = int.MaxValue, bool deepSelect = false, params Inbox.SubTable[] subTables )
		{
			if ( !deepSelect ) subTables = new Inbox.SubTable[] { "" };

			var result = new Inbox.PrimaryKeyContainer();

			using ( var command = transaction.CreateCommand() )
			{
			    command.BindTables( subTables );
				command.SetParameter( "_Skip", skip );
				command.SetParameter( "_Take", take );
				using ( var reader = command.ExecuteStoredProcedure( "[Common].[Inbox¦S]" ) )
				{
					if ( reader.HasRows )
						Read( reader, result, subTables );
				}
			}

			result._Dirty = false;

			return result;
		}

		/// <summary>Calls [Common].[Inbox¦S] to select Inbox rows from the database</summary>
		[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
		public static List<Inbox> SelectList( Transaction transaction, int skip = 0, int take = int.MaxValue, bool deepSelect = false, params Inbox.SubTable[] subTables )
		{
			if ( !deepSelect ) subTables = new Inbox.SubTable[] { "" };

			var result = new List<Inbox>();

			using ( var command = transaction.CreateCommand() )
			{
			    command.BindTables( subTables );
				command.SetParameter( "_Skip", skip );
				command.SetParameter( "_Take", take );
				using ( var reader = command.ExecuteStoredProcedure( "[Common].[Inbox¦S]" ) )
				{
					if ( reader.HasRows )
						Read( reader, result, subTables );
				}
			}

			return result;
		}

		/// <summary>Calls [Common].[Inbox¦B¦_Id] to select a single Inbox row by its primary key from the database</summary>
		[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
		public static Inbox SelectOne_By_Id( Transaction transaction, System.Guid id, bool deepSelect = false, params Inbox.SubTable[] subTables )
		{
			if ( !deepSelect ) subTables = new Inbox.SubTable[] { "" };

			using ( var command = transaction.CreateCommand() )
			{
			    command.BindTables( subTables );
				command.SetParameter( "_Id", id );
				using ( var reader = command.ExecuteStoredProcedure( "[Common].[Inbox¦B¦_Id]" ) )
				{
					if ( reader.HasRows && reader.Read() )
					{
						var item = new Inbox();
						Read( reader, item, subTables );
						return item;
					}
				}
			}

			return null;
		}

		/// <summary>Search Inbox rows using an ad-hoc Where clause and an ad-hoc Order By clause</summary>
		[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
		public static Inbox.PrimaryKeyContainer Select_WithCriteriaOrderBy( Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, bool deepSelect = false, params Inbox.SubTable[] subTables )
		{
			if ( !deepSelect ) subTables = new Inbox.SubTable[] { "" };

			var result = new Inbox.PrimaryKeyContainer();

			using ( var command = transaction.CreateCommand() )
			{
			    command.BindTables( subTables );

				if (whereTerms == null)
				{
					whereTerms = new Inbox.WhereTerms();
				}

				if (orderBy == null)
				{
					orderBy = new Inbox.OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}

				var includeTotalCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

				whereTerms.BindParameters(command);

				var nowDeclaration = string.Empty;
				if (whereTerms.NeedsDateNow())
					nowDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

				var countSQL = string.Empty;
				if (includeTotalCount)
					countSQL = string.Format( "SELECT COUNT_BIG(*) FROM [Common].[Inbox] {0};", whereTerms );

				var sql = string.Format(
							"{2}\r\n{3}\r\nDECLARE @_Ids [Common].[Inbox.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Common].[Inbox] {0} {1};\r\nEXEC [Common].[Inbox¦B¦_Ids] @_Ids;",
							  whereTerms, orderBy, nowDeclaration, countSQL );
				sql = transaction.Connection.Database.AdjustCollation( sql );

				using ( var reader = command.ExecuteQuery( sql ) )
				{
					if ( includeTotalCount )
					{
						if (reader.HasRows && reader.Read())
							orderBy.TotalRowCount = reader.GetInt64(0);

						if (reader.NextResult() && reader.HasRows)
							Read( reader, result, subTables );
					}
					else
					{
						if (reader.HasRows)
							Read( reader, result, subTables );

						orderBy.TotalRowCount = result.Count;
					}
				}

			}

			return result;
		}

		/// <summary>Search Inbox rows using an ad-hoc Where clause and an ad-hoc Order By clause</summary>
		[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
		public static List<Inbox> SelectList_WithCriteriaOrderBy( Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, bool deepSelect = false, params Inbox.SubTable[] subTables )
		{
			if ( !deepSelect ) subTables = new Inbox.SubTable[] { "" };

			var result = new List<Inbox>();

			using ( var command = transaction.CreateCommand() )
			{
			    command.BindTables( subTables );

				if (whereTerms == null)
				{
					whereTerms = new Inbox.WhereTerms();
				}

				if (orderBy == null)
				{
					orderBy = new Inbox.OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}

				var includeTotalCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

				whereTerms.BindParameters(command);

				var nowDeclaration = string.Empty;
				if (whereTerms.NeedsDateNow())
					nowDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

				var countSQL = string.Empty;
				if (includeTotalCount)
					countSQL = string.Format( "SELECT COUNT_BIG(*) FROM [Common].[Inbox] {0};", whereTerms );

				var sql = string.Format(
							"{2}\r\n{3}\r\nDECLARE @_Ids [Common].[Inbox.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Common].[Inbox] {0} {1};\r\nEXEC [Common].[Inbox¦B¦_Ids] @_Ids;",
							  whereTerms, orderBy, nowDeclaration, countSQL );
				sql = transaction.Connection.Database.AdjustCollation( sql );

				using ( var reader = command.ExecuteQuery( sql ) )
				{
					if ( includeTotalCount )
					{
						if (reader.HasRows && reader.Read())
							orderBy.TotalRowCount = reader.GetInt64(0);

						if (reader.NextResult() && reader.HasRows)
							Read( reader, result, subTables );
					}
					else
					{
						if (reader.HasRows)
							Read( reader, result, subTables );

						orderBy.TotalRowCount = result.Count;
					}
				}

			}

			return result;
		}

		/// <summary>Searches the database and returns the results in an EnhancedList</summary>
		[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
		public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy( Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, bool deepSelect = false, params Inbox.SubTable[] subTables )
		{
			if (orderBy == null)
			{
				orderBy = new OrderByTerms();
				orderBy.Add(Inbox.SQLColumns._Id, OrderByDirection.Ascending);
			}

			var list = SelectList_WithCriteriaOrderBy( transaction, whereTerms, orderBy, deepSelect, subTables );
			return new EnhancedList( list ){ TotalRowCount = orderBy.TotalRowCount };
		}

		/// <summary>Grid search for Inbox</summary>
		public static EnhancedList GridSearch( Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<Inbox.IndexedSQLColumns> searchColumns, string criteria, bool deepSelect = false, params Inbox.SubTable[] subTables )
		{
			var regex = new Regex( @"(?<match>[^\s""]+)|""(?<match>[^""]*)""", RegexOptions.None );

			var tokens = regex.Matches( criteria ).Cast<Match>().Where( m => m.Groups[ "match" ].Success ).Select( m => m.Groups[ "match" ].Value ).ToList<string>();

			var searchTerms = new WhereTerms( DyadicOperator.Or );

			foreach ( var c in searchColumns )
			{
				var searchTerm = new WhereTerms();

				foreach ( var token in tokens.Where( x => !string.IsNullOrEmpty( x ) ) )
				{
					searchTerm.Add( c, ComparisonOperator.Contains, token );
				}

				searchTerms.Add( searchTerm );
			}

			var wt = new WhereTerms( DyadicOperator.And );

			if ( whereTerms != null && whereTerms.ToString().Length > 0 )
				wt.Add( whereTerms );

			if ( searchColumns.Count > 0 && tokens.Any( x => !string.IsNullOrEmpty( x ) ) )
				wt.Add( searchTerms );

			return SelectEnhancedList_WithCriteriaOrderBy( transaction, wt, orderBy, deepSelect, subTables );
		}

		/// <summary>Counts Inbox rows using an ad-hoc Where clause</summary>
		[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
		public static long SelectCount_WithCriteria( Transaction transaction, WhereTerms whereTerms )
		{
			using ( var command = transaction.CreateCommand() )
			{
				if ( whereTerms == null )
					whereTerms = new Inbox.WhereTerms();

				whereTerms.BindParameters( command );
				var sql = string.Format( "SELECT COUNT_BIG(*) FROM [Common].[Inbox] {0};", whereTerms );
				if ( whereTerms.NeedsDateNow() )
					sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				sql = transaction.Connection.Database.AdjustCollation( sql );

				return ( long ) command.ExecuteScalar( sql );
			}
		}

		/// <summary>Checks whether Inbox rows exist using an ad-hoc Where clause</summary>
		[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
		public static bool RowExists_WithCriteria( Transaction transaction, WhereTerms whereTerms )
		{
			using ( var command = transaction.CreateCommand() )
			{
				if ( whereTerms == null )
					whereTerms = new Inbox.WhereTerms();

				whereTerms.BindParameters( command );
				var sql = string.Format( "IF (EXISTS(SELECT * FROM [Common].[Inbox] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms );
				if ( whereTerms.NeedsDateNow() )
					sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				sql = transaction.Connection.Database.AdjustCollation( sql );

				return ( bool ) command.ExecuteScalar( sql );
			}
		}

		/// <summary>Calls [Common].[Inbox¦P] to upsert the Inbox table</summary>
		[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
		public static void Upsert( Transaction transaction, Inbox item )
		{
			Upsert( transaction, item, null );
		}

		/// <summary>Calls [Common].[Inbox¦P] to upsert the Inbox table</summary>
		[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
		public static void Upsert( Transaction transaction, Inbox item, params Inbox.SubTable[] subTables )
		{
			if ( item._Dirty )
			{
			    using ( var command = transaction.CreateCommand() )
			    {
				    BindParametersForUpsert( command, item );
				    using ( var reader = command.ExecuteStoredProcedure( "[Common].[Inbox¦P]" ) )
				    {
					    if ( reader.HasRows && reader.Read())
					    {
						    var index = 0;
						    Read( reader, item, ref index );
					    }
				    }
			    }
			}

			const string userTableName = "Common.Inbox.User";
			if ( Sage.SQL.Table.Contains( userTableName, subTables ) )
			{
				Sage.SQL.Security.User.Upsert( transaction, item.User );
				using ( var command = transaction.CreateCommand() )
				{
					foreach ( var i in item.User.Values )
					{
						command.SetParameter( "Inbox_Id", item._Id );
						command.SetParameter( "User_Id", i._Id );
						command.ExecuteStoredProcedure( "[Common].[Inbox↔User¦P]" ).Dispose();
					}
				}
			}

			if ( item.InboxItem._Dirty )
			{
				const string inboxItemTableName = "Common.Inbox.InboxItem";
				if ( Sage.SQL.Table.Contains( inboxItemTableName, subTables ) )
				{
					GeneratedORM.Common.InboxItem.Upsert( transaction, item.InboxItem );
					using ( var command = transaction.CreateCommand() )
					{
						foreach ( var i in item.InboxItem.Values )
						{
							command.SetParameter( "Inbox_Id", item._Id );
							command.SetParameter( "InboxItem_Id", i._Id );
							command.ExecuteStoredProcedure( "[Common].[Inbox↔InboxItem¦P]" ).Dispose();
						}
					}
				}
			}
		}

		/// <summary>Calls [Common].[Inbox¦P] to upsert the Inbox table</summary>
		[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
		public static void Upsert( Transaction transaction, Inbox.PrimaryKeyContainer items, params Inbox.SubTable[] subTables )
		{
			items.Upsert( transaction, subTables );
			items._Dirty = false;
		}

		/// <summary>Calls [Common].[Inbox¦P] to upsert the Inbox table</summary>
		[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
		public static void Upsert( Transaction transaction, List<Inbox> items, params Inbox.SubTable[] subTables )
		{
			foreach ( var item in items )
				Upsert( transaction, item, subTables );
		}

		/// <summary>Calls [Common].[Inbox¦D] to delete the Inbox table</summary>
		[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
		public static void Delete( Transaction transaction, Inbox item )
		{
			using ( var command = transaction.CreateCommand() )
			{
				BindParametersForDelete( command, item );
				command.ExecuteStoredProcedure( "[Common].[Inbox¦D]" ).Dispose();
			}
		}

		/// <summary>Calls [Common].[Inbox¦X] to delete the Inbox table</summary>
		[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
		public static void Delete( Transaction transaction, Inbox.PrimaryKeyContainer items )
		{
			using ( var command = transaction.CreateCommand() )
			{
				BindParametersForDelete( command, items );
				command.ExecuteStoredProcedure( "[Common].[Inbox¦X]" ).Dispose();
			}
		}

		/// <summary>Calls [Common].[Inbox¦D] to delete the Inbox rows</summary>
		[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
		public static void Delete( Transaction transaction, List<Inbox> items )
		{
			foreach ( var item in items )
				Delete( transaction, item );
		}

		[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
		public string[] SQLColumnNamesList { get { return SQLColumnNames; } }

		[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
		private static readonly string[] metaDataTaskPermissions = new string[] { "Sage.GeneratedORM.Common.Inbox¦UnitTest", "MI > Reports", "MI > Report Manager",  };
		[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
		public static string[] SQLColumnNames { get; } = { "_Id", "_RowVersion", "HasUnreadItems", "User", "InboxItem" };

		[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
		private static void BindParametersForUpsert( Command command, Inbox item )
		{
			command.SetParameter( "@_Id", item._Id );
			command.SetParameter( "@_RowVersion", item._RowVersion );
			command.SetParameter( "@HasUnreadItems", item.HasUnreadItems );
			command.Transaction.EnrollRecord( item );
		}

		[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
		private static void BindParametersForDelete( Command command, Inbox item )
		{
			command.SetParameter( "@_Id", item._Id );
			command.SetParameter( "@_RowVersion", item._RowVersion );
		}

		[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
		private static void BindParametersForDelete( Command command, Inbox.PrimaryKeyContainer items )
		{
			using ( var dt = new DataTable( "[Common].[Inbox¦X]" ) )
			{
				dt.Columns.Add( "_Id", typeof( Guid ) );
				dt.Columns.Add( "_RowVersion", typeof( byte[] ) );
				foreach ( var i in items.Values )
				{
					dt.Rows.Add( new object[] { i._Id, i._RowVersion } );
				}
				command.SetParameter( "items", dt );
			}
		}

		/// <summary>Reads the results for a reader object</summary>
		[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
		public static void Read( Reader reader, Inbox item, ref int columnIndex )
		{
			item._Id = reader.GetGuid( columnIndex++ );
			item._RowVersion = reader.GetByteArray( columnIndex++, 8 );
			item.HasUnreadItems = reader.GetBoolean( columnIndex++ );
			reader.Command.Transaction.EnrollRecord( item );
		}

		/// <summary>Reads one row from the database</summary>
		[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
		public static void Read( Reader reader, Inbox item, params Sage.SQL.Table[] subTables  )
		{
			var columnIndex = 0;

			Read( reader, item, ref columnIndex );

			const string userTableName = "Common.Inbox.User";
			if ( Sage.SQL.Table.Contains( userTableName, subTables ) )
			{
				reader.NextResult();
				if ( reader.NextResult() && reader.HasRows )
				{
					Sage.SQL.Security.User.Read( reader, item.User, subTables );
				}
			}

			const string inboxItemTableName = "Common.Inbox.InboxItem";
			if ( Sage.SQL.Table.Contains( inboxItemTableName, subTables ) )
			{
				reader.NextResult();
				if ( reader.NextResult() && reader.HasRows )
				{
					GeneratedORM.Common.InboxItem.Read( reader, item.InboxItem, subTables );
				}
			}

		}

		/// <summary>Reads the results of a reader object into a container</summary>
		[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
		public static void Read( Reader reader, Inbox.PrimaryKeyContainer result, params Sage.SQL.Table[] subTables )
		{
			while ( reader.Read() )
			{
				var index = 0;
				var item = new Inbox();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read( reader, item, ref index );
				result.Add( item._Id, item );
			}

			result._Dirty = false;

			const string userTableName = "Common.Inbox.User";
			if ( Sage.SQL.Table.Contains( userTableName, subTables ) )
			{
				var pair = new HashSet<Tuple<Guid, Guid>>();

				if ( reader.NextResult() )
				{
					while ( reader.Read() )
					{
						var parentId = reader.GetGuid(0);
						var childId = reader.GetGuid(1);
						pair.Add(new Tuple<Guid, Guid>( (Guid)parentId, (Guid)childId));
						result[ parentId ].User.Clear();
					}
				}

				if ( reader.NextResult() )
				{
					var orderedResult = new Sage.SQL.Security.User.PrimaryKeyContainer();
					Sage.SQL.Security.User.Read( reader, orderedResult, subTables );
					foreach (var row in pair)
						result[ row.Item1 ].User.Add( orderedResult[ row.Item2 ] );
				}
			}

			const string inboxItemTableName = "Common.Inbox.InboxItem";
			if ( Sage.SQL.Table.Contains( inboxItemTableName, subTables ) )
			{
				var pair = new HashSet<Tuple<Guid, Guid>>();

				if ( reader.NextResult() )
				{
					while ( reader.Read() )
					{
						var parentId = reader.GetGuid(0);
						var childId = reader.GetGuid(1);
						pair.Add(new Tuple<Guid, Guid>( (Guid)parentId, (Guid)childId));
						result[ parentId ].InboxItem.Clear();
					}
				}

				if ( reader.NextResult() )
				{
					var orderedResult = new GeneratedORM.Common.InboxItem.PrimaryKeyContainer();
					GeneratedORM.Common.InboxItem.Read( reader, orderedResult, subTables );
					foreach (var row in pair)
						result[ row.Item1 ].InboxItem.Add( orderedResult[ row.Item2 ] );
				}
			}

		}

		/// <summary>Reads the results of a reader object into a sequential list</summary>
		[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
		public static void Read( Reader reader, List<Inbox> orderedResult, params Sage.SQL.Table[] subTables )
		{
			var result = new Inbox.PrimaryKeyContainer();

			while ( reader.Read() )
			{
				var index = 0;
				var item = new Inbox();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read( reader, item, ref index );
				result.Add( item._Id, item );
				orderedResult.Add( item );
			}


			const string userTableName = "Common.Inbox.User";
			if ( Sage.SQL.Table.Contains( userTableName, subTables ) )
			{
				var pair = new HashSet<Tuple<Guid, Guid>>();

				if ( reader.NextResult() )
				{
					while ( reader.Read() )
					{
						var parentId = reader.GetGuid(0);
						var childId = reader.GetGuid(1);
						pair.Add(new Tuple<Guid, Guid>( (Guid)parentId, (Guid)childId));
						result[ parentId ].User.Clear();
					}
				}

				if ( reader.NextResult() )
				{
					var childResult = new Sage.SQL.Security.User.PrimaryKeyContainer();
					Sage.SQL.Security.User.Read( reader, childResult, subTables );
					foreach (var row in pair)
						result[ row.Item1 ].User.Add( childResult[ row.Item2 ] );
				}
			}

			const string inboxItemTableName = "Common.Inbox.InboxItem";
			if ( Sage.SQL.Table.Contains( inboxItemTableName, subTables ) )
			{
				var pair = new HashSet<Tuple<Guid, Guid>>();

				if ( reader.NextResult() )
				{
					while ( reader.Read() )
					{
						var parentId = reader.GetGuid(0);
						var childId = reader.GetGuid(1);
						pair.Add(new Tuple<Guid, Guid>( (Guid)parentId, (Guid)childId));
						result[ parentId ].InboxItem.Clear();
					}
				}

				if ( reader.NextResult() )
				{
					var childResult = new GeneratedORM.Common.InboxItem.PrimaryKeyContainer();
					GeneratedORM.Common.InboxItem.Read( reader, childResult, subTables );
					foreach (var row in pair)
						result[ row.Item1 ].InboxItem.Add( childResult[ row.Item2 ] );
				}
			}

		}
		#endregion


		#region Types

		/// <summary>
		/// Enumerates the columns in the Inbox table as (indexable) strings.
		/// You can use this to build parameterized SQL statements.
		/// </summary>
		public enum IndexedSQLColumns
		{
			/// <summary>The Inbox identifier</summary>
			_Id,
		}

		/// <summary>
		/// Enumerates the columns in the Inbox table as strongly-typed identifiers.
		/// You can use this to build parameterized SQL statements or LINQ statements.
		/// </summary>
		public enum SQLColumns
		{
			/// <summary>The Inbox identifier</summary>
			_Id,
			/// <summary>Records the inner object version for table optimistic concurrency</summary>
			_RowVersion,
			/// <summary>Does this inbox have unread items?</summary>
			HasUnreadItems,
		}

		/// <summary>Used for uniquely identifying a Inbox row</summary>
		public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
		{
			/// <summary>Used for uniquely identifying a Inbox row</summary>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public PrimaryKey( PrimaryKey other ) : base( other ) { }

			/// <summary>Used for uniquely identifying a Inbox row</summary>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public PrimaryKey( Inbox item ) : base( item ) { }

			/// <summary>Used for uniquely identifying a Inbox row</summary>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public PrimaryKey( Guid id ) : base( id ) { }

			/// <summary>
			/// Converts a unique identifier Id into a Inbox.PrimaryKey.
			/// Assumes that this unique identifier the Inbox.PrimaryKey is being used as the primary key.
			/// </summary>
			/// <param name="id">The unique identifier for a row.</param>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public static implicit operator Inbox.PrimaryKey( Guid id ) { return new Inbox.PrimaryKey( id ); }

			/// <summary>
			/// Converts a Inbox.PrimaryKey to a unique identifier Id.
			/// Assumes that this unique identifier the Inbox.PrimaryKey is being used as the primary key.
			/// </summary>
			/// <param name="key">The primary key to extract the Id value from</param>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public static implicit operator Guid( Inbox.PrimaryKey key ) { return key.Id; }

			/// <summary>Creates a primary key from the Id in an item.</summary>
			/// <param name="item">The item to extract the key Id value from.</param>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public static implicit operator Inbox.PrimaryKey( Inbox item ) { return new Inbox.PrimaryKey( item._Id ); }

		}


		/// <summary>A collection of Inbox items that are indexed by the primary key.</summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Naming", "CA1710", Justification = "Generated code lacks Collection suffix. But it does subclass Generic List." )]
		public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, Inbox>
		{
			/// <summary>Create a list of Inbox items</summary>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public List<Inbox> ToList()
			{
				return Values.ToList();
			}

			/// <summary>This property can be set to the out parameter TotalCount of the stored procedure.</summary>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public int? TotalCount { get; set; }

			/// <summary>
			/// Returns true if the collection is dirty, or if any contained items
			/// are dirty.
			/// </summary>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public new bool _Dirty
			{
				get
				{
					foreach ( var item in Values )
						if ( item._Dirty )
							return true;

					return _dirty;
				}
				set
				{
					_dirty = value;
				}
			}
			private bool _dirty;
			private List<Inbox> _deleted = new List<Inbox>();

			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void EnrollInTransaction( Transaction transaction )
			{
				foreach ( var item in this.Values )
					transaction.EnrollRecord( item );
			}

			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			new public void Add( PrimaryKey key, Inbox item )
			{
				base.Add( key, item );
				_dirty = true;
			}

			/// <summary>Replace/append the contents of item</summary>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void Add( Inbox item )
			{
				Add( new PrimaryKey( item ), item );
				_dirty = true;
			}

			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			new public void Clear()
			{
				_deleted.AddRange( this.Values );
				_dirty = true;
				base.Clear();
			}

			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			new public bool Remove( PrimaryKey key )
			{
				_deleted.Add( this[ key ] );
				_dirty = true;
				return base.Remove( key );
			}

			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void Upsert( Transaction transaction, params SubTable[] subTables )
			{
				foreach ( var item in _deleted )
					Delete(transaction, item);
				_deleted.Clear();

				foreach ( var item in Values )
					Inbox.Upsert( transaction, item, subTables );

			}
		}

		[System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		/// <summary>Inbox is a list that is enhanced to include a TotalRowCount property</summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710", Justification = "Generated code lacks a Collection suffix. It does, however, subclass List.")]
		public class EnhancedList
		{
			/// <summary>Required empty constructor</summary>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public EnhancedList()
			{
			}

			/// <summary>Inbox is a list that is enhanced to include a TotalRowCount property</summary>
			/// <param name="capacity">The number of items that the list should reserve space for.</param>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public EnhancedList( int capacity )
			{
				list.Capacity = capacity;
			}

			/// <summary>Inbox is a list that is enhanced to include a TotalRowCount property</summary>
			/// <param name="other">A list of items to initial this list.</param>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public EnhancedList( List<Inbox> other )
			{
				list = other;
			}

			#region List Methods and Properties

			/// <summary>The internal list that contains the actual items</summary>
			public readonly List<Inbox> list = new List<Inbox>();

			/// <summary>Adds an object to the end of the list.</summary>
			/// <param name="item">The item to be added to the end of the list.
			/// The value can be null for reference types.</param>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void Add( Inbox item )
			{
				list.Add( item );
			}

			/// <summary>Adds the elements of the specified collection to the end of the list</summary>
			/// <param name="items">The sequence whose elements should be added to the end of the list.
			/// The collection itself cannot be null, but it can contain elements that are null,
			/// if the type is a reference type.</param>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void AddRange( IEnumerable<Inbox> items )
			{
				list.AddRange( items );
			}

			/// <summary>Searches an entire sorted list for an element using the default comparer and returns the zero-based index of the element.</summary>
			/// <param name="item">The object to search for.</param>
			/// <returns>The zero-based index of item in the sorted list, if item is found;
			/// otherwise, a negative number that is the bitwise complement of the index of the next element that is larger than item or,
			/// if there is no larger element, the bitwise complement of the list.Count.
			/// </returns>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public int BinarySearch( Inbox item )
			{
				return list.BinarySearch( item );
			}

			/// <summary>Searches an entire sorted list for an element using the specified comparer and returns the zero-based index of the element.</summary>
			/// <param name="item">The object to search for.</param>
			/// <param name="comparer">The IComparer implementation to use when comparing elements.
			/// -or-
			/// null to use the default comparer System.Collections.Generic.Comparer<T>.GetDefault().
			/// </param>
			/// <returns>The zero-based index of item in the sorted list, if item is found;
			/// otherwise, a negative number that is the bitwise complement of the index of the next element that is larger than item or,
			/// if there is no larger element, the bitwise complement of the list.Count.
			/// </returns>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public int BinarySearch( Inbox item, IComparer<Inbox> comparer )
			{
				return list.BinarySearch( item, comparer );
			}

			/// <summary>Searches a range of elements in a sorted list for an element using the specified comparer and returns the zero-based index of the element.</summary>
			/// <param name="index">The zero-based starting index of the range to search.</param>
			/// <param name="count">The length of the range to search.</param>
			/// <param name="item">The object to search for.</param>
			/// <param name="comparer">The IComparer implementation to use when comparing elements, or null to use the default comparer System.Collections.Generic.Comparer<T>.GetDefault().</param>
			/// <returns>The zero-based index of item in the sorted list, if item is found;
			/// otherwise, a negative number that is the bitwise complement of the index of the next element that is larger than item or,
			/// if there is no larger element, the bitwise complement of the count.
			/// </returns>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public int BinarySearch( int index, int count, Inbox item, IComparer<Inbox> comparer )
			{
				return list.BinarySearch( index, count, item, comparer );
			}

			/// <summary>Gets or sets the total number of elements the internal data structure can hold without resizing.</summary>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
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

			/// <summary>Removes all items from the list.</summary>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void Clear()
			{
				list.Clear();
			}

			/// <summary>Determines whether an element is in the list.</summary>
			/// <param name="item">The object to locate in the list.
			/// The value can be null for reference types.</param>
			/// <returns>True if item is found in the list; otherwise, false.</returns>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public bool Contains( Inbox item )
			{
				return list.Contains( item );
			}

			/// <summary>Copies the entire list to a compatible one-dimensional array, starting at the beginning of the target array.</summary>
			/// <param name="array">The one-dimensional System.Array that is the destination of the elements copied from the list.
			/// The System.Array must have zero-based indexing.</param>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void CopyTo( Inbox[] array )
			{
				list.CopyTo( array );
			}

			/// <summary>Copies the entire list to a compatible one-dimensional array, starting at the specified index of the target array.</summary>
			/// <param name="array">The one-dimensional System.Array that is the destination of the elements copied from the list.
			/// The System.Array must have zero-based indexing.</param>
			/// <param name="arrayIndex">The zero-based index in array at which copying begins.</param>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void CopyTo( Inbox[] array, int arrayIndex )
			{
				list.CopyTo( array, arrayIndex );
			}

			/// <summary>Copies a range of elements from the list to a compatible one-dimensional array, starting at the specified index of the target array.</summary>
			/// <param name="index">The zero-based index in the list at which copying begins.</param>
			/// <param name="array">The one-dimensional System.Array that is the destination of the elements copied from the list.
			/// The System.Array must have zero-based indexing.</param>
			/// <param name="arrayIndex">The zero-based index in array at which copying begins.</param>
			/// <param name="count">The number of elements to copy.</param>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void CopyTo( int index, Inbox[] array, int arrayIndex, int count )
			{
				list.CopyTo( index, array, arrayIndex, count );
			}

			/// <summary>Gets the number of elements actually contained in the list.</summary>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public int Count
			{
				get
				{
					return list.Count;
				}
			}

			/// <summary>Determines whether the list contains elements that match the conditions defined by the specified predicate.</summary>
			/// <param name="match">The Predicate<T> delegate that defines the conditions of the elements to search for.</param>
			/// <returns>True if the list contains one or more elements that match the conditions defined by the specified predicate;
			/// otherwise, false.
			/// </returns>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public bool Exists( Predicate<Inbox> match )
			{
				return list.Exists( match );
			}

			/// <summary>Searches for an element that matches the conditions defined by the specified predicate, and returns the first occurrence within the entire list.</summary>
			/// <param name="match">The Predicate<T> delegate that defines the conditions of the element to search for.</param>
			/// <returns>The first element that matches the conditions defined by the specified predicate, if found;
			/// otherwise, the default value for type Item.
			/// </returns>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public Inbox Find( Predicate<Inbox> match )
			{
				return list.Find( match );
			}

			/// <summary>Retrieves all the elements that match the conditions defined by the specified predicate.</summary>
			/// <param name="match">The Predicate<T> delegate that defines the conditions of the elements to search for.</param>
			/// <returns>A List<T> containing all the elements that match the conditions defined by the specified predicate, if found;
			/// otherwise, an empty list.
			/// </returns>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public List<Inbox> FindAll( Predicate<Inbox> match )
			{
				return list.FindAll( match );
			}

			/// <summary>Searches for an element that matches the conditions defined by the specified predicate, and returns the zero-based index of the first occurrence within the entire list.</summary>
			/// <param name="match">The Predicate<T> delegate that defines the conditions of the element to search for.</param>
			/// <returns> The zero-based index of the first occurrence of an element that matches the conditions defined by match, if found;
			/// otherwise, –1.
			/// </returns>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public int FindIndex( Predicate<Inbox> match )
			{
				return list.FindIndex( match );
			}

			/// <summary>Searches for an element that matches the conditions defined by the specified predicate, and returns the zero-based index of the first occurrence within the range of elements in the list that extends from the specified index to the last element.</summary>
			/// <param name="startIndex">The zero-based starting index of the search.</param>
			/// <param name="match">The Predicate<T> delegate that defines the conditions of the element to search for.</param>
			/// <returns>The zero-based index of the first occurrence of an element that matches the conditions defined by match, if found;
			/// otherwise, –1.
			/// </returns>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public int FindIndex( int startIndex, Predicate<Inbox> match )
			{
				return list.FindIndex( startIndex, match );
			}

			/// <summary>Searches for an element that matches the conditions defined by the specified predicate, and returns the zero-based index of the first occurrence within the range of elements in the list that starts at the specified index and contains the specified number of elements.</summary>
			/// <param name="startIndex">The zero-based starting index of the search.</param>
			/// <param name="count">The number of elements in the section to search.</param>
			/// <param name="match">The Predicate<T> delegate that defines the conditions of the element to search for.</param>
			/// <returns>The zero-based index of the first occurrence of an element that matches the conditions defined by match, if found;
			/// otherwise, –1.
			/// </returns>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public int FindIndex( int startIndex, int count, Predicate<Inbox> match )
			{
				return list.FindIndex( startIndex, count, match );
			}

			/// <summary>Searches for an element that matches the conditions defined by the specified predicate, and returns the last occurrence within the entire list.</summary>
			/// <param name="match">The Predicate<T> delegate that defines the conditions of the element to search for.</param>
			/// <returns>The last element that matches the conditions defined by the specified predicate, if found;
			/// otherwise, the default value for type Item.
			/// </returns>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public Inbox FindLast( Predicate<Inbox> match )
			{
				return list.FindLast( match );
			}

			/// <summary>Searches for an element that matches the conditions defined by the specified predicate, and returns the zero-based index of the last occurrence within the entire list.</summary>
			/// <param name="match">The Predicate<T> delegate that defines the conditions of the element to search for.</param>
			/// <returns>The zero-based index of the last occurrence of an element that matches the conditions defined by match, if found; otherwise, –1.</returns>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public int FindLastIndex( Predicate<Inbox> match )
			{
				return list.FindLastIndex( match );
			}

			/// <summary>Searches for an element that matches the conditions defined by the specified predicate, and returns the zero-based index of the last occurrence within the range of elements in the list that extends from the first element to the specified index.</summary>
			/// <param name="startIndex">The zero-based starting index of the backward search.</param>
			/// <param name="match">The Predicate<T> delegate that defines the conditions of the element to search for.</param>
			/// <returns>The zero-based index of the last occurrence of an element that matches the conditions defined by match,
			/// if found; otherwise, –1.
			/// </returns>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public int FindLastIndex( int startIndex, Predicate<Inbox> match )
			{
				return list.FindLastIndex( startIndex, match );
			}

			/// <summary>
			/// Searches for an element that matches the conditions defined by the specified predicate, and returns the zero-based index of the last occurrence within the range of elements in the list that contains the specified number of elements and ends at the specified index.
			/// </summary>
			/// <param name="startIndex">The zero-based starting index of the backward search.</param>
			/// <param name="count">The number of elements in the section to search.</param>
			/// <param name="match">The Predicate<T> delegate that defines the conditions of the element to search for.</param>
			/// <returns>The zero-based index of the last occurrence of an element that matches the conditions defined by match,
			/// if found; otherwise, –1.
			/// </returns>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public int FindLastIndex( int startIndex, int count, Predicate<Inbox> match )
			{
				return list.FindLastIndex( startIndex, count, match );
			}

			/// <summary>Performs the specified action on each element of the list.</summary>
			/// <param name="action">The System.Action<T> delegate to perform on each element of the list.</param>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void ForEach( Action<Inbox> action )
			{
				list.ForEach( action );
			}

			/// <summary>Returns an enumerator that iterates through the list.</summary>
			/// <returns>A List<T>.Enumerator for the list.</returns>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public List<Inbox>.Enumerator GetEnumerator()
			{
				return list.GetEnumerator();
			}

			/// <summary>Creates a shallow copy of a range of elements in the source list.</summary>
			/// <param name="index">The zero-based list index at which the range starts.</param>
			/// <param name="count">The number of elements in the range.</param>
			/// <returns>A shallow copy of a range of elements in the source list.</returns>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public List<Inbox> GetRange( int index, int count )
			{
				return list.GetRange( index, count );
			}

			/// <summary>Searches for the specified object and returns the zero-based index of the first occurrence within the entire list.</summary>
			/// <param name="item">The object to locate in the list.
			/// The value can be null for reference types.</param>
			/// <returns>The zero-based index of the first occurrence of item within the entire list, if found;
			/// otherwise, –1.
			/// </returns>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public int IndexOf( Inbox item )
			{
				return list.IndexOf( item );
			}

			/// <summary>Searches for the specified object and returns the zero-based index of the first occurrence within the range of elements in the list that extends from the specified index to the last element</summary>
			/// <param name="item">The object to locate in the list.
			/// The value can be null for reference types.</param>
			/// <param name="index">The zero-based starting index of the search.</param>
			/// <returns>The zero-based index of the first occurrence of item within the range of elements in the list that extends from index to the last element,
			/// if found; otherwise, –1.
			/// </returns>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public int IndexOf( Inbox item, int index )
			{
				return list.IndexOf( item, index );
			}

			/// <summary>Searches for the specified object and returns the zero-based index of the first occurrence within the range of elements in the list that starts at the specified index and contains the specified number of elements.</summary>
			/// <param name="item">The object to locate in the list.
			/// The value can be null for reference types.</param>
			/// <param name="index">The zero-based starting index of the search.</param>
			///<param name="count">The number of elements in the section to search.</param>
			/// <returns>The zero-based index of the first occurrence of item within the range of elements in the list that starts at index and contains count number of elements,
			/// if found; otherwise, –1.
			/// </returns>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public int IndexOf( Inbox item, int index, int count )
			{
				return list.IndexOf( item, index, count );
			}

			/// <summary>Inserts an element into the list at the specified index.</summary>
			/// <param name="index">The zero-based index at which item should be inserted.</param>
			/// <param name="item">The object to insert.
			/// The value can be null for reference types.</param>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void Insert( int index, Inbox item )
			{
				list.Insert( index, item );
			}

			/// <summary>Inserts the elements of a collection into the list at the specified index.</summary>
			/// <param name="index">The zero-based index at which the new elements should be inserted.</param>
			/// <param name="collection">The collection whose elements should be inserted into the list.
			/// The collection itself cannot be null, but it can contain elements that are null,
			/// if type Item is a reference type.</param>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void InsertRange( int index, IEnumerable<Inbox> collection )
			{
				list.InsertRange( index, collection );
			}

			/// <summary>
			/// Searches for the specified object and returns the zero-based index of the last occurrence within the entire list.
			/// </summary>
			/// <param name="item">The object to locate in the list.
			/// The value can be null for reference types.</param>
			/// <returns>
			/// The zero-based index of the last occurrence of item within the entire the list,
			/// if found; otherwise, –1.
			/// </returns>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public int LastIndexOf( Inbox item )
			{
				return list.LastIndexOf( item );
			}

			/// <summary>Searches for the specified object and returns the zero-based index of the last occurrence within the range of elements in the list that extends from the first element to the specified index.</summary>
			/// <param name="item">The object to locate in the list.</param>
			/// <param name="index">The zero-based starting index of the backward search.</param>
			/// <returns>The zero-based index of the last occurrence of item within the range of elements in the list that extends from the first element to index, if found; otherwise, –1.</returns>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public int LastIndexOf( Inbox item, int index )
			{
				return list.LastIndexOf( item, index );
			}

			/// <summary>Searches for the specified object and returns the zero-based index of the last occurrence within the range of elements in the list that contains the specified number of elements and ends at the specified index.</summary>
			/// <param name="item">The object to locate in the list.
			/// The value can be null for reference types.</param>
			/// <param name="index">The zero-based starting index of the backward search.</param> <param name="count">The number of elements in the section to search.</param>
			/// <returns>The zero-based index of the last occurrence of item within the range of elements in the list that contains count number of elements
			/// and ends at index, if found; otherwise, –1.
			/// </returns>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public int LastIndexOf( Inbox item, int index, int count )
			{
				return list.LastIndexOf( item, index, count );
			}

			/// <summary>Removes the first occurrence of a specific object from the list.</summary>
			/// <param name="item">The object to remove from the list.
			/// The value can be null for reference types.</param>
			/// <returns>True if item is successfully removed; otherwise, false.
			/// This method also returns false if item was not found in the list.</returns>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public bool Remove( Inbox item )
			{
				return list.Remove( item );
			}

			/// <summary>Removes all the elements that match the conditions defined by the specified predicate.</summary>
			/// <param name="match">The Predicate<T> delegate that defines the conditions of the elements to remove.</param>
			/// <returns>The number of elements removed from the list.</returns>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public int RemoveAll( Predicate<Inbox> match )
			{
				return list.RemoveAll( match );
			}

			/// <summary>Removes the element at the specified index of the list.</summary>
			/// <param name="index">The zero-based index of the element to remove.</param>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void RemoveAt( int index )
			{
				list.RemoveAt( index );
			}

			/// <summary>Removes a range of elements from the list.</summary>
			/// <param name="index">The zero-based starting index of the range of elements to remove.</param>
			/// <param name="count">The number of elements to remove.</param>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void RemoveRange( int index, int count )
			{
				list.RemoveRange( index, count );
			}

			/// <summary>Reverses the order of the elements in the entire list.</summary>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void Reverse()
			{
				list.Reverse();
			}

			/// <summary>Reverses the order of the elements in the specified range.</summary>
			/// <param name="index">The zero-based starting index of the range to reverse.</param>
			/// <param name="count">The number of elements in the range to reverse.</param>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void Reverse( int index, int count )
			{
				list.Reverse( index, count );
			}

			/// <summary>Sorts the elements in the entire list using the default comparer.</summary>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void Sort()
			{
				list.Sort();
			}

			/// <summary>Sorts the elements in the entire list using the specified System.Comparison<T>.</summary>
			/// <param name="comparison">The System.Comparison<T> to use when comparing elements.</param>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void Sort( Comparison<Inbox> comparison )
			{
				list.Sort( comparison );
			}

			/// <summary>Sorts the elements in the entire list using the specified comparer.</summary>
			/// <param name="comparer">The IComparer<T> implementation to use when comparing elements,
			/// or null to use the default comparer System.Collections.Generic.Comparer<T>.GetDefault().</param>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void Sort( IComparer<Inbox> comparer )
			{
				list.Sort( comparer );
			}

			/// <summary>Sorts the elements in a range of elements in list using the specified comparer.</summary>
			/// <param name="index">The zero-based starting index of the range to sort.</param>
			/// <param name="count">The length of the range to sort.</param>
			/// <param name="comparer">The IComparer<T> implementation to use when comparing elements,
			/// or null to use the default comparer System.Collections.Generic.Comparer<T>.GetDefault().</param>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void Sort( int index, int count, IComparer<Inbox> comparer )
			{
				list.Sort( index, count, comparer );
			}

			/// <summary>Copies the elements of the list to a new array.</summary>
			/// <returns>An array containing copies of the elements of the list.</returns>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public Inbox[] ToArray()
			{
				return list.ToArray();
			}

			/// <summary>Sets the capacity to the actual number of elements in the list, if that number is less than a threshold value.</summary>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void TrimExcess()
			{
				list.TrimExcess();
			}

			/// <summary>Determines whether every element in the list matches the conditions defined by the specified predicate.</summary>
			/// <param name="match">The Predicate<T> delegate that defines the conditions to check against the elements.</param>
			/// <returns>True if every element matches the conditions; otherwise, false.</returns>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public bool TrueForAll( Predicate<Inbox> match )
			{
				return list.TrueForAll( match );
			}

			/// <summary>
			/// A conversion operator
			/// </summary>
			/// <param name="eList">The enhanced list whose internal list is returned.</param>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public static implicit operator List<Inbox>(EnhancedList eList)
			{
				return eList.list;
			}

			#endregion

			public long TotalRowCount { get; set; }
		}

		/// <summary>Provides additional information about a column</summary>
		public class ColumnInformation
		{
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public static readonly Sage.SQL.Column _Id = new Column( "_Id", Datatype.UniqueIdentifier, false, null, null, null, null, null, null );
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public static readonly Sage.SQL.Column _RowVersion = new Column( "_RowVersion", Datatype.VarBinary, false, null, null, null, null, null, null );
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public static readonly Sage.SQL.Column HasUnreadItems = new Column( "HasUnreadItems", Datatype.Bit, false, null, null, null, null, null, null );

			/// <summary>Maps a column name to the actual oject for the column</summary>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public static Column GetFromName( string columnName, bool ignoreCase = false )
			{
				return GetFromEnum( (Inbox.SQLColumns) Enum.Parse( typeof( Inbox.SQLColumns ), columnName, ignoreCase ) );
			}

			/// <summary>Maps a column enum to the actual oject for the column</summary>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public static Column GetFromEnum( Inbox.SQLColumns column )
			{
				switch (column)
				{
					case Inbox.SQLColumns._Id: return _Id;
					case Inbox.SQLColumns._RowVersion: return _RowVersion;
					case Inbox.SQLColumns.HasUnreadItems: return HasUnreadItems;
					default: throw new InvalidOperationException( "Unknown SQL column Name" );
				}
			}

			/// <summary>Maps a column enum to the actual oject for the column</summary>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public static Column GetFromIndexedEnum( Inbox.IndexedSQLColumns column )
			{
				if (column == Inbox.IndexedSQLColumns._Id) return _Id;
				throw new InvalidOperationException( "Unknown indexed SQL column Name" );
			}

		}


		/// <summary>
		/// Used to build up a string that represents a where condition (e.g. WHERE x = 'y') for a select query.
		/// This class is typically used in conjunction with the ORM classes and the Select() method.
		/// </summary>
		/// <example>using Sage;\nusing Sage.Data;\nusing (var connection = new Connection()) {\n\tconnection.OpenConnection(AuthenticationType.Integrated, \"server\", \"database\", \"username\", \"password\")\n\tvar where = new WhereTerm(\"Id\", Operator.IsEqualTo, 5);\n\tvar container = Object.Select(connection, where);\n\tforeach (Object item in container.Values){\n\t\tConsole.Write(item.Name);}\n}</example>
		public class WhereTerm : Sage.SQL.WhereTerm
		{
			[Sage.ExtensionMethods.DebuggerDisplay]
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public WhereTerm( string column, string op, params object[] values )  : base( Enum.Parse(typeof(Inbox.IndexedSQLColumns), column).ToString(), op, CastColumn((Inbox.IndexedSQLColumns) Enum.Parse(typeof(Inbox.IndexedSQLColumns), column), values)) { }

			[Sage.ExtensionMethods.DebuggerDisplay]
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public WhereTerm( string column, ComparisonOperator op, params object[] values )  : base( Enum.Parse(typeof(Inbox.IndexedSQLColumns), column).ToString(), op, CastColumn((Inbox.IndexedSQLColumns) Enum.Parse(typeof(Inbox.IndexedSQLColumns), column),values)) { }

			[Sage.ExtensionMethods.DebuggerDisplay]
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public WhereTerm( Inbox.IndexedSQLColumns column, ComparisonOperator op , params object[] values ) : base( column.ToString(), op, CastColumn(column, values)) { }

			[Sage.ExtensionMethods.DebuggerDisplay]
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public WhereTerm( Sage.SQL.Column column, ComparisonOperator op, params object[] values )  : base( column, op, values ) { }

		}

		[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
		private static object[] CastColumn(Inbox.IndexedSQLColumns column, object[] values)
		{
			var list = new List<object>(values.Length);
			foreach (var value in values)
			{
				list.Add(value);
			}

			return list.ToArray();
		}

		[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
		private static object[] CastColumn(Inbox.SQLColumns column, object[] values)
		{
			var list = new List<object>(values.Length);
			foreach (var value in values)
			{
				switch (column)
				{
					case Inbox.SQLColumns._Id: list.Add(Guid.Parse(value.ToString())); break;
					case Inbox.SQLColumns.HasUnreadItems: list.Add(Convert.ToBoolean(value)); break;
					default: list.Add(value); break;
				}
			}

			return list.ToArray();
		}


		/// <summary>
		/// Used to build up a string of where conditions that can be inserted into an SQL string.
		/// You can use this object in conjunction with the ORM objects and Select queries, or
		/// with the WhereTerm class and Select queries.
		/// </summary>
		/// <example>using Sage;\nusing Sage.Data;\nusing (var connection = new Connection()) {\n\tconnection.OpenConnection(AuthenticationType.Integrated, \"server\", \"database\", \"username\", \"password\")\n\tvar whereTerms = new WhereTerm(\"Id\", Operator.Between, 5, 6);\n\twhere.Add(\"LastName\", Operator.Like, \"M%\");\n\tvar container = Object.Select(connection, where);\n\tforeach (Object item in container.Values){\n\t\tConsole.Write(item.Name);}\n}</example>
		public class WhereTerms : List<WhereTerm>
		{
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			private DyadicOperator dyadic = DyadicOperator.And;
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			private List<WhereTerms> innerTerms = new List<WhereTerms>();

			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public WhereTerms() { }
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public WhereTerms( string dyadicOperator ) { dyadic = ( DyadicOperator ) dyadicOperator; }
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public WhereTerms( DyadicOperator dyadicOperator ) { dyadic = dyadicOperator; }

			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void Add( string columnName, string op, params object[] values ) { Add( ( Inbox.IndexedSQLColumns ) Enum.Parse( typeof( Inbox.IndexedSQLColumns ), columnName ), ( ComparisonOperator ) op, false, values ); }

			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void Add( string columnName, ComparisonOperator op, params object[] values ) { Add( ( Inbox.IndexedSQLColumns ) Enum.Parse( typeof( Inbox.IndexedSQLColumns ), columnName ), op, false, values ); }

			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void Add( string columnName, string op, bool caseSensitive, params object[] values ) { Add( ( Inbox.IndexedSQLColumns ) Enum.Parse( typeof( Inbox.IndexedSQLColumns ), columnName ), ( ComparisonOperator ) op, caseSensitive, values ); }

			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void Add( string columnName, ComparisonOperator op, bool caseSensitive, params object[] values ) { Add( ( Inbox.IndexedSQLColumns ) Enum.Parse( typeof( Inbox.IndexedSQLColumns ), columnName ), op, caseSensitive, values ); }

			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void Add( Inbox.IndexedSQLColumns column, string op, params object[] values ) { Add( column, ( ComparisonOperator ) op, false, values ); }

			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void Add( Inbox.IndexedSQLColumns column, ComparisonOperator op, params object[] values ) { Add( column, op, false, values ); }

			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void Add( Inbox.IndexedSQLColumns column, string op, bool caseSensitive, params object[] values ) { Add( column, ( ComparisonOperator ) op, caseSensitive, values ); }

			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void Add( Inbox.IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values )
			{
				var wt = new WhereTerm( Inbox.ColumnInformation.GetFromIndexedEnum( column ), op, values );
				wt.CaseSensitive = caseSensitive;
				base.Add( wt );
			}

			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void Add( WhereTerms inner )
			{
				innerTerms.Add( inner );
			}

			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void SearchColumns( string criteria, bool caseSensitive, params Inbox.IndexedSQLColumns[] columns )
			{
				var terms = new WhereTerms( DyadicOperator.Or );
				foreach ( var column in columns )
				{
					terms.Add( column, ComparisonOperator.Contains, caseSensitive, criteria );
				}

				Add( terms );

			}

			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void SearchColumns( string criteria, bool caseSensitive, params string[] columns )
			{
				var terms = new WhereTerms( DyadicOperator.Or );
				foreach ( var column in columns )
				{
					terms.Add( column, ComparisonOperator.Contains, caseSensitive, criteria );
				}

				Add( terms );

			}

			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void SearchAllColumns( string criteria, bool caseSensitive )
			{
				var terms = new WhereTerms( DyadicOperator.Or );
				foreach ( Inbox.IndexedSQLColumns column in Enum.GetValues( typeof( Inbox.IndexedSQLColumns ) ) )
				{
					terms.Add( column, ComparisonOperator.Contains, caseSensitive, criteria );
				}

				Add( terms );
			}

			/// <summary>ToString() is overridden to output the contents of the WhereTerms as a SQL string</summary>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public override string ToString()
			{
				if ( this.Count == 0 && innerTerms.Count == 0 ) return string.Empty;
				return string.Format( "WHERE (({0}))", CreateClause() );
			}

			/// <summary>Creates a SQL string</summary>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public string CreateClause()
			{
				var strings = new List<string>();
				foreach ( var term in this ) strings.Add( term.ToString() );
				foreach ( var term in innerTerms ) strings.Add( term.CreateClause() );

				return string.Format( "(({0}))", string.Join( string.Format( ") {0} (", dyadic ), strings ) );
			}


			/// <summary>Given a [Sage.Data.Connection], for each term provided, add a variable place holder (e.g. @Default_001) where
			/// the operator is expected, add the value for the place holder, and add a DbParameter object with the correct
			/// type using the [Sage.Data.Datatype] enum</summary>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void BindParameters(Sage.SQL.Command command)
			{
				foreach ( var term in this ) term.BindParameters( command );
				foreach ( var whereTerms in innerTerms ) whereTerms.BindParameters( command );
			}

			/// <summary>Returns true if any term, including inner terms, needs the @Now declaration</summary>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public bool NeedsDateNow()
			{
				foreach (var term in this)
					if (term.NeedsDateNowDeclaration())
						return true;

				foreach (var terms in innerTerms)
					if (terms.NeedsDateNow())
						return true;

				return false;
			}
		}

		/// <summary>
		/// Used to build up a string that represents a column and direction (e.g. OrderBy Name ASC) for a select query.
		/// This class is typically used in conjunction with the ORM classes and the Select() method or with the OrderByTerm class and the Select() method.
		/// </summary>
		/// <example>using Sage;\nusing Sage.Data;\nusing (var connection = new Connection()) {\n\tconnection.OpenConnection(AuthenticationType.Integrated, \"server\", \"database\", \"username\", \"password\")\n\tvar order = new OrderByTerm(Column.Name, OrderByDirection.Ascending);\n\tvar container = Object.Select(connection, order);\n\tforeach (Object item in container.Values){\n\t\tConsole.Write(item.Name);}\n}</example>
		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			[Sage.ExtensionMethods.DebuggerDisplay]
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public OrderByTerm( string columnName, string direction ) : base( Enum.Parse( typeof( Inbox.SQLColumns ), columnName ).ToString(), direction ) { }

			[Sage.ExtensionMethods.DebuggerDisplay]
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public OrderByTerm( Inbox.SQLColumns column, string direction ) : base( column.ToString(), direction ) { }

			[Sage.ExtensionMethods.DebuggerDisplay]
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public OrderByTerm( string columnName, OrderByDirection direction ) : base( Enum.Parse( typeof( Inbox.SQLColumns ), columnName ).ToString(), direction ) { }

			[Sage.ExtensionMethods.DebuggerDisplay]
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public OrderByTerm( Inbox.SQLColumns column, OrderByDirection direction ) : base( column.ToString(), direction ) { }
		}

		/// <summary>
		/// Used to build up a string of order by conditions that can be inserted into an SQL string.
		/// You can use this object in conjunction with the ORM objects and Select queries, or
		/// with the OrderByTerm class and Select queries.
		/// </summary>
		/// <example>using Sage;\nusing Sage.Data;\nusing (var connection = new Connection()) {\n\tconnection.OpenConnection(AuthenticationType.Integrated, \"server\", \"database\", \"username\", \"password\")\n\tvar order = new OrderByTerms();
		///\torder.Add(Column.LastName, OrderByDirection.Ascending);
		///\torder.Add(Column.FirstName, OrderByDirection.Ascending);
		///\tvar container = Object.Select(connection, order);
		///\tforeach (Object item in container.Values){\n\t\tConsole.Write(item.Name);}\n}</example>
		public class OrderByTerms : List<OrderByTerm>
		{
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public OrderByTerms()
			{
				Skip = 0;
				Take = int.MaxValue;
				TotalRowCount = 0;
			}

			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public OrderByTerms(int skip, int take)
			{
				Skip = skip;
				Take = take;
			}

			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public int Skip { get; set; }

			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public int Take { get; protected set; }

			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public long TotalRowCount { get; set; }


			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void Add( string columnName )
			{
				base.Add( new OrderByTerm( columnName, OrderByDirection.Ascending ) );
			}

			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void Add( string columnName, string direction )
			{
				base.Add( new OrderByTerm( columnName, direction ) );
			}

			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void Add( Inbox.SQLColumns column, string direction = "ASC" )
			{
				base.Add( new OrderByTerm( column, direction ) );
			}

			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void Add( string columnName, OrderByDirection direction )
			{
				base.Add( new OrderByTerm( columnName, direction ) );
			}

			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public void Add( Inbox.SQLColumns column, OrderByDirection direction )
			{
				base.Add( new OrderByTerm( column, direction ) );
			}

			/// <summary>
			/// ToString() is overridden to output the contents of the OrderByTerms as a SQL string
			/// </summary>
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public override string ToString()
			{
				if ( this.Count == 0 ) return string.Empty;
				var sql = string.Format( "ORDER BY {0}", string.Join<OrderByTerm>( ", ", this.ToArray() ) );

				if ( Skip != 0 || Take != int.MaxValue )
					sql += string.Format( " OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take );

				return sql;
			}
		}

		public class SubTable : Sage.SQL.Table
		{
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public SubTable( string name ) : base( name ) { }
			[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
			public static implicit operator SubTable(string subTableName) { return new SubTable(subTableName); }
		}

		#endregion
	}
}
