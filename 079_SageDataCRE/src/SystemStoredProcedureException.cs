namespace Sage.Data.CRE
{
	/// <summary>A system stored procedure called where or how it cannot run.</summary>
	public class SystemStoredProcedureException : DataBridgeBaseException
	{
		public SystemStoredProcedureException(string message) : base(message) { }
	}
}
