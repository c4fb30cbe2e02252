using System.Runtime.InteropServices;

namespace Sage.Business.CRE
{
	/// <summary>
	/// The interface that COM clients reach CompanyManagementService through (it exposes no class
	/// interface).
	/// </summary>
	[ComVisible(true)]
	public interface ICompanyManagementService
	{
	}
}
