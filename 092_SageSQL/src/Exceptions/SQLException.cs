/*
 * Wraps an ADO.NET SqlException in a library exception that copies the driver's error details
 * (severity class, number, state, line, procedure, error collection) and adds the library's
 * Command, Connection, Database and Server context. Both constructors copy the driver fields,
 * store the context passed in, then fill any missing context by following Command to Connection to
 * Database to Server. When the driver reports no server name, they fall back to the Server's
 * DataSource. ToString chains the messages of the exception and its inner exceptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Sage.SQL.Exceptions
{
    public class SQLException : Exception
    {
        /// <summary> Convert a <see cref="SqlException"/> to <see cref="SQLException"/>. </summary>
        /// <param name="sqlX"> Specifies the sql exception to convert. </param>
        /// <param name="command"> Specifies command that caused the exception. Optionally specify <see cref="Connection"/>, <see cref="Database"/>, or <see cref="Server"/>. Connection, database, or server not specified will default to values from command. </param>
        public SQLException(SqlException sqlX, String message, Command command, Connection connection = null, Database database = null, Server server = null)
          : base(message, sqlX)
        {
            Class = sqlX.Class;
            ClientConnectionId = sqlX.ClientConnectionId;
            ErrorCode = sqlX.ErrorCode;
            Errors = sqlX.Errors;
            HelpLink = sqlX.HelpLink;
            HResult = sqlX.HResult;
            LineNumber = sqlX.LineNumber;
            Number = sqlX.Number;
            Procedure = sqlX.Procedure;
            ServerName = sqlX.Server;
            Source = sqlX.Source;
            // Records the stack where this wrapper is built, not where sqlX was thrown, with file
            // and line details when symbols are available.
            StackTrace = new StackTrace(true).ToString();
            State = sqlX.State;
            TargetSite = sqlX.TargetSite;
            Command = command;
            Connection = connection;
            Database = database;
            Server = server;
            // Context is filled in chain order, and each step only fills a slot the caller left
            // null, so explicit arguments win. For example, passing only a command whose
            // connection has a database with a server fills all three.
            if (Command?.Connection != null && Connection == null) {
                Connection = Command.Connection;
            }
            if (Connection?.Database != null && Database == null) {
                Database = Connection.Database;
            }
            if (Database?.Server != null && Server == null) {
                Server = Database.Server;
            }
            // The server name reported by the driver takes priority; DataSource is used only when
            // that name is null or empty.
            if (String.IsNullOrEmpty(ServerName)) {
                if (!String.IsNullOrEmpty(Server?.DataSource)) {
                    ServerName = Server.DataSource;
                }
            }
        }
        /// <summary> Convert a <see cref="SqlException"/> to <see cref="SQLException"/>. </summary>
        /// <param name="sqlX"> Specifies the sql exception to convert. </param>
        /// <param name="command"> Specifies command that caused the exception. Optionally specify <see cref="Connection"/>, <see cref="Database"/>, or <see cref="Server"/>. Connection, database, or server not specified will default to values from command. </param>
        public SQLException(SqlException sqlX, Command command, Connection connection = null, Database database = null, Server server = null)
          : base(sqlX.Message, sqlX)
        {
            // Same steps as the constructor above; only the message differs, reused from sqlX.
            Class = sqlX.Class;
            ClientConnectionId = sqlX.ClientConnectionId;
            ErrorCode = sqlX.ErrorCode;
            Errors = sqlX.Errors;
            HelpLink = sqlX.HelpLink;
            HResult = sqlX.HResult;
            LineNumber = sqlX.LineNumber;
            Number = sqlX.Number;
            Procedure = sqlX.Procedure;
            ServerName = sqlX.Server;
            Source = sqlX.Source;
            StackTrace = new StackTrace(true).ToString();
            State = sqlX.State;
            TargetSite = sqlX.TargetSite;
            Command = command;
            Connection = connection;
            Database = database;
            Server = server;
            if (Command?.Connection != null && Connection == null) {
                Connection = Command.Connection;
            }
            if (Connection?.Database != null && Database == null) {
                Database = Connection.Database;
            }
            if (Database?.Server != null && Server == null) {
                Server = Database.Server;
            }
            if (String.IsNullOrEmpty(ServerName)) {
                if (!String.IsNullOrEmpty(Server?.DataSource)) {
                    ServerName = Server.DataSource;
                }
            }
        }

        public Byte Class { get; protected set; }
        public Guid ClientConnectionId { get; protected set; }
        public Command Command { get; protected set; }
        public Connection Connection { get; protected set; }
        public Database Database { get; protected set; }
        public Int32 ErrorCode { get; protected set; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SqlErrorCollection Errors { get; protected set; }
        public Int32 LineNumber { get; protected set; }
        public Int32 Number { get; protected set; }
        public String Procedure { get; protected set; }
        public Server Server { get; protected set; }
        public String ServerName { get; protected set; }
        public override String Source { get; set; }
        public String StackTrace { get; protected set; }
        public Byte State { get; protected set; }
        /// <summary>
        /// Read through Command on each access, so it is null when the exception was built without
        /// a command.
        /// </summary>
        public String Statement => Command?.Statement;
        /// <summary>
        /// Hides the base member and returns the driver's value copied at construction.
        /// </summary>
        public new MethodBase TargetSite { get; protected set; }

        /// <summary>
        /// Only delegates to the base, so the properties added by this class are not written into
        /// the serialization info.
        /// </summary>
        public override void GetObjectData(SerializationInfo si, StreamingContext context)
        {
            base.GetObjectData(si, context);
        }
        public override string ToString()
        {
            List<string> list = new List<string>() { Message };
            // Each message is compared only with the last one kept, so only consecutive duplicates
            // drop out. With the second constructor, Message equals sqlX.Message, so that text
            // appears once; the kept messages are joined with blank lines.
            for (Exception ex = InnerException; ex != null; ex = ex.InnerException) {
                if (list.Last() != ex.Message) {
                    list.Add(ex.Message);
                }
            }
            return string.Join("\n\n", list.ToArray());
        }
    }
}
