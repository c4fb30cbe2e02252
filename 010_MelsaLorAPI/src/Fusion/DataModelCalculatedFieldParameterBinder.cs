/*
 * Binds DataModelCalculatedFieldParameter request bodies by closing the generic escaping JSON
 * binder over that type.
 */
using MelsaLor.API.Models;
using MelsaLor.Framework.Models;

namespace MelsaLor.API.Fusion
{
    public class DataModelCalculatedFieldParameterBinder : EscapeBinder<DataModelCalculatedFieldParameter>
    {
        public DataModelCalculatedFieldParameterBinder()
            : base()
        {
        }
    }
}
