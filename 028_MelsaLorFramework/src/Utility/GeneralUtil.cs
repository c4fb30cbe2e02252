using System;
using MelsaLor.Utility;

namespace MelsaLor.Framework.Utility
{
    public static class GeneralUtil
    {
        /// <summary>
        /// The id of the default role (appSettings "DefaultRoleId"; no seed names one, so the key is a
        /// guess). Guid.Empty, which no role has, when unset.
        /// </summary>
        public static Guid GetDefaultRoleId()
        {
            Guid roleId;
            return Guid.TryParse(WebConfigUtil.GetAppSettingEntry("DefaultRoleId"), out roleId) ? roleId : Guid.Empty;
        }
    }
}
