using System;
using System.Globalization;

namespace Sage.Diagnostics
{
	/// <summary>
	/// Validates the arguments passed to a method, throwing the matching argument exception.
	/// </summary>
	public static class ArgumentValidator
	{
		/// <summary>
		/// Throws <see cref="ArgumentNullException"/> when the value is null.
		/// </summary>
		/// <param name="value">The argument's value.</param>
		/// <param name="name">The argument's name.</param>
		/// <param name="source">The method or class that validates it.</param>
		public static void ValidateNonNullReference(object value, string name, string source)
		{
			if (value == null)
			{
				throw new ArgumentNullException(name, string.Format(CultureInfo.CurrentCulture, "{0}: argument '{1}' must not be null.", source, name));
			}
		}

		/// <summary>
		/// Throws <see cref="ArgumentNullException"/> when the value is null, and
		/// <see cref="ArgumentException"/> when it is empty.
		/// </summary>
		/// <param name="value">The argument's value.</param>
		/// <param name="name">The argument's name.</param>
		/// <param name="source">The method or class that validates it.</param>
		public static void ValidateNonEmptyString(string value, string name, string source)
		{
			ValidateNonNullReference(value, name, source);
			if (value.Length == 0)
			{
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "{0}: argument '{1}' must not be empty.", source, name), name);
			}
		}
	}
}
