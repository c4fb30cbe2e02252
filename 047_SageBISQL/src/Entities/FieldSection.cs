using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.CodeAnalysis;

namespace Sage.BISQL.Entities
{
	/// <summary>Class mapping to the FLD_Section database table.</summary>
	[SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1300:ElementMustBeginWithUpperCaseLetter", Justification = "Database layout")]
	[SuppressMessage("ReSharper", "InconsistentNaming")]
	[SuppressMessage("ReSharper", "UnassignedField.Global")]
	public class FieldSection
	{
		/// <summary>Column corresponding to FSect_Cap in the database table FLD_Section.</summary>
		public bool Capitals;

		/// <summary>Column corresponding to FSect_Descrp in the database table FLD_Section.</summary>
		public string Description;

		/// <summary>Column corresponding to FSect_FldCode in the database table FLD_Section.</summary>
		public int FieldCode;

		/// <summary>Column corresponding to FSect_Type in the database table FLD_Section.</summary>
		public int FieldType;

		/// <summary>Column corresponding to FSect_Length in the database table FLD_Section.</summary>
		public int Length;

		/// <summary>Column corresponding to FSect_Punct in the database table FLD_Section.</summary>
		public string Punctuation;

		/// <summary>Column corresponding to FSect_Right in the database table FLD_Section.</summary>
		public bool RightJustify;

		/// <summary>Column corresponding to FSect_SectionNo in the database table FLD_Section.</summary>
		public int Section;
	}
}
