using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.CodeAnalysis;

namespace Sage.BISQL.Entities
{
	/// <summary>Class mapping to the Master_Section database table.</summary>
	/// <remarks>Also known internally as "MS Data".</remarks>
	[SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1300:ElementMustBeginWithUpperCaseLetter", Justification = "Database layout")]
	[SuppressMessage("ReSharper", "InconsistentNaming")]
	[SuppressMessage("ReSharper", "UnassignedField.Global")]
	public class TsSection
	{
		/// <summary>Column corresponding to MS_Cap in the database table Master_Section.</summary>
		public bool Capitals;

		/// <summary>Column corresponding to MS_DECIMAL in the database table Master_Section.</summary>
		public string Decimal;

		/// <summary>Column corresponding to MS_Descrp in the database table Master_Section.</summary>
		public string Description;

		/// <summary>Column corresponding to MS_FldCode in the database table Master_Section.</summary>
		public int FieldCode;

		/// <summary>Column corresponding to MS_Length in the database table Master_Section.</summary>
		public int Length;

		/// <summary>Column corresponding to MS_Punct in the database table Master_Section.</summary>
		public string Punctuation;

		/// <summary>Column corresponding to MS_Right in the database table Master_Section.</summary>
		public bool RightJustify;

		/// <summary>Column corresponding to MS_SectionNo in the database table Master_Section.</summary>
		public int Section;

		/// <summary>Column corresponding to MS_Type in the database table Master_Section.</summary>
		public int Type;
	}
}
