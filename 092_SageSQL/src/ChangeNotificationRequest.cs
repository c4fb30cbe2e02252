using System;
using System.Collections.Generic;

namespace Sage.SQL
{
	[System.CodeDom.Compiler.GeneratedCode( "Thoth", "1.0.0.0" )]
	public class ChangeNotificationRequest : GuidRecord, IDisposable
	{
		#region Column properties

		private string _Name;
		public string Name
		{
			get
			{
				return _Name;
			}
			protected set
			{
				if( value == null ) { throw new ArgumentNullException( "Name", "SQL.ChangeNotificationRequest.Name cannot be null." ); }
				if( value.Length < 1 ) { throw new ArgumentOutOfRangeException( "Name", "SQL.ChangeNotificationRequest.Name.Length cannot be less than 1." ); }
				if( value.Length > 450 ) { throw new ArgumentOutOfRangeException( "Name", "SQL.ChangeNotificationRequest.Name.Length cannot be greater than 450." ); }
				if( _Name != value ) { _Name = value; _Modified = DateTime.UtcNow; }
			}
		}

		private string _SchemaName;
		public string SchemaName
		{
			get
			{
				return _SchemaName;
			}
			protected set
			{
				if( value == null ) { throw new ArgumentNullException( "SchemaName", "SQL.ChangeNotificationRequest.SchemaName cannot be null." ); }
				if( value.Length < 1 ) { throw new ArgumentOutOfRangeException( "SchemaName", "SQL.ChangeNotificationRequest.SchemaName.Length cannot be less than 1." ); }
				if( value.Length > 128 ) { throw new ArgumentOutOfRangeException( "SchemaName", "SQL.ChangeNotificationRequest.SchemaName.Length cannot be greater than 128." ); }
				if( _SchemaName != value ) { _SchemaName = value; _Modified = DateTime.UtcNow; }
			}
		}

		private string _TableName;
		public string TableName
		{
			get
			{
				return _TableName;
			}
			protected set
			{
				if( value == null ) { throw new ArgumentNullException( "TableName", "SQL.ChangeNotificationRequest.TableName cannot be null." ); }
				if( value.Length < 1 ) { throw new ArgumentOutOfRangeException( "TableName", "SQL.ChangeNotificationRequest.TableName.Length cannot be less than 1." ); }
				if( value.Length > 128 ) { throw new ArgumentOutOfRangeException( "TableName", "SQL.ChangeNotificationRequest.TableName.Length cannot be greater than 128." ); }
				if( _TableName != value ) { _TableName = value; _Modified = DateTime.UtcNow; }
			}
		}

		private Guid? _RecordId;
		public Guid? RecordId
		{
			get
			{
				return _RecordId;
			}
			protected set
			{
				if( _RecordId != value ) { _RecordId = value; _Modified = DateTime.UtcNow; }
			}
		}

		private string _QueueName;
		public string QueueName
		{
			get
			{
				return _QueueName;
			}
			protected set
			{
				if( _QueueName != value ) { _QueueName = value; _Modified = DateTime.UtcNow; }
			}
		}

		private string _SendService;
		public string SendService
		{
			get
			{
				return _SendService;
			}
			protected set
			{
				if( _SendService != value ) { _SendService = value; _Modified = DateTime.UtcNow; }
			}
		}

		private string _ReceiveService;
		public string ReceiveService
		{
			get
			{
				return _ReceiveService;
			}
			protected set
			{
				if( _ReceiveService != value ) { _ReceiveService = value; _Modified = DateTime.UtcNow; }
			}
		}

		private Guid? _ConversationHandle;
		public Guid? ConversationHandle
		{
			get
			{
				return _ConversationHandle;
			}
			protected set
			{
				_ConversationHandle = value; _Modified = DateTime.UtcNow;
			}
		}

		#endregion Column properties

		#region Engine objects & constructor

		private Database _database;
		private Mutex _mutex;
		private readonly object _mutexLocker = new object();

		public ChangeNotificationRequest( Database database, string name, string schemaName, string tableName, Guid? recordId = null )
		{
			_database = database;
			Name = name;
			SchemaName = schemaName;
			TableName = tableName;
			RecordId = recordId;
			lock( _mutexLocker )
			{
				_mutex = new Mutex(database, _Id.ToString().ToUpper(), String.Empty, true);
			}
			using( var connection = _database.CreateConnection() )
			using( var transaction = connection.BeginTransaction() )
			{
				Upsert( transaction, this );
				transaction.Commit();
			}
		}

		#endregion Engine objects & constructor

		#region Destructor

		public void Dispose()
		{
			lock( _mutexLocker )
			{
				using( var connection = _database.CreateConnection() )
				using( var transaction = connection.BeginTransaction() )
				{
					Delete( transaction, this );
					transaction.Commit();
				}
				if( _mutex != null )
					_mutex.Dispose();
			}
		}

		#endregion Destructor

		#region Receive notifications

		public class Notification
		{
			public string Action { get; set; }
			public Guid _Id { get; set; }
			public byte[] _RowVersion { get; set; }
		}

		public Queue<ChangeNotificationRequest.Notification> ReceiveNotifications()
		{
			var returnValue = new Queue<ChangeNotificationRequest.Notification>();
			using( var connection = _database.CreateConnection() )
			using( var command = connection.CreateCommand() )
			{// [_Id] uniqueidentifier, [_RowVersion] rowversion, [Name] nvarchar(450), [SchemaName] nvarchar(128), [TableName] nvarchar(128), [RecordId] uniqueidentifier
				var Artichoke  = String.Format
				(@"
WAITFOR (
	RECEIVE
		SUBSTRING(CAST([message_body] AS nvarchar(max)),1,1) [Action],
		CONVERT(uniqueidentifier, SUBSTRING(CAST([message_body] AS nvarchar(max)),3,36)) [_Id],
		CONVERT(varbinary, RIGHT(CAST([message_body] AS nvarchar(max)), 18),1) [_RowVersion]
	FROM {0}
)"
					,	QueueName
					);
				using( var reader = command.ExecuteQuery( Artichoke, null ) )
				{
					if( reader.HasRows )
					{
						while( reader.Read() )
						{
							var item = new ChangeNotificationRequest.Notification();
							item.Action = reader.GetString( 0 );
							item._Id = reader.GetGuid( 1 );
							item._RowVersion = reader.GetRowVersion( 2 );
							returnValue.Enqueue( item );
						}
					}
				}
			}
			return returnValue;
		}

		#endregion Receive notifications

		#region Helper methods

		public static void Upsert( Transaction transaction, ChangeNotificationRequest item )
		{
			using( var command = transaction.CreateCommand() )
			{
				BindParametersForInsert( command, item );
				using( var reader = command.ExecuteStoredProcedure( "[Common].[ChangeNotificationRequest_INSERT]", null ) )
				{
					if( reader.HasRows && reader.Read() )
					{
						var index = 0;
						Read( reader, ref item, ref index );
					}
				}
			}
		}

		public static void Delete( Transaction transaction, ChangeNotificationRequest item )
		{
			using( var command = transaction.CreateCommand() )
			{
				BindParametersForDelete( command, item );
				command.ExecuteStoredProcedure( "[Common].[ChangeNotificationRequest_DELETE]", null ).Dispose();
			}
		}

		private static void BindParametersForInsert( Command command, ChangeNotificationRequest item )
		{
			command.SetParameter( "@_Id", item._Id );
			command.SetParameter( "@_RowVersion", item._RowVersion );
			command.SetParameter( "@Name", item.Name );
			command.SetParameter( "@SchemaName", item.SchemaName );
			command.SetParameter( "@TableName", item.TableName );
			if( item.RecordId == null ) { command.SetParameter( "@RecordId", System.DBNull.Value ); } else { command.SetParameter( "@RecordId", item.RecordId ); }
		}

		private static void BindParametersForDelete( Command command, ChangeNotificationRequest item )
		{
			command.SetParameter( "@_Id", item._Id );
			command.SetParameter( "@_RowVersion", item._RowVersion );
		}

		public static void Read( Reader reader, ref ChangeNotificationRequest item, ref int columnIndex )
		{
			item._Id = reader.GetGuid( columnIndex++ );
			item._RowVersion = reader.GetByteArray( columnIndex++, 8 );
			item.Name = reader.GetString( columnIndex++ );
			item.SchemaName = reader.GetString( columnIndex++ );
			item.TableName = reader.GetString( columnIndex++ );
			if( !reader.IsDBNull( columnIndex ) ) { item.RecordId = reader.GetGuid( columnIndex ); } else { item.RecordId = null; }
			columnIndex++;
			item.QueueName = reader.GetString( columnIndex++ );
			item.SendService = reader.GetString( columnIndex++ );
			item.ReceiveService = reader.GetString( columnIndex++ );
			item.ConversationHandle = reader.GetGuid( columnIndex++ );
		}

		#endregion Helper methods
	}
}
