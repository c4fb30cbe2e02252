/*
 * Holds read-only string constants, each equal to its own member name, so code can use these names
 * without literals.
 */
namespace Sage.Business.CRE
{
	internal sealed class Fields
	{
		internal static readonly string FieldCode = "FieldCode";
		internal static readonly string Default = "Default";
		internal static readonly string Description = "Description";
		internal static readonly string Length = "Length";
		internal static readonly string Section = "Section";
	}
}
