/*
 * Hooks called before filter data or tree data loads. Each returns data and reports through
 * handled whether it handled the load; as an out parameter, handled must be assigned before the
 * hook returns.
 */
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Setting;
using System.Collections.Generic;
using MelsaLor.Framework.Components.QueryExpressionTree;

namespace MelsaLor.Framework.CustomConfiguration
{
    public delegate List<string> InnerOnPreLoadFilterDataDelegate(ReportFilterSetting reportFilterSetting, out bool handled);

    public delegate List<ValueTreeNode> InnerOnPreLoadFilterDataTreeDelegate(ReportFilterField filterField, ReportFilterSetting filterSetting, out bool handled);
}
