using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Logic.Authorization.Filters
{
    /// <summary>
    /// Tells whether an access entry names the user directly, by the user's id or one of the user's roles.
    /// </summary>
    public static class Accessor
    {
        public static bool HasAccessRight(UserPermission accessRight, List<Role> roles, Guid? userId)
        {
            var accessors = accessRight.Accessors ?? new List<Guid>();
            var named = userId.HasValue && accessors.Contains(userId.Value);
            switch (accessRight.AssignedType)
            {
                case AssignedType.User:
                case AssignedType.CreatedByUser:
                    return named;
                case AssignedType.UsersExceptTheseUsers:
                    return userId.HasValue && !named;
                case AssignedType.Role:
                    return (roles ?? new List<Role>()).Any(r => accessors.Contains(r.Id));
                default:
                    return false;
            }
        }
    }
}
