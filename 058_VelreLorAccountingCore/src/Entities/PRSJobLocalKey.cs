/*
 * Pairs Union_ID and Job as the composite key of PRSJobLocal.
 */
namespace VelreLor.AccountingCore.Entities
{
	public  class PRSJobLocalKey
	{
	
		public string Union_ID {get; set;}
		public string Job {get; set;}
	}
}
