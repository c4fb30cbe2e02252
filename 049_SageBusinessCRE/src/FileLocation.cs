namespace Sage.Business.CRE
{
	/// <summary>
	/// Where one data file of the control file lives.
	/// </summary>
	public class FileLocation
	{
		public string FileAbbreviation { get; set; }
		public int FileCode { get; set; }
		public bool AskName { get; set; }
		public string DataPath { get; set; }
	}
}
