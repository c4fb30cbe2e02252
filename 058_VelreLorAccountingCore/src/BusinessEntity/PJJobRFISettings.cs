/*
 * Carries two job-level RFI settings: a count of response days and a default-to value.
 */
namespace VelreLor.AccountingCore.BusinessEntity
{
	public class PJJobRFISettings
	{
		public int RFIDaysToRespond { get; set; }
		public string RFIDefaultTo { get; set; }
	}
}
