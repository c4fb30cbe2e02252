// The job advanced search view (PJ job list with its status and PJ settings flags) that PJMJobSQLRepository.JobAdvancedSearch reads, in the generated form of its sibling views.
using System.CodeDom.Compiler;

namespace Sage.ALLAREL.dbo
{
	public partial class PJJobAdvancedSearch
	{
		public enum IndexedSQLColumns
		{
			_Id,
			Job,
			Job_Name,
			Status,
			AllowTandMTimeCardEntry,
			UsePJChangeManagementSettings,
			Row_ID,
		}
	}

}
