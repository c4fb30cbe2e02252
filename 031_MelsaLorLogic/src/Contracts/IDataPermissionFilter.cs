/*
 * Filter and MarkAccessible both take a report definition list plus an optional UserContext that
 * defaults to null, and return a report definition list.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.Logic.Contracts
{
    public interface IDataPermissionFilter
    {
        List<ReportDefinition> Filter(List<ReportDefinition> reports, UserContext userContext = null);

        List<ReportDefinition> MarkAccessible(List<ReportDefinition> reports, UserContext userContext = null);
    }
}
