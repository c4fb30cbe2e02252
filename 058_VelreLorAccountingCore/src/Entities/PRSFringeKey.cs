/*
 * Carries a single Fringe_ID value as a plain key object.
 */
namespace VelreLor.AccountingCore.Entities
{
	public  class PRSFringeKey
	{
	
		public string Fringe_ID {get; set;}
	}
}
