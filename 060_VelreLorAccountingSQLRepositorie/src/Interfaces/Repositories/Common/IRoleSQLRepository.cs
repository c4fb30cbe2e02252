/*
 * Reads security roles, either as a lookup list filtered by a RoleListDTO or as those tied to one
 * task id.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingSQLRepositories.DTO;
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common
{
    public interface IRoleSQLRepository
    {
        LookupResponse<SecurityRole> GetRoleList(RoleListDTO dto);

        IEnumerable<RoleDTO> GetByTaskId(Guid taskId);
    }
}
