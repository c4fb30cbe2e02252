/*
 * Entity linking one user id to one role id, with both Guids marked as entity members.
 */
using System;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;

namespace MelsaLor.Framework.Models.DBStructure
{
	[Entity("TelteraUserRole")]
	public class UserRole : Entity
	{
		public UserRole() : base()
		{
		}

		[EntityMember]
		public Guid UserId { get; set; }

		[EntityMember]
		public Guid RoleId { get; set; }
	}
}
