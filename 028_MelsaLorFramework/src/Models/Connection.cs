using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;

namespace MelsaLor.Framework.Models
{
    /// <summary>
    /// A data source connection the reports read from, stored in the system repository.
    /// </summary>
    [Entity("TelteraConnection")]
    public class Connection : Entity
    {
    }
}
