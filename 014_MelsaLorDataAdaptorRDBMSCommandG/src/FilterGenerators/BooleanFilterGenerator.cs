/*
 * Builds true or false filter text by putting only the field name into CheckTrue or CheckFalse;
 * the value argument is never used.
 */
namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators
{
	using Framework.Utility;

	public class BooleanFilterGenerator : FilterGeneratorBase
	{
		public string True(string value, string fieldName)
		{
			return string.Format(FunctionFormat.CheckTrue, fieldName);
		}

		public string False(string value, string fieldName)
		{
			return string.Format(FunctionFormat.CheckFalse, fieldName);
		}
	}
}
