using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;

namespace MelsaLor.Framework.Models.Setting
{
    /// <summary>
    /// Describe language mode in report designer
    /// </summary>
    [Entity("TelteraLanguage")]
    public class TelteraLanguage : Entity
    {
        /// <summary>
        /// Language
        /// </summary>
        [EntityMember]
        public string Language { get; set; }

        /// <summary>
        /// CultureName
        /// </summary>
        [EntityMember]
        public string CultureName { get; set; }
    }
}
