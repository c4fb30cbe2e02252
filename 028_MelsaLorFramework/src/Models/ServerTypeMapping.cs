/*
 * A persisted entity, named TelteraServerTypeMapping by its Entity attribute, that links a server
 * type id to a data type, a unit data type and a .NET type name.
 */
using MelsaLor.Framework.Models.Common;

namespace MelsaLor.Framework.Models
{
	[CustomAttributes.Entity("TelteraServerTypeMapping")]
	public class ServerTypeMapping : Entity
	{
		#region Properties

		[CustomAttributes.EntityMember]
		public System.Guid ServerTypeId { get; set; }

		[CustomAttributes.EntityMember]
		public string DataType { get; set; }

		[CustomAttributes.EntityMember]
		public string UnitDataType { get; set; }

		[CustomAttributes.EntityMember]
		public string NetFrameworkType { get; set; }

		#endregion
	}
}
