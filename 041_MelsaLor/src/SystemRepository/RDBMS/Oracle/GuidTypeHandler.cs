using System;
using System.Data;
using Dapper;

namespace MelsaLor.SystemRepository.RDBMS.Oracle
{
    /// <summary>
    /// Stores Guid as its string form, as NullableGuidTypeHandler does for Guid?.
    /// </summary>
    public class GuidTypeHandler : SqlMapper.TypeHandler<Guid>
    {
        public override Guid Parse(object value)
        {
            return new Guid(value.ToString());
        }

        public override void SetValue(IDbDataParameter parameter, Guid value)
        {
            parameter.Value = value.ToString();
        }
    }
}
