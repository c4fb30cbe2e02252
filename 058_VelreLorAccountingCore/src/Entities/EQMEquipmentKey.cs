using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// Primary Key for the EQMEquipment entity.
	/// </summary>
	public class EQMEquipmentKey
	{
		/// <summary>
		/// Equipment
		/// </summary>
		public string Equipment { get; set; }
	}
}
