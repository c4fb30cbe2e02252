using System.CodeDom.Compiler;

namespace Sage.ALLAREL.dbo
{
	public partial class EQM_MASTER__EQUIPMENT_FORLIST
	{
		public enum SQLColumns
		{
			_Id,
			_RowVersion,
			Equipment,
			Description,
			Row_ID,
			Row_Version,
		}
	}

}
