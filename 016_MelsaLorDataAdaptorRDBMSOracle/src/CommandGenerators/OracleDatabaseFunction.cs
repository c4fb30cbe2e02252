/*
 * Supplies the Oracle spellings of shared function names: DATEADD for date adding, LENGTH for
 * string length, NVL for null replacement and EXTRACT for date parts.
 */
using MelsaLor.DataAdaptor.RDBMS.Constants;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle.CommandGenerators
{
    public class OracleDatabaseFunction : DatabaseFunction
    {
        public override string DateAdd
        {
            get { return "DATEADD"; }
        }

        public override string Len
        {
            get { return "LENGTH"; }
        }

        public override string IsNull
        {
            get { return "NVL"; }
        }

        public override string DatePart
        {
            get { return "EXTRACT"; }
        }
    }
}
