using System;
using System.Data;
using Dapper;
using Oracle.ManagedDataAccess.Client;

namespace MelsaLor.SystemRepository.RDBMS.Oracle
{
    /// <summary>
    /// Sends a long text as a CLOB, so it is not cut to a VARCHAR2's length. A null text is sent
    /// as DBNull.
    /// </summary>
    public class OracleClobParameter : SqlMapper.ICustomQueryParameter
    {
        private readonly string value;

        public OracleClobParameter(string value)
        {
            this.value = value;
        }

        public void AddParameter(IDbCommand command, string name)
        {
            command.Parameters.Add(new OracleParameter(name, OracleDbType.Clob) { Value = (object)value ?? DBNull.Value });
        }
    }
}
