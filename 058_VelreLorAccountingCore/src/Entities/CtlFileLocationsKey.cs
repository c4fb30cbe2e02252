using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// Primary Key for the CtlFileLocations entity.
	/// </summary>
	public class CtlFileLocationsKey
	{
		/// <summary>
		/// file_abbreviation : Three letter file abbreviation.
		/// </summary>
		public string file_abbreviation { get; set; }
	}
}
