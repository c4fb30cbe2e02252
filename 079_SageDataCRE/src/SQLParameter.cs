/*
 * Parses one parameter declaration with a regular expression and maps its SQL type name to a .NET
 * type; Initialize answers false when the text does not match or the type is unknown.
 */
using System;
using System.Text.RegularExpressions;

namespace Sage.Data.CRE
{
	/// <summary>
	/// One parameter of a stored procedure header, written "@ParamName datatype[(size)]". Name is
	/// the identifier used in generated code ("__param" + the name without "@"); SplatName is the
	/// name as written, without "@".
	/// </summary>
	internal sealed class SQLParameter
	{
		private static readonly Regex _format = new Regex(@"^[\s]*@(?'name'[a-zA-Z0-9_]+)[\s]+(?'type'[a-zA-Z]+)[\s]*(\((?'size'[0-9]*)\))?[\s]*$");

		public string Name = string.Empty;
		public string SplatName = string.Empty;
		public Type DataType = typeof(string);
		public int Size;

		public bool Initialize(string param)
		{
			Match match = _format.Match(param);
			if (!match.Success)
				return false;

			SplatName = match.Groups["name"].Value;
			Name = StoredProcedure.TranslateParamsForUse("@" + SplatName);
			// An absent or empty size, or one too large for int, leaves Size at 0 because TryParse
			// sets it to 0 on failure.
			int.TryParse(match.Groups["size"].Value, out Size);
			Type type = ToType(match.Groups["type"].Value);
			// SplatName, Name and Size are already set when an unknown type returns false, while
			// DataType keeps its earlier value.
			if (type == null)
				return false;
			DataType = type;
			return true;
		}

		private static Type ToType(string sqlType)
		{
			// Lowercasing makes the type names case-insensitive, so "VarChar" and "varchar" both
			// map to string.
			switch (sqlType.ToLowerInvariant())
			{
				case "char": case "nchar": case "varchar": case "nvarchar": case "text": case "ntext": case "string":
					return typeof(string);
				case "int": case "integer": case "int32":
					return typeof(int);
				case "smallint": case "int16":
					return typeof(short);
				case "bigint": case "int64":
					return typeof(long);
				case "tinyint": case "byte":
					return typeof(byte);
				case "bit": case "bool": case "boolean":
					return typeof(bool);
				case "decimal": case "numeric": case "money":
					return typeof(decimal);
				case "float": case "double":
					return typeof(double);
				case "real": case "single":
					return typeof(float);
				case "date": case "datetime": case "time":
					return typeof(DateTime);
				default:
					return null;
			}
		}
	}
}
