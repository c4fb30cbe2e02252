namespace Sage.Data.CRE
{
	/// <summary>xSQL text that does not parse into valid stored procedures; the message lists the parser's errors.</summary>
	public class xSQLParserException : DataBridgeBaseException
	{
		public xSQLParserException(string errors) : base(errors) { }
	}
}
