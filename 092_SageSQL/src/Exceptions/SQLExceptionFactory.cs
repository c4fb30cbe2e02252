/*
 * Turns a SqlException into a more specific SQLException subtype, choosing by the error's severity
 * class first and its number second, with a plain SQLException for anything unrecognised. Two
 * numbers also need the message text. Error 547 is split into foreign key, check or general
 * integrity violations, and error 50000 carries a custom type read from a "SAGE ERROR" prefix.
 * Both lookups build a regular expression by swapping template placeholders for named groups
 * through Parameter objects, then copy each group's match into that parameter's Value.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace Sage.SQL.Exceptions
{
    public static class SQLExceptionFactory
    {

        #region enums

        /// <summary>
        /// Result of reading an error 547 message; Unknown covers unmatched messages and foreign
        /// key conflicts from statements other than INSERT or DELETE.
        /// </summary>
        internal enum IntegrityViolationType
        {
            ForeignKeyInsert,
            ForeignKeyDelete,
            Check,
            Unknown
        }

        /// <summary>
        /// Custom types carried by error 50000 and identified by the number in the message prefix;
        /// values run consecutively from 50001, so EnhancedForeignKeyConstraint is 50002 and
        /// DatabaseIntegrity is 50007.
        /// </summary>
        public enum CustomException
        {
            CriticalDataLocked = 50001,
            EnhancedForeignKeyConstraint,
            ReservationViolation,
            ApplicationDenied,
            WindowsGroupAsLogin,
            LocalMachineOnly,
            DatabaseIntegrity
        }

        #endregion


        #region methods

        /// <summary>
        /// A connection argument wins over the command's own; only when it is missing is the
        /// command's connection used for the handlers that take one. Every branch returns the
        /// exception rather than throwing it.
        /// </summary>
        public static SQLException CreateException(SqlException sqlX, Command command, Connection connection = null, Database database = null)
        {
            if (command != null && connection == null)
                connection = command.Connection;

            switch (sqlX.Class)
            {
                case 17:
                    switch (sqlX.Number)
                    {
                        // 17: Insufficient disk space on the SQL Server to complete the SQL operation.
                        case 1105:
                        // 17: The transaction log for database ‘%ls’ is full. Back up the transaction log…..
                        case 1101:
                        // 17: Could not allocate space for object % ls in database % ls because the %ls filegroup is full…..
                        case 1121:
                            var message = "Insufficient disk space on the SQL Server to complete the SQL operation.";

                            // This path reads through command.Connection rather than the resolved
                            // connection parameter, so it is skipped when no command is supplied.
                            if (command != null && command.Connection.Database.Server.IsExpressEdition())
                            {
                                var dbDataSize = command.Connection.Database.GetDatabaseDataSizeInMB();
                                // 9 * 1024 = 9216 MB, which is 90% of the 10,240 MB quoted in the
                                // message, so the upgrade hint is added only above that size.
                                if (dbDataSize > 9 * 1024)
                                {
                                    message += "\r\n\r\nOver 90% of the 10,240 MB of disk space available to SQL Express has been used.\r\n\r\nConsider upgrading to a different edition of SQL Server (Enterprise, Standard, or Developer). ";
                                }
                            }
                            return new DiskSpaceExhaustionException(sqlX, message, command);

                        default:
                            return new SQLException(sqlX, command);
                    }

                // Number 17892 gives ApplicationDeniedException at this severity but a login
                // failure under severity 20, so the severity decides between them.
                case 14:
                    switch (sqlX.Number)
                    {
                        case 17892:
                            return new ApplicationDeniedException(sqlX, command);
                        case 18456:
                            return LoginFailureException.Create(sqlX, command, connection, database);
                        default:
                            return new SQLException(sqlX, command);
                    }

                case 11:
                    switch (sqlX.Number)
                    {
                        case 4060:
                            return LoginFailureException.Create(sqlX, command, connection, database);
                        default:
                            return new SQLException(sqlX, command);
                    }

                // This is the only case that hands the exception the connection instead of the
                // command.
                case 1:
                    switch (sqlX.Number)
                    {
                        case 1:
                            return new BulkCopierColumnLengthException(sqlX, connection);
                        default:
                            return new SQLException(sqlX, command);
                    }

                case 16:
                    switch (sqlX.Number)
                    {
                        case 515:
                            return new NullConstraintException(sqlX, command);
                        case 544:
                            return new IdentityInsertException(sqlX, command);
                        // Error 547 covers several constraint kinds, so the message text decides;
                        // a FOREIGN KEY conflict from DELETE, or an unparsed message, ends in the
                        // general IntegrityViolation.
                        case 547:
                            switch (GetIntegrityViolationType(sqlX))
                            {
                                case IntegrityViolationType.ForeignKeyInsert:
                                    return ForeignKeyException.Create(sqlX, command);
                                case IntegrityViolationType.Check:
                                    return new CheckConstraintException(sqlX, command);
                                default:
                                    return new IntegrityViolation(sqlX, command);
                            }
                        case 3169:
                            return new IncompatibleServerVersionException(sqlX, command);
                        case 5118:
                            return new CompressedDataDirectoryException(sqlX, command);
                        case 8152:
                            return new DataTruncationException(sqlX, command);
                        case 15401:
                            return InvalidAccountNameException.Create(sqlX, command, connection, database);
                        // The specific type is read from the message prefix; when none is found
                        // the type is 0 and falls to the default branch.
                        case 50000:
                            int errorType = GetSageErrorType(sqlX);
                            switch (errorType)
                            {
                                case (int)CustomException.CriticalDataLocked:
                                    return new CriticalDataLockedException(sqlX, command);
                                case (int)CustomException.EnhancedForeignKeyConstraint:
                                    return new EnhancedConstraintViolationException(sqlX, command);
                                case (int)CustomException.ReservationViolation:
                                    return new ReservationViolationException(sqlX, command);
                                case (int)CustomException.ApplicationDenied:
                                    return new ApplicationDeniedException(sqlX, command);
                                case (int)CustomException.WindowsGroupAsLogin:
                                    return new WindowsGroupAsLoginException(sqlX, command);
                                case (int)CustomException.LocalMachineOnly:
                                    return new LocalMachineOnlyException(sqlX, command);
                                case (int)CustomException.DatabaseIntegrity:
                                    return new DatabaseIntegrityException(sqlX, command);
                                default:
                                    return new SQLException(sqlX, command);
                            }
                        default:
                            return new SQLException(sqlX, command);
                    }

                case 20:
                    // These codes indicate a connection issue, not necessarily login failure.
                    //   HOWEVER, there is no way to tell the difference.

                    switch (sqlX.Number)
                    {
                        case 53:
                        case 233:
                        case 1214:
                        case -2146893019:
                        case -1:
                        case 2:
                        case 1225:
                        case 20476:
                        case 10054:
                        case 10060:
                        case 10061:
                        case 10013:
                        case 17892:
                        case 18456: return LoginFailureException.Create(sqlX, command, connection, database);

                        default: return new SQLException(sqlX, command);
                    }
                default:
                    return new SQLException(sqlX, command);
            }
        }

        /// <summary>
        /// Only the text before the first colon is matched, so "SAGE ERROR 50001: ..." gives "SAGE
        /// ERROR 50001" and thus CriticalDataLocked. The %d group uses the default pattern, which
        /// also accepts letters, so the value goes through TryParse. A failed match leaves Value
        /// null, TryParse fails and 0 is returned.
        /// </summary>
        internal static int GetSageErrorType(SqlException sqlX)
        {
            var expressions = new List<Parameter>();
            expressions.Add(new Integer("ErrorType"));

            ParseExceptionString("SAGE ERROR %d", sqlX.Message.Split(':')[0], expressions);

            var errorType = 0;
            int.TryParse(expressions[0].Value, out errorType);

            return errorType;
        }

        /// <summary>
        /// Statement is limited to capitals, so it stops before " statement", while ConstraintType
        /// allows spaces to capture "FOREIGN KEY". For example "The INSERT statement conflicted
        /// with the FOREIGN KEY constraint ..." yields ForeignKeyInsert. If nothing matches, Value
        /// stays null and the switch falls to Unknown.
        /// </summary>
        internal static IntegrityViolationType GetIntegrityViolationType(SqlException sqlX)
        {
            var parameters = new List<Parameter>();
            parameters.Add(new StringParameter("Statement", "%ls", "[A-Z]+"));
            parameters.Add(new StringParameter("ConstraintType", "%ls"));

            // Both parameters use "%ls" and each Parse replaces only the first remaining
            // occurrence, so list order maps Statement to the first placeholder and ConstraintType
            // to the second.
            ParseExceptionString("The %ls statement conflicted with the %ls constraint", sqlX.Message, parameters);
            var statementType = parameters[0].Value;

            switch (parameters[1].Value)
            {
                case "FOREIGN KEY":
                    switch (statementType)
                    {
                        case "INSERT":
                            return IntegrityViolationType.ForeignKeyInsert;
                        case "DELETE":
                            return IntegrityViolationType.ForeignKeyDelete;
                        default:
                            return IntegrityViolationType.Unknown; ;
                    }
                case "CHECK":
                    return IntegrityViolationType.Check;
                case "REFERENCE":
                    return IntegrityViolationType.ForeignKeyInsert;
                default:
                    return IntegrityViolationType.Unknown;
            }
        }

        /// <summary>
        /// The template text becomes the regex itself and is searched for anywhere in the message,
        /// not matched against the whole string. Values are written only on success, so on failure
        /// each parameter keeps its earlier Value and false is returned.
        /// </summary>
        internal static bool ParseExceptionString(string template, string message, List<Parameter> parameters)
        {
            // escape RegEx characters
            template = template.Replace(@"\", @"\\");
            template = template.Replace(@"*", @"\*");

            // store parameter expressions
            foreach (var parameter in parameters)
                template = parameter.Parse(template);

            var match = Regex.Match(message, template);

            if (match.Success)
            {
                foreach (var parameter in parameters)
                    parameter.Value = match.Groups[parameter.Name].Value;

                return true;
            }
            else
                return false;
        }

        #endregion

    }

    /// <summary>
    /// A placeholder in a message template, the regex that replaces it, and the captured text after
    /// a match. Name is also the regex group name, so it must be valid as one and unique within a
    /// template.
    /// </summary>
    public class Parameter
    {
        /// <summary>
        /// Default capture of letters, digits, hyphen, space, underscore, dot and colon; being
        /// readonly, it differs only when set through the three-argument constructor.
        /// </summary>
        public readonly string RegExPattern = @"[A-Za-z0-9\-\ _\.\:]+";

        public Parameter(string name, string pattern)
        {
            Name = name;
            Pattern = pattern;
        }

        public Parameter(string name, string pattern, string regex)
        {
            Name = name;
            Pattern = pattern;
            RegExPattern = regex;
        }

        /// <summary>
        /// Swaps the first occurrence of Pattern for a named group, e.g. "SAGE ERROR %d" becomes
        /// "SAGE ERROR (?&lt;ErrorType&gt;[A-Za-z0-9\-\ _\.\:]+)" for the ErrorType parameter.
        /// </summary>
        public string Parse(string template)
        {
            return template.Substring(0, template.IndexOf(Pattern)) +
                "(?<" + Name + ">" + RegExPattern + ")" +
                template.Substring(template.IndexOf(Pattern) + Pattern.Length);
        }

        public string Name { get; set; }
        public string Pattern { get; set; }
        public string Value { get; set; }
    }

    public class Integer : Parameter
    {
        /// <summary>
        /// Only fixes the placeholder to "%d"; it keeps the default pattern and stores the capture
        /// as a string.
        /// </summary>
        public Integer(string name) : base(name, "%d") { }
    }
}
