/*
 * Provides the MySQL system repository, exported through MEF as a shared ISystemRepository with
 * server-type metadata. Every SQL statement passed to Query, Execute or QueryParentChild first
 * runs through a MySQL query normalizer workflow, and the rewritten text then goes to the
 * RDBMSSystemRepository base. Provisioning falls back to the configured connection string. The
 * schema script is read from an embedded resource, and the target database name is substituted
 * into it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data;
using MelsaLor.Framework;
using MelsaLor.Framework.Components.SequenceWorkflows;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.QueryNormalizer.MySQL;
using System.Collections.Generic;
using MelsaLor.MySQL;
using System.Reflection;
using System.ComponentModel.Composition;
using System.IO;

namespace MelsaLor.SystemRepository.RDBMS.MySQL
{
    [Export(typeof(ISystemRepository))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    [ExportMetadata("ServerType", "3D4916D1-5A41-4B94-874F-5BEDACB89656|MYSQL|[MYSQL] MySQL")]
    public class MySQLSystemRepository : RDBMSSystemRepository
    {
        /// <summary>
        /// A new list is built on every read; the names are resource file suffixes for the static
        /// data reset scripts.
        /// </summary>
        protected override List<string> StaticDataFiles => new List<string>
        {
            "_3.0.ResetStaticData.sql",
            "_6.3.ResetStaticData.sql",
            "_7.4.ResetStaticData.sql",
        };

        public override List<TParent> QueryParentChild<TParent, TChild, TSubChild>(string sql, Guid? tenantId, Func<TParent, Guid> parentKeySelector, Func<TParent, IList<TChild>> childSelector, Func<TParent, bool> filterParent, Func<TChild, bool> filterChildren, Func<TSubChild, bool> filterSubChildren, object param = null, IDbTransaction transaction = null, bool buffered = true, string splitOn = "Id", int? commandTimeout = null, CommandType? commandType = null)
        {
            var queryNormalizerContext = new QueryNormalizerContext();
            queryNormalizerContext.Query = sql;
            QueryNormalizer.Execute(queryNormalizerContext);
            sql = queryNormalizerContext.Query;

            return base.QueryParentChild(sql, tenantId, parentKeySelector, childSelector, filterParent, filterChildren, filterSubChildren, param ?? new { TenantId = tenantId }, transaction, buffered, splitOn, commandTimeout, commandType);
        }

        /// <summary>
        /// The workflow is created lazily on first use and then reused. Because the export is
        /// Shared, one instance serves every caller.
        /// </summary>
        protected ISequenceWorkflow<MySQLQueryNormalizerActivity, QueryNormalizerContext> QueryNormalizer
        {
            get
            {
                if (queryNormalizer == null)
                {
                    queryNormalizer = new SequenceWorkflow<MySQLQueryNormalizerActivity, QueryNormalizerContext>();
                }

                return queryNormalizer;
            }
        }

        /// <summary>
        /// Each read returns a new MySQLConnection; callers should not expect the same object
        /// twice.
        /// </summary>
        public override IConnection Connection
        {
            get
            {
                return new MySQLConnection();
            }
        }

        private const string DatabaseNamePlaceHolder = "{database_name}";
        private const string ProvisionScriptName = "MelsaLor.SystemRepository.RDBMS.MySQL.Resources.SQLScripts._1._0.TelteraDBSchema.sql";
        private ISequenceWorkflow<MySQLQueryNormalizerActivity, QueryNormalizerContext> queryNormalizer;

        /// <summary>
        /// An empty or null connection string is replaced with the one from SystemConfiguration
        /// before the base provisioning runs.
        /// </summary>
        public override bool Provision(string connectionString, string sqlScript = "", bool useTransaction = true)
        {
            if (string.IsNullOrEmpty(connectionString))
            {
                connectionString = SystemConfiguration.Instance.DatabaseSetupInfo.ConnectionString;
            }

            return base.Provision(connectionString, sqlScript, useTransaction);
        }

        public override IQueryCommand Queries
        {
            get
            {
                return new QueryCommand();
            }
        }

        /// <summary>
        /// The connection string is used only to obtain the database name, which replaces every
        /// {database_name} placeholder in the embedded schema script.
        /// </summary>
        public override string LoadProvisionScript(string connectionString)
        {
            var databaseName = this.Connection.GetDatabaseName(connectionString);
            var assembly = Assembly.GetExecutingAssembly();
            var stream = assembly.GetManifestResourceStream(ProvisionScriptName);
            using (var stt = new StreamReader(stream))
            {
                var sqlScript = stt.ReadToEnd();

                sqlScript = sqlScript.Replace(DatabaseNamePlaceHolder, databaseName);
                return sqlScript;
            }
        }

        #region Connection

        /// <summary>
        /// Normalization happens before the base call, so the base always receives MySQL-ready SQL;
        /// Execute below follows the same steps.
        /// </summary>
        protected override List<T> Query<T>(string sql, object param = null, IDbTransaction transaction = null, bool buffered = true, int? commandTimeout = null, bool isStoredProcedure = false, bool unbuffered = false, bool isTextCommand = true, CommandType? commandType = null)
        {
            var queryNormalizerContext = new QueryNormalizerContext();
            queryNormalizerContext.Query = sql;
            QueryNormalizer.Execute(queryNormalizerContext);
            sql = queryNormalizerContext.Query;
            return base.Query<T>(sql, param, transaction, buffered, commandTimeout, isStoredProcedure, unbuffered, isTextCommand, commandType);
        }

        protected override int Execute(string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            var queryNormalizerContext = new QueryNormalizerContext();
            queryNormalizerContext.Query = sql;
            QueryNormalizer.Execute(queryNormalizerContext);
            sql = queryNormalizerContext.Query;
            return base.Execute(sql, param, transaction, commandTimeout);
        }
        #endregion Connection
    }
}
