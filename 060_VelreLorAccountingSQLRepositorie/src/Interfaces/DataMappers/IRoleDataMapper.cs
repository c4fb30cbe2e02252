using VelreLor.AccountingCore.DTO;
using Sage.SQL.Security;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories.Interfaces.DataMappers
{
    /// <summary>
    /// Role data mapper interface.
    /// </summary>
    public interface IRoleDataMapper
    {
        /// <summary>
        /// Data mapper for the Role object into LookupResponse list of SecurityRoles.
        /// </summary>
        /// <param name="roles">The roles.</param>
        /// <returns></returns>
        LookupResponse<SecurityRole> Map(Role.EnhancedList roles);
    }
}
