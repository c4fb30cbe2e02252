/*
 * Dapper type handler that stores nullable Guids as their string text and reads them back, with
 * null mapped to DBNull.
 */
using System.Data;
using Dapper;
using System;

namespace MelsaLor.SystemRepository.RDBMS.Oracle
{
    public class NullableGuidTypeHandler : SqlMapper.TypeHandler<Guid?>
    {
        public override Guid? Parse(object value)
        {
            if (value == null) return null;
            return new Guid(value.ToString());
        }

        public override void SetValue(IDbDataParameter parameter, Guid? value)
        {
            // A Guid's default text form is the 36-character hyphenated one.
            if (value != null)
                parameter.Value = value.ToString();
            else
                parameter.Value = System.DBNull.Value;
        }
    }
}
