namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// Primary Key of the <see cref="PRSCertifiedClass"/> entity
	/// </summary>
	public class PRSCertifiedClassKey
	{
		/// <summary>
		/// Sole key field; two classes with the same code are the same record.
		/// </summary>
		public string Certified_Class { get; set; }
	}
}
