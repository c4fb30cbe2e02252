/*
 * Holds a role's Id and name. One constructor leaves them unset; the other copies them from a Role
 * and throws ArgumentNullException when given null.
 */
using Sage.SQL.Security;
using System;

namespace VelreLor.AccountingSQLRepositories.DTO
{
	public class RoleDTO
	{
        public RoleDTO()
        {
        }

        public RoleDTO(Role Role)
        {
            if(Role == null)
                throw new ArgumentNullException(nameof(Role));

            this.Id = Role._Id;
            this.Name = Role.Name;
        }

        public Guid Id { get; set; }

		public string Name { get; set; }
	}
}
