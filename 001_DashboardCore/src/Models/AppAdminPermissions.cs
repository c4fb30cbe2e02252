/*
 * Gives the app administrator a permission set identical to NoPermissions: the constructor adds
 * nothing, so every flag stays off and every list starts empty.
 */
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.Permissions.Access;
using MelsaLor.Framework.Models.Permissions.DataSetup;
using MelsaLor.Framework.Models.Permissions.Emailing;
using MelsaLor.Framework.Models.Permissions.Exporting;
using MelsaLor.Framework.Models.Permissions.RoleSetup;
using MelsaLor.Framework.Models.Permissions.Scheduling;
using MelsaLor.Framework.Models.Permissions.Systemwide;
using MelsaLor.Framework.Models.Permissions.TenantSetup;
using MelsaLor.Framework.Models.Permissions.UserSetup;
using Dashboard.Core.Helpers;

namespace Dashboard.Core.Models
{
    internal class AppAdminPermissions : NoPermissions
    {
        public AppAdminPermissions() { }
    }
}
