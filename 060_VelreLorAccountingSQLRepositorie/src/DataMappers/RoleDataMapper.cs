using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingSQLRepositories.Interfaces.DataMappers;
using Sage.SQL.Security;
using System;
using System.Linq;

namespace VelreLor.AccountingSQLRepositories.DataMappers
{
    /// <summary>
    /// Role Data Mapper
    /// </summary>
    /// <seealso cref="VelreLor.AccountingSQLRepositories.Interfaces.DataMappers.IRoleDataMapper" />
    public class RoleDataMapper : IRoleDataMapper
    {
        /// <summary>
        /// Map Role Enhanced entity List to LookupResponse of SecurityRole list.
        /// </summary>
        /// <param name="roles">The roles.</param>
        /// <returns>LookupResponse of role list.</returns>
        /// <exception cref="System.ArgumentNullException"></exception>
        public LookupResponse<SecurityRole> Map(Role.EnhancedList roles)
        {
            // A null list is rejected up front so the caller gets ArgumentNullException rather
            // than a NullReferenceException from roles.list.
            if (roles is null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            // Every entry goes through the private Map, so a single null role throws and the whole
            // list fails to map.
            return new LookupResponse<SecurityRole>(roles.list.Select(x => this.Map(x)).ToList())
            {
                // TotalRowCount is copied from the source list, not counted from the mapped
                // entries.
                TotalRowCount = roles.TotalRowCount
            };
        }

        /// <summary>
        /// Map role to Singular of DTO.
        /// </summary>
        /// <param name="role">The role.</param>
        /// <returns>SecurityRole.</returns>
        /// <exception cref="System.ArgumentNullException"></exception>
        private SecurityRole Map(Role role)
        {
            // Guards each entry of the list passed to the public Map.
            if (role is null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            return new SecurityRole()
            {
                Description = role.Description,
                Enabled = role.Enabled,
                Id = role._Id,
                Name = role.Name,
                Source = role.Source,
            };
        }
    }
}
