using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;

namespace MelsaLor.Framework.Models.DBStructure
{
    /// <summary>
    /// A user of the engine, stored in the system repository.
    /// </summary>
    [Entity("TelteraUser")]
    public class UserDetail : Entity
    {
    }
}
