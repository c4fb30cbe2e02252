namespace Sage.Data.CRE
{
	/// <summary>A stored procedure the code generator cannot turn into code.</summary>
	public class xSQLCodeGeneratorException : DataBridgeBaseException
	{
		public xSQLCodeGeneratorException(string message) : base(message) { }
	}
}
