/*
 * Collects ODP.NET parameters, including typed ones that have a direction but no value, such as
 * output ref cursors. Dapper copies them onto the command it builds by calling AddParameters.
 */
using Dapper;
using Oracle.ManagedDataAccess.Client;
using System.Collections.Generic;
using System.Data;

namespace MelsaLor.SystemRepository.RDBMS.Oracle
{
    /// <summary>
    /// Dapper parameters that carry Oracle types, such as output ref cursors, onto the command.
    /// </summary>
    public class OracleDynamicParameters : SqlMapper.IDynamicParameters
    {
        private readonly List<OracleParameter> parameters = new List<OracleParameter>();

        public void Add(string name, OracleDbType oracleDbType, ParameterDirection direction)
        {
            parameters.Add(new OracleParameter(name, oracleDbType) { Direction = direction });
        }

        public void Add(string name, object value)
        {
            parameters.Add(new OracleParameter(name, value));
        }

        public void AddParameters(IDbCommand command, SqlMapper.Identity identity)
        {
            var oracleCommand = (OracleCommand)command;
            // Parameters are added in the order Add was called; ODP.NET binds by position unless
            // the command binds by name, so this order must match the statement's placeholders.
            parameters.ForEach(p => oracleCommand.Parameters.Add(p));
        }
    }
}
