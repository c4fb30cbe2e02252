/*
 * Filter generator whose ThreeDots method returns an empty string for any value and field name.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Utility;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators
{
    public class ThreeDotsFilterGenerator : FilterGeneratorBase
    {
        public ThreeDotsFilterGenerator()
            : base()
        {
        }

        public string ThreeDots(string value, string fieldName)
        {
            return string.Empty;
        }
    }
}
