/*
 * Holds table names as string constants: three system tables for fields, sections and custom
 * lists, and two accounting tables for sections and custom lists.
 */
namespace Sage.Business.CRE
{
	internal sealed class Tables
	{
		internal static readonly string SystemKeyFieldsTable = "FLD_TS_FIELDS";
		internal static readonly string SystemSectionsTable = "FLD_TS_SECTIONS";
		internal static readonly string SystemCustomListsTable = "FLD_TS_CUSTOM_LISTS";
		internal static readonly string AccountingSectionsTable = "CTL_TS_SECTIONS";
		internal static readonly string AccountingCustomListsTable = "CTL_TS_CUSTOM_LISTS";
	}
}
