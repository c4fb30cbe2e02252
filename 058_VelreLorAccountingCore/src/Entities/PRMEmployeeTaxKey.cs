/*
 * Carries an employee tax key as auto-properties: Employee, a short Tax_Level and Tax_ID.
 */
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
	public class PRMEmployeeTaxKey
	{
		public string Employee { get; set; }
		public short Tax_Level { get; set; }
		public string Tax_ID { get; set; }
	}
}
