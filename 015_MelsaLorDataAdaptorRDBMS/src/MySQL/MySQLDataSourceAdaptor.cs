/*
 * A shared, MEF-exported data source adaptor for MySQL servers. It supplies a MySQL connection,
 * schema loader and query-tree command generator, and each get of these builds a new object. Raw
 * command text from Execute, Query<T> and NormalizeQuery first passes through one lazily built
 * query-normalizer workflow. Dapper then runs the rewritten text on a connection from
 * OpenConnection. The adaptor also drops "Lookup" from the operations it reports, refuses
 * procedure sources and turns MySQL errors into framework exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Linq.Expressions;
using System.ComponentModel.Composition;
using Dapper;
using MelsaLor.Framework;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Resource;
using MelsaLor.DataAdaptor.SQL.SchemaLoader;
using MelsaLor.RDBMS;
using MelsaLor.Utility;
using MelsaLor.Framework.Utility;
using MelsaLor.Framework.Components.SequenceWorkflows;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.MySQL;
using MelsaLor.QueryNormalizer.MySQL;

namespace MelsaLor.DataAdaptor.RDBMS.MySQL
{
    [PartCreationPolicy(CreationPolicy.Shared)]
[Export(typeof(IDataSourceAdaptor))]
[ExportMetadata("ServerType", "3D4916D1-5A41-4B94-874F-5BEDACB89656|MYSQL|[MYSQL] MySQL")]
    public partial class MySQLDataSourceAdaptor : DataSourceAdaptor
    {
        /// <summary>
        /// Stays null until QueryNormalizer is first read; the workflow built then is kept for the
        /// life of this shared instance.
        /// </summary>
        private ISequenceWorkflow<MySQLQueryNormalizerActivity, QueryNormalizerContext> _queryNormalizer;
        public MySQLDataSourceAdaptor()
        { }

        protected ISequenceWorkflow<MySQLQueryNormalizerActivity, QueryNormalizerContext> QueryNormalizer
        {
            get
            {
                // Built on the first read only, so every later normalization reuses the same
                // workflow object.
                if (_queryNormalizer == null)
                {
                    _queryNormalizer = new SequenceWorkflow<MySQLQueryNormalizerActivity, QueryNormalizerContext>();
                }

                return _queryNormalizer;
            }
        }

        public override IConnection Connection
        {
            get
            {
                return new MySQLConnection();
            }
        }

        public override ISchemaLoader SchemaLoader
        {
            get
            {
                return new MySQLSchemaLoader();
            }
        }

        protected override Dictionary<string, Version> SupportedOperations
        {
            get
            {
                // "Lookup" is removed from whatever the base returns, so MySQL never reports it as
                // supported; a missing key is simply ignored by Remove.
                var operations = base.SupportedOperations;
                operations.Remove("Lookup");
                return operations;
            }
        }

        protected override Dictionary<string, Version> PartialSupportedOperations
        {
            get
            {
                var operations = base.PartialSupportedOperations;
                operations.Remove("Lookup");
                return operations;
            }
        }


        public override MelsaLor.DataAdaptor.RDBMS.CommandGenerators.QueryTreeCommandGenerator QueryTreeCommandGenerator
        {
            get
            {
                return new RDBMS.MySQL.CommandGenerators.MySQLQueryTreeCommandGenerator();
            }
        }

        /// <summary>
        /// Yields a format such as "First(T).{0}", where T is CommandGenerator.TableName and {0} is
        /// left for the caller to fill with a field name.
        /// </summary>
        public override string GetFirstValueInFilteredQuery
        {
            get { return "First(" + CommandGenerators.CommandGenerator.TableName + ").{0}"; }
        }

        #region public methods

        public override List<IDictionary<string, object>> Query(string connectionString,
            QueryTreeNode operand, FusionContextData context)
        {
            return QueryByReturnListIDictionary(connectionString, operand, context);
        }

        /// <summary>
        /// execute query that don't return data
        /// </summary>
        public override int Execute(string connectionString, string command, List<object> objectParams = null)
        {
            // The workflow rewrites context.Query in place, and the rewritten text is read back
            // before the command runs.
            var context = new QueryNormalizerContext { Query = command };
            this.QueryNormalizer.Execute(context);

            command = context.Query;
            // The connection is disposed when the block ends, and the value returned is Dapper's
            // count of affected rows.
            using (var conn = OpenConnection(connectionString))
            {
                return conn.Execute(command, objectParams);
            }
        }

        /// <summary>
        /// expose Dapper interface to dynamic query data with argument expression and generic
        /// </summary>
        public override IEnumerable<T> Query<T>(string connectionString, string query, object param = null, int queryTimeout = 60)
        {
            var context = new QueryNormalizerContext { Query = query };
            this.QueryNormalizer.Execute(context);

            query = context.Query;
            using (var conn = OpenConnection(connectionString))
            {
                try
                {
                    // With buffered set, Dapper reads every row into memory before returning, so
                    // the result stays usable after the using block disposes the connection.
                    return conn.Query<T>(query, param, buffered: true, commandTimeout: queryTimeout);
                }
                catch (MySql.Data.MySqlClient.MySqlException exception)
                {
                    Log("Can not query data because :" + exception.ToString(), LogType.Error);

                    // The full exception is logged first; error number 1054 is raised as a syntax
                    // error, and any other MySQL error becomes a generic can-not-query
                    // FusionException.
                    if (exception.Number == 1054)
                    {
                        throw new TelteraException(Messages.FusionQueryInCorrectSyntax);
                    }
                    else
                    {
                        throw new FusionException(Messages.FusionCanNotQueryData);
                    }
                }
            }
        }

        #endregion

        public override List<DatabaseDataType> GetBaseDataTypes()
        {
            var dataTypeHelper = new MelsaLor.DataAdaptor.RDBMS.MySQL.Constants.MySQLSupportDataType();
            return dataTypeHelper.GetBaseDataTypes();
        }


        public override string GetConnectionStringWithServerAndDatabaseName(string connectionString)
        {
            var dbConn = new MySql.Data.MySqlClient.MySqlConnectionStringBuilder(connectionString);
            // Under integrated security the string is returned unchanged; otherwise only server
            // and database are kept, so "Server=db1;Database=sales;Uid=u;Pwd=p" becomes
            // "Server=db1;Database=sales".
            if (dbConn.IntegratedSecurity)
            {
                return connectionString;
            }

            return string.Format(CultureInfo.InvariantCulture, "Server={0};Database={1}", dbConn.Server,
                                 dbConn.Database);
        }

        /// <summary>
        /// Runs the same normalizer as Execute and Query&lt;T&gt;, but only returns the rewritten
        /// text.
        /// </summary>
        protected override string NormalizeQuery(string query)
        {
            var context = new QueryNormalizerContext { Query = query };
            this.QueryNormalizer.Execute(context);
            return context.Query;
        }

        protected override string StripOutDropTableCommand(string query, List<string> dropCommand)
        {
            // The "DROP TABLE|VIEW IF EXISTS" prefix is matched together with the object name after
            // it, so the whole drop command is collected and removed.
            string pattern = @"DROP (?:TABLE|VIEW) IF EXISTS\s+(?:`[^`]*`|[^\s;`]+)+";
            var regexOption = RegexOptions.IgnoreCase | RegexOptions.Singleline;
            // Each drop command found is appended to dropCommand in order, and the same pattern
            // then removes it. For example, "DROP TABLE IF EXISTS `db`.`t`; SELECT 1" adds "DROP
            // TABLE IF EXISTS `db`.`t`" and leaves "; SELECT 1".
            foreach (Match match in Regex.Matches(query, pattern, regexOption))
            {
                if (match.Success)
                {
                    dropCommand.Add(match.Value);
                }
            }

            return Regex.Replace(query, pattern, string.Empty, regexOption);
        }

        public override bool CanQueryOperandNode(Operand operand)
        {
            // Sources of procedure type are refused whatever the base would decide; every other
            // source is left to the base check.
            if (operand.QuerySource.Type.Equals(QuerySourceTypeConstant.Procedure,
                StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            return base.CanQueryOperandNode(operand);
        }

        #region Helper Methods
        /// <summary>
        /// Adjusts one field of a result row by its TelteraDataType. When isday is set, a null time
        /// value becomes an empty string. A date value is shifted forward by timespanvalue hours,
        /// so an offset of 7 turns midnight into 07:00 on the same day.
        /// </summary>
        private void TimeSpanConvert(Dictionary<string, object> row, QuerySourceField field, bool isday = false, decimal timespanvalue = 0)
        {
            if (string.IsNullOrWhiteSpace(field.TelteraDataType))
            {
                return;
            }

            if (field.TelteraDataType.EqualsIgnoreCase("time") && isday)
            {
                // Reading row[field.HashedName] throws KeyNotFoundException if the row lacks the
                // key, so the field must already be present; only a null value is replaced.
                if (row[field.HashedName] == null)
                {
                    row.Remove(field.HashedName);
                    row.Add(field.HashedName, string.Empty);
                }
            }
            if (field.TelteraDataType.EqualsIgnoreCase("date"))
            {
                // A zero offset, a null value or text that DateTime.TryParse rejects leaves the
                // value as it was. A parsed value is stored back as a DateTime object, not as a
                // string.
                if (timespanvalue != decimal.Zero)
                {
                    if (row[field.HashedName] != null)
                    {
                        DateTime date;
                        if (DateTime.TryParse(row[field.HashedName].ToString(), out date))
                        {
                            row[field.HashedName] = date.AddHours(Convert.ToDouble(timespanvalue));
                        }
                    }
                }
            }
        }
        #endregion
    }
}
