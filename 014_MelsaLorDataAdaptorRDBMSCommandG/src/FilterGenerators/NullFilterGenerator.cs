/*
 * Builds is-null predicates by filling {0} of a template with the field name. CheckNullFormat
 * serves the two-argument overload, and CheckNullFormatText serves the overload that also takes a
 * data type argument.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Utility;
using System.Web;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators
{
    public class NullFilterGenerator : FilterGeneratorBase
    {
        public NullFilterGenerator()
            : base()
        {
        }

        public string IsNull(string value, string fieldName)
        {
            return string.Format(FunctionFormat.CheckNullFormat, fieldName);
        }

        public string IsNull(string value, string fieldName, string dataType)
        {
            return string.Format(FunctionFormat.CheckNullFormatText, fieldName);
        }
    }
}
