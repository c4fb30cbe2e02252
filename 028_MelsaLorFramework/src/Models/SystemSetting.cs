/*
 * Entity model of one named setting with a string value; both getters trim, so null stays null and
 * padding is dropped on read.
 */
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;

namespace MelsaLor.Framework.Models
{
    [Entity("TelteraSystemSetting")]
    public class SystemSetting : Entity
    {
        private string name;
        private string value;

        public SystemSetting() { }

        [EntityMember]
        public string Name
        {
            get { return name?.Trim(); }
            set { name = value; }
        }

        [EntityMember]
        public string Value
        {
            get { return value?.Trim(); }
            // this.value names the field, since plain value here is the setter's parameter.
            set { this.value = value; }
        }
    }
}
