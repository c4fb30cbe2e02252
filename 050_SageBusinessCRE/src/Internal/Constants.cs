namespace Sage.Business.CRE.Internal
{
	/// <summary>
	/// Column names of the company and data folder tables that CompanyListManager returns.
	/// </summary>
	internal static class Constants
	{
		internal const string CompanyId = "CompanyId";
		internal const string CompanyName = "CompanyName";
		internal const string CompanyDatabaseName = "CompanyDatabaseName";
		internal const string DataFolderId = "DataFolderHintPathId";
		internal const string DataFolderPath = "DataFolderPath";
		internal const string DataFolderDescription = "DataFolderDescription";
		internal const string DataFolderType = "DataFolderType";
		internal const string Hide = "DataFolderHide";
	}
}
