/*
 * Checks a role list request and throws ValidationException at the first problem. The checks run
 * in order: a null request, then a negative Skip, then a negative Take. Zero values for Skip and
 * Take pass.
 */
using System.Globalization;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingSQLRepositories.DTO;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// RoleValidator for the service layer
    /// </summary>
    public class RoleSQLServiceValidator : IRoleSQLServiceValidator
    {
        /// <summary>
        /// Validate for the Role list
        /// </summary>
        public void ValidateRoleListDTO(RoleListDTO dto)
        {
            // The null check comes first so the Skip and Take reads below cannot dereference null.
            if (dto == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalid, "RoleListDTO"));
            }
            // Only negative values are rejected; for example, Skip 0 with Take 0 passes.
            if (dto.Skip < 0)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.Invalid, "Skip"));
            }
            if (dto.Take < 0)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.Invalid, "Take"));
            }
        }
    }
}
