/*
 * Contract for loading current-user permissions, permission flags by key, and a UserContext, with
 * allowCache on by default.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Logic.Contracts
{
    public interface IAuthorizationLogic
    {
        object LoadPermissionForCurrentUser(string section = "");

        Dictionary<string, bool> LoadPermissionByKeys(List<string> keys);

        UserContext LoadContext(string userName = "", Guid? userTenantId = null, Guid? selectedTenantId = null,
            bool allowCache = true);
    }
}
