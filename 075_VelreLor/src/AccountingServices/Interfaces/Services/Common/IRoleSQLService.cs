/*
 * Declares a single lookup that takes role-list criteria and returns a response of security roles.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingSQLRepositories.DTO;
namespace VelreLor.AccountingServices.Interfaces.Services.Common
{
    public interface IRoleSQLService
    {
        LookupResponse<SecurityRole> GetRoleList(RoleListDTO dto);
    }
}
