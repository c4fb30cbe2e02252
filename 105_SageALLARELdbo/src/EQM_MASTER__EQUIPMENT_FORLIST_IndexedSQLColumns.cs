using System.CodeDom.Compiler;

namespace Sage.ALLAREL.dbo
{
	public partial class EQM_MASTER__EQUIPMENT_FORLIST
	{
		public enum IndexedSQLColumns
		{
			_Id,
			Equipment,
			Description,
			Row_ID,
		}
	}

}
