/*
 * Builds not-null predicates by filling {0} of CheckNotNullFormat with the field name. Both
 * overloads use that same template and so produce the same text.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Utility;
using System.Web;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators
{
    public class NotNullFilterGenerator : FilterGeneratorBase
    {
        public NotNullFilterGenerator()
            : base()
        {
        }

        public string IsNotNull(string value, string fieldName)
        {
            return string.Format(FunctionFormat.CheckNotNullFormat, fieldName);
        }

        public string IsNotNull(string value, string fieldName, string dataType)
        {
            return string.Format(FunctionFormat.CheckNotNullFormat, fieldName);
        }
    }
}
