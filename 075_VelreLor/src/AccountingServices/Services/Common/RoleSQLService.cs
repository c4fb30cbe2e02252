/*
 * Returns security roles for a role list request by calling the validator and then the role
 * repository, whose lookup response is passed back unchanged. Both collaborators are resolved from
 * the Unity container once, in the constructor.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services.Common;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingSQLRepositories.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common;

namespace VelreLor.AccountingServices.Services.Common
{
    /// <summary>
    /// Security role service for SQL
    /// </summary>
    public class RoleSQLService : IRoleSQLService
    {
        private IRoleSQLRepository _repository;
        private IRoleSQLServiceValidator _validator;

        /// <summary>
        /// Constructor
        /// </summary>
        public RoleSQLService(IUnityContainer container)
        {
            _repository = container.Resolve<IRoleSQLRepository>();
            _validator = container.Resolve<IRoleSQLServiceValidator>();
        }

        public LookupResponse<SecurityRole> GetRoleList(RoleListDTO dto)
        {
            // Nothing here inspects the outcome of validation, so an invalid request stops this
            // call only if the validator throws.
            _validator.ValidateRoleListDTO(dto);
            return _repository.GetRoleList(dto);
        }
    }
}
