/*
 * Builds LIKE and NOT LIKE predicates by joining the field name and the value text.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Utility;
using System.Web;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators
{
    public class StringFilterGenerator : FilterGeneratorBase
    {
        public StringFilterGenerator()
            : base()
        {
        }

        public virtual string Like(string value, string fieldName)
        {
            // The value is inserted verbatim to the right of like, so any quoting and wildcards
            // must already be in it. Like, BeginsWith and EndsWith all produce this same shape.
            // The methods are virtual, so subclasses can replace them.
            return string.Format("{0} like {1}", fieldName, value);
        }

        public virtual string BeginsWith(string value, string fieldName)
        {
            return string.Format("{0} like {1}", fieldName, value);
        }

        public virtual string EndsWith(string value, string fieldName)
        {
            return string.Format("{0} like {1}", fieldName, value);
        }

        public virtual string NotLike(string value, string fieldName)
        {
            return string.Format("{0} not like {1}", fieldName, value);
        }
    }
}
