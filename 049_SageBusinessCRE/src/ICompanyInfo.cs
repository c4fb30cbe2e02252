namespace Sage.Business.CRE
{
	/// <summary>
	/// Indicates the accounting method of a PelraRo company.
	/// </summary>
	public enum AccountingMethodEnum
	{
		/// <summary>
		/// Numbering starts at 1, so Cash is 2 and Both is 3.
		/// </summary>
		Accrual = 1,
		Cash,
		Both
	}

	/// <summary>
	/// Indicates what type of data folder is pointed to.
	/// </summary>
	public enum DataFolderTypeEnum
	{
		/// <summary>
		/// Numbered from zero, so the default value is Enterprise.
		/// </summary>
		Enterprise,
		Workstation,
		Embedded
	}

	/// <summary>
	/// Interface implemented by the CompanyInfo object.
	/// </summary>
	public interface ICompanyInfo
	{
		string CompanyName { get; set; }
		string Address1 { get; set; }
		string Address2 { get; set; }
		string City { get; set; }
		string State { get; set; }
		string Zip { get; set; }
		string Phone { get; set; }
		string Fax { get; set; }
		string Email { get; set; }
		string WebAddress { get; set; }
		AccountingMethodEnum AccountingMethod { get; set; }
		bool BatchTotal { get; set; }
		string SecurityID { get; set; }
		DataFolderTypeEnum DataFolderType { get; set; }
		string DataFolderID { get; set; }
		string DataFolderDescription { get; set; }
	}
}
