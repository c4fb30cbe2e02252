using System;
using System.Globalization;

namespace Sage.SQL.SQLWhereParser
{
	/// <summary>
	/// A month named by the user in a search ("March", "mar"), in the current culture or in English.
	/// </summary>
	public sealed class Month
	{
		private Month(int number)
		{
			this.Number = number;
		}

		/// <summary>
		/// 1 for January to 12 for December.
		/// </summary>
		public int Number { get; }

		/// <summary>
		/// True when the text is a full or abbreviated month name (any case).
		/// </summary>
		public static bool IsMonth(string text)
		{
			return Find(text) > 0;
		}

		/// <summary>
		/// The month a name stands for; text that is no month name throws.
		/// </summary>
		public static explicit operator Month(string text)
		{
			int number = Find(text);
			if (number == 0)
			{
				throw new ArgumentException($"“{text}” is not a month.", nameof(text));
			}
			return new Month(number);
		}

		private static int Find(string text)
		{
			if (string.IsNullOrWhiteSpace(text))
			{
				return 0;
			}
			text = text.Trim();
			foreach (CultureInfo culture in new[] { CultureInfo.CurrentCulture, CultureInfo.InvariantCulture })
			{
				DateTimeFormatInfo format = culture.DateTimeFormat;
				for (int i = 0; i < 12; i++)
				{
					if (string.Equals(text, format.MonthNames[i], StringComparison.OrdinalIgnoreCase)
						|| string.Equals(text, format.AbbreviatedMonthNames[i], StringComparison.OrdinalIgnoreCase))
					{
						return i + 1;
					}
				}
			}
			return 0;
		}
	}
}
