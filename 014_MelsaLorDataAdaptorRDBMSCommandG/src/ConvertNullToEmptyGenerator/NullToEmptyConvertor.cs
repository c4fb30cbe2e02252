namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.ConvertNullToEmptyGenerator
{
    using System.Text;
    using MelsaLor.Framework.Models;

    /// <summary>
    /// The null to empty convertor.
    /// </summary>
    public class NullToEmptyConvertor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NullToEmptyConvertor"/> class.
        /// </summary>
        public NullToEmptyConvertor()
        {
        }

        /// <summary>
        /// The base version ignores all arguments and returns a new empty builder, leaving the
        /// passed builder untouched. Subclasses override this to emit text.
        /// </summary>
        public virtual StringBuilder GenerateSelectCommand(StringBuilder stringBuilder, string fieldAlias, QuerySourceField querySourceField = null)
        {
            return new StringBuilder();
        }

        public virtual StringBuilder GenerateSelectCommandFormat(StringBuilder stringBuilder, string fieldAlias, QuerySourceField querySourceField)
        {
            return new StringBuilder();
        }
    }
}
