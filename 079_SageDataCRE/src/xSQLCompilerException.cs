namespace Sage.Data.CRE
{
	/// <summary>Generated stored-procedure code that does not compile; the message holds the compiler's errors.</summary>
	public class xSQLCompilerException : DataBridgeBaseException
	{
		public xSQLCompilerException(string message) : base(message) { }
	}
}
