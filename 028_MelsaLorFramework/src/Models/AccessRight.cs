/*
 * Describes an access right entity in which only Name and Type carry EntityMember. The grant type,
 * its name, the grant id and the grant name are plain properties without that attribute.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;

namespace MelsaLor.Framework.Models
{
    [Entity("TelteraAccessRight")]
    public class AccessRight : Entity
    {
        #region Fields

        private string _name;
        private AccessRightType _type;

        #endregion

        #region Properties

        [EntityMember]
        public string Name
        {
            // Returns null when unset and the trimmed text otherwise, so " Admin " reads back as
            // "Admin" while _name keeps the raw value.
            get { return _name == null ? null : _name.Trim(); }
            set { _name = value; }
        }

        [EntityMember]
        public AccessRightType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        #endregion
        public GrantType GrantType { get; set; }
        public string GrantTypeName { get; set; }
        public System.Guid GrantId { get; set; }
        public string GrantName { get; set; }
    }
}
