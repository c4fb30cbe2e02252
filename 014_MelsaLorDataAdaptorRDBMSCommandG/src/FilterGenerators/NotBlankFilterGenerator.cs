/*
 * Builds not-blank predicates by filling {0} of a template with the field name. The two-argument
 * overload uses CheckNotBlankFormat and the three-argument overload uses CheckNotBlankFormatText.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Utility;
using System.Web;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators
{
    public class NotBlankFilterGenerator : FilterGeneratorBase
    {
        public NotBlankFilterGenerator()
            : base()
        {
        }

        public string NotBlank(string value, string fieldName)
        {
            return string.Format(FunctionFormat.CheckNotBlankFormat, fieldName);
        }

        public string NotBlank(string value, string fieldName, string dataType)
        {
            return string.Format(FunctionFormat.CheckNotBlankFormatText, fieldName);
        }
    }
}
