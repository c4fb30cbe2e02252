using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// Primary Key for the EQMCostCodeMemo entity.
	/// </summary>
	public class EQMCostCodeMemoKey
	{
		/// <summary>
		/// Equipment
		/// </summary>
		public string Equipment { get; set; }
		/// <summary>
		/// Cost_Code
		/// </summary>
		public string Cost_Code { get; set; }
	}
}
