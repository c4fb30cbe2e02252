/*
 * Visitor contract for dashboards, with one Visit taking a DashboardDefinition.
 */
using MelsaLor.Framework.Models.Dashboard;

namespace MelsaLor.Framework.Components.Report
{
    public interface IDashboardVisitor
    {
        #region Public methods

        void Visit(DashboardDefinition dashboardDefinition);

        #endregion
    }
}
