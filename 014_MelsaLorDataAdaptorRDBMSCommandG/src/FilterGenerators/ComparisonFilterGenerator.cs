/*
 * Turns a field name and a filter value into comparison filter text by filling FunctionFormat
 * strings, with fieldName as {0} and the values after it. The range methods split value on
 * FunctionFormat.Comma. When only one usable bound remains, Between falls back to a one-sided
 * comparison, and NotBetween repeats that bound.
 */
namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators
{
	using System.Linq;
	using Framework.Utility;

	public class ComparisonFilterGenerator : FilterGeneratorBase
	{
		public string IsLessThan(string value, string fieldName)
		{
			return string.Format(FunctionFormat.LessThanFormat, fieldName, value);
		}

		public string IsGreaterThan(string value, string fieldName)
		{
			var result = string.Format(FunctionFormat.GreaterThanFormat, fieldName, value);
			return result;
		}

		public string Between(string value, string fieldName)
		{
			// RemoveEmptyEntries drops empty parts, so "10," becomes ["10"], and ",20" also
			// becomes ["20"] and is then treated as a lower bound.
			var values = value.Split(new[] { FunctionFormat.Comma }, System.StringSplitOptions.RemoveEmptyEntries);

			if (values.Count() == 2)
			{
				if (!string.IsNullOrWhiteSpace(values[0]) && !string.IsNullOrWhiteSpace(values[1]))
				{
					var value1 = values[0];
					var value2 = values[1];

					return string.Format(FunctionFormat.BetweenFormat(), fieldName, value1, value2);
				}
			}

			if (values.Count() == 0)
			{
				return string.Empty;
			}

			// Reached with one part, with three or more parts, or when a part is whitespace-only.
			// A blank or missing second part uses the first part with NotLessThanFormat; otherwise
			// the second part is used with NotGreaterThanFormat.
			return (values.Count() == 1 || string.IsNullOrWhiteSpace(values[1]))
				?
				string.Format(FunctionFormat.NotLessThanFormat, fieldName, values[0])
				: 
				string.Format(FunctionFormat.NotGreaterThanFormat, fieldName, values[1]);
		}

		public string NotLessThan(string value, string fieldName)
		{
			var result = string.Format(FunctionFormat.NotLessThanFormat, fieldName, value);
			return result;
		}

		public string NotGreaterThan(string value, string fieldName)
		{
			var result = string.Format(FunctionFormat.NotGreaterThanFormat, fieldName, value);
			return result;
		}

		public string NotBetween(string value, string fieldName)
		{
			var values = value.Split(new[] { FunctionFormat.Comma }, System.StringSplitOptions.RemoveEmptyEntries);
			string value1 = "";
			string value2 = "";

			if (values.Count() == 2)
			{
				if (!string.IsNullOrWhiteSpace(values[0]) && !string.IsNullOrWhiteSpace(values[1]))
				{
					value1 = values[0];
					value2 = values[1];

					return string.Format(FunctionFormat.NotBetweenFormat(), fieldName, value1, value2);
				}
			}

			if (values.Count() == 0)
			{
				return string.Empty;
			}

			// A lone usable bound fills both placeholders, so "7" gives NotBetweenFormat with 7
			// and 7.
			if (values.Count() == 1 || string.IsNullOrWhiteSpace(values[1]))
			{
				value1 = value2 = values[0];
			}
			else
			{
				value1 = value2 = values[1];
			}

			return string.Format(FunctionFormat.NotBetweenFormat(), fieldName, value1, value2);
		}
	}
}
