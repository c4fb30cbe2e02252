using MelsaLor.Core;
using MelsaLor.Core.Extensions;
using MelsaLor.Framework.Helpers;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Logging;
using MelsaLor.SystemRepository;
using MelsaLor.Logic.Contracts;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Cache;
using MelsaLor.Framework.Models.ReportObjects.Response;

namespace MelsaLor.Logic.Dashboard
{
	public partial class DashboardLogic : BusinessLogicBase, IDashboardLogic
	{
	}
}
