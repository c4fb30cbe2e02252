/*
 * Holds optional per-column settings for a named table and column; each nullable flag can stay
 * null, which keeps "not set" distinct from an explicit false.
 */
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.CodeAnalysis;

namespace Sage.BISQL.Entities
{
	/// <summary>Class representing user-d table and column names.</summary>
	[SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1300:ElementMustBeginWithUpperCaseLetter", Justification = @"Database layout")]
	[SuppressMessage("ReSharper", "InconsistentNaming")]
	[SuppressMessage("ReSharper", "UnassignedField.Global")]
	public class TsFieldAdditionalData
	{
		public string ColumnName;

		public bool? IsReadonly;

		public bool? IsRequired;

		public bool? IsVisible;

		public string TableName;
	}
}
