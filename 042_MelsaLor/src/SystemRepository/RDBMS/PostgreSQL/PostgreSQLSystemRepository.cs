/*
 * Serves as the PostgreSQL version of the RDBMS system repository and is exported through MEF as a
 * shared ISystemRepository. It supplies the PostgreSQL connection helper and query set, and the
 * names of the embedded scripts used for provisioning and static data. SQL passed to Query,
 * Execute and QueryParentChild is first rewritten by a PostgreSQL query normalizer workflow, and
 * the rewritten text goes to the base repository.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data;
using System.IO;
using System.Reflection;

using MelsaLor.Framework;
using MelsaLor.Framework.Components.SequenceWorkflows;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.PostgreSQL;
using MelsaLor.QueryNormalizer.PostgreSQL;
using MelsaLor.SystemRepository.RDBMS.PostgreSQL;

namespace MelsaLor.SystemRepository.RDBMS.PostgreSQL

{
    /// <summary>
    /// With CreationPolicy.Shared the container hands out one instance, so the normalizer built on
    /// first use serves all later callers of that instance.
    /// </summary>
    [Export(typeof(ISystemRepository))]
    [ExportMetadata("ServerType", "F2638ED5-70E5-47DA-A052-4DA0C1888FCF|PGSQL|[PGSQL] PostgreSQL")]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class PostgreSQLSystemRepository : RDBMSSystemRepository
    {
        /// <summary>
        /// This is the token in the provisioning script that LoadProvisionScript replaces with the
        /// database name from the connection string.
        /// </summary>
        private const string DatabaseNameKeyword = "{database_name}";
        private const string InitialDatabaseFileName = "MelsaLor.SystemRepository.RDBMS.PostgreSQL.Resources.SQLScripts._1._0.TelteraDBSchema.sql";
        /// <summary>
        /// It is null until QueryNormalizer first builds it, and is reused after that.
        /// </summary>
        private ISequenceWorkflow<PostgreSQLQueryNormalizerActivity, QueryNormalizerContext> QUERY_NORMALIZER;

        public PostgreSQLSystemRepository()
        {
        }

        protected override List<string> StaticDataFiles
        {
            get
            {
                // These are embedded resource names of the static data scripts; a new list is
                // returned on every read.
                return new List<string>
                {
                    "MelsaLor.SystemRepository.RDBMS.PostgreSQL.Resources.SQLScripts.Static.ConnectionDataViews.sql",
                    "MelsaLor.SystemRepository.RDBMS.PostgreSQL.Resources.SQLScripts.Static.GlobalConstants.sql",
                    "MelsaLor.SystemRepository.RDBMS.PostgreSQL.Resources.SQLScripts.Static.Localization.sql",
                };
            }
        }

        public override List<TResult> ParameterizeInOperator<T, TResult>(string filterField, List<T> ids, string query, string operatorName = "IN")
        {
            return ParameterizeBaseInOperator<T, TResult>(filterField, ids, query, "{0}", "{1}");
        }

        protected ISequenceWorkflow<PostgreSQLQueryNormalizerActivity, QueryNormalizerContext> QueryNormalizer
        {
            get
            {
                // Built on first access and stored in QUERY_NORMALIZER for every later call.
                return QUERY_NORMALIZER ?? (QUERY_NORMALIZER = new SequenceWorkflow<PostgreSQLQueryNormalizerActivity, QueryNormalizerContext>());
            }
        }

        public override IConnection Connection
        {
            get
            {
                // Both this getter and Queries create a new object on each access.
                return new PostgreSQLConnection();
            }
        }

        public override IQueryCommand Queries
        {
            get
            {
                return new QueryCommand();
            }
        }

        public override List<TParent> QueryParentChild<TParent, TChild, TSubChild>(string sql, Guid? tenantId,
            Func<TParent, Guid> parentKeySelector, Func<TParent, IList<TChild>> childSelector,
            Func<TParent, bool> filterParent, Func<TChild, bool> filterChildren, Func<TSubChild, bool> filterSubChildren,
            object param = null, IDbTransaction transaction = null, bool buffered = true, string splitOn = "Id",
            int? commandTimeout = null, CommandType? commandType = null)
        {
            var context = new QueryNormalizerContext
            {
                Query = sql
            };
            // After Execute, the normalized text is read back from context.Query, so the base call
            // receives the rewritten SQL.
            QueryNormalizer.Execute(context);
            sql = context.Query;
            // The param argument is bound when given; otherwise only TenantId.
            return base.QueryParentChild(sql, tenantId, parentKeySelector, childSelector, filterParent, filterChildren, filterSubChildren,
                param: param ?? new { TenantId = tenantId }, transaction: transaction, buffered: buffered, splitOn: splitOn, commandTimeout: commandTimeout, commandType: commandType);
        }

        public override string LoadProvisionScript(string connectionString)
        {
            var databaseName = Connection.GetDatabaseName(connectionString);

            var assembly = Assembly.GetExecutingAssembly();
            // The script is embedded in this assembly; GetManifestResourceStream returns null when
            // no resource has this exact name.
            Stream stream = assembly.GetManifestResourceStream(InitialDatabaseFileName);
            using (var reader = new StreamReader(stream))
            {
                string initialDatabaseSql = reader.ReadToEnd();
                // Every occurrence of {database_name} is replaced. For example, Database=reports
                // in the connection string produces a script that names reports.
                initialDatabaseSql = initialDatabaseSql.Replace(DatabaseNameKeyword, databaseName);

                return initialDatabaseSql;
            }
        }

        protected override List<T> Query<T>(string sql, object param = null, IDbTransaction transaction = null, bool buffered = true, int? commandTimeout = null, bool isStoredProcedure = false, bool unbuffered = false, bool isTextCommand = true, CommandType? commandType = null)
        {
            var context = new QueryNormalizerContext
            {
                Query = sql
            };
            // Uses the same normalization step as QueryParentChild, before the base query runs.
            QueryNormalizer.Execute(context);
            sql = context.Query;
            return base.Query<T>(sql, param, transaction, buffered, commandTimeout, isStoredProcedure, unbuffered, isTextCommand, commandType);
        }

        protected override int Execute(string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            var context = new QueryNormalizerContext
            {
                Query = sql
            };
            // Statements sent through Execute are normalized the same way before the base class
            // runs them.
            QueryNormalizer.Execute(context);
            sql = context.Query;
            return base.Execute(sql, param, transaction, commandTimeout);
        }
    }
}
