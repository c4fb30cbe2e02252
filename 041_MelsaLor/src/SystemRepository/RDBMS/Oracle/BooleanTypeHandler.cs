/*
 * Dapper type handler that stores bool as the integer 1 or 0 and reads integer text back as bool.
 */
using System.Data;
using Dapper;

namespace MelsaLor.SystemRepository.RDBMS.Oracle
{
    public class BooleanTypeHandler : SqlMapper.TypeHandler<bool>
    {
        public override bool Parse(object value)
        {
            int result = 0;
            // Text that is not an integer leaves result at 0, so "Y" reads as false and "-1" reads
            // as true.
            bool parsible = int.TryParse(value.ToString(), out result);
            return result == 0 ? false : true;
        }

        public override void SetValue(IDbDataParameter parameter, bool value)
        {
            int result = 0;

            if (value)
                result = 1;

            parameter.Value = result;
        }
    }
}
