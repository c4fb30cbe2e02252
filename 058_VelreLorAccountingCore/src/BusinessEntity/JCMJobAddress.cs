namespace VelreLor.AccountingCore.BusinessEntity
{
	/// <summary>
	/// No given name, but it convenietly holds the fields we need for output,
	/// avoiding the entire Default Template being passed up to the client
	/// Commonly used to return data in job select lists (i.e. combo boxes)
	/// With address return values included
	/// </summary>
	public class JCMJobAddress
	{
		public string JobId { get; set; }
		public string JobDescription { get; set; }

		//Address field-mappings, which are the same here as they are in some other objects us adding the table name in front of the Address field-name
		public string Job { get; set; }
		public string Description { get; set; }
		public string Address1 { get; set; }
		public string Address2 { get; set; }
		public string City { get; set; }
		public string State { get; set; }
		public string ZIPCode { get; set; }
		public string JobStatus { get; set; }
	}
}
