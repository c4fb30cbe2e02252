/*
 * Entity describing one server by its name and core count, the two members marked EntityMember;
 * Deleted and Version are plain properties without that attribute.
 */
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.CustomAttributes;

namespace MelsaLor.Framework.Models.DBStructure
{
    /// <summary>
    /// To store infrastructure information
    /// </summary>
    [Entity("TelteraServer")]
    public class ServerInformation : Entity
    {
        public ServerInformation() : base()
        {
        }

        [EntityMember]
        public string ServerName { get; set; }

        [EntityMember]
        public int ServerCore { get; set; }
        public bool Deleted { get; set; }
        public string Version { get; set; }
    }
}
