namespace VelreLor.Accounting.DAL.Assemblers
{
	/// <summary>
	/// Field codes of the control file locations record that ControlFileLocationsDataMapper maps; the same codes as 062's CtlFileLocationsDataMapper.
	/// </summary>
	public static class ControlFileLocationsAssembler
	{
		public const string FileAbreviationField = "FILEABR";
		public const string FileCodeField = "FILECOD";
		public const string AskNameField = "ASKNAME";
		public const string DataPathField = "DATAPTH";
	}
}
