using MelsaLor.Core;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Logging;
using MelsaLor.SystemRepository;
using MelsaLor.Logic.Contracts;
using MelsaLor.Framework.Models;

namespace MelsaLor.Logic.Dashboard
{
	public partial class DashboardLogic : BusinessLogicBase, IDashboardLogic
	{
	}
}
