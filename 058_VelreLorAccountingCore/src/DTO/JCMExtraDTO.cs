/*
 * Pairs a job and an extra with the extra's description.
 */
namespace VelreLor.AccountingCore.DTO
{
	public class JCMExtraDTO
	{
		public string Job { get; set; }

		public string Extra { get; set; }

		public string Description { get; set; }
	}
}
