/*
 * Builds blank-check filter text by putting only the field name into CheckBlankFormat, or into
 * CheckBlankFormatText for the dataType overload; value is ignored.
 */
namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators
{
	public class BlankFilterGenerator : FilterGeneratorBase
	{
		public string Blank(string value, string fieldName)
		{
			return string.Format(FunctionFormat.CheckBlankFormat, fieldName);
		}

		public string Blank(string value, string fieldName, string dataType)
		{
			return string.Format(FunctionFormat.CheckBlankFormatText, fieldName);
		}
	}
}
