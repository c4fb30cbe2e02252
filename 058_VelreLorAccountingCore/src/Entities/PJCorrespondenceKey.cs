/*
 * Key type that identifies a correspondence record by one double-typed Correspondence_Index.
 */
namespace VelreLor.AccountingCore.Entities
{
	public class PJCorrespondenceKey
	{
		public double Correspondence_Index { get; set; }
	}
}
