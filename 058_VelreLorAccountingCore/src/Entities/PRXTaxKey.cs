using System.ComponentModel.DataAnnotations;


namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// PRXTaxKey is used as a composite primary key class for PRXTax.
	/// </summary>
	public class PRXTaxKey 
	{		
		/// <summary>
		/// The summary says composite, but this key has the single member Tax_ID.
		/// </summary>
		public string Tax_ID { get; set; }
	}

}
