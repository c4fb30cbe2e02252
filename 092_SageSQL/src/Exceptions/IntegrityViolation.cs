/*
 * Parses the prefix "The X statement conflicted with the Y constraint" of a constraint error into
 * Statement and ConstraintType. ConstraintName, DatabaseName and TableName are not set here, so
 * they stay null unless a subclass sets them through their protected setters.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Sage.SQL.Exceptions
{
    public class IntegrityViolation : SQLException
    {
        #region Properties
        public string Statement { get; protected set; }
        public string ConstraintType { get; protected set; }
        public string ConstraintName { get; protected set; }
        public string DatabaseName { get; protected set; }
        public string TableName { get; protected set; }
        #endregion Properties

        internal IntegrityViolation(SqlException sqlX, Command command)
            : base(sqlX, command)
        {
            var envelope = new List<Parameter>();
            envelope.Add(new StringParameter("Statement", "%ls", "[A-Z]+"));
            envelope.Add(new StringParameter("ConstraintType", "%ls"));
            SQLExceptionFactory.ParseExceptionString("The %ls statement conflicted with the %ls constraint",
                sqlX.Message, envelope);
            // Index 0 holds the first %ls, the statement word, and index 1 the second, the
            // constraint type.
            Statement = envelope[0].Value;
            ConstraintType = envelope[1].Value;
        }
    }
}
