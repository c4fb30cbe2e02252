/*
 * Returns each parameter name unchanged, as a virtual hook subclasses can override.
 */
namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class NameFormatter
    {
        public virtual string FormatParameter(string parameterName)
        {
            return parameterName;
        }
    }
}
