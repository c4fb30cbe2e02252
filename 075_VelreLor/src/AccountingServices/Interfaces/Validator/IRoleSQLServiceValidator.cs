/*
 * Declares a single void check on role-list criteria.
 */
using VelreLor.AccountingSQLRepositories.DTO;
namespace VelreLor.AccountingServices.Interfaces.Validator
{
    public interface IRoleSQLServiceValidator
    {
        void ValidateRoleListDTO(RoleListDTO dto);
    }
}
