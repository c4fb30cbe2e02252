/*
 * Key that carries only a job's index, kept as a double like the other record indexes.
 */
namespace VelreLor.AccountingCore.Entities {
	public class PJFRHeaderJobKey {
		public double JobIndex { get; set; }
	}

}
