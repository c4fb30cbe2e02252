/*
 * Visit is an empty virtual method; a subclass overrides it to act on a dashboard definition.
 */
using MelsaLor.Framework.Models.Dashboard;

namespace MelsaLor.Framework.Components.Report
{
    public class DashboardVisitor : IDashboardVisitor
    {
        #region Public methods

        public virtual void Visit(DashboardDefinition dashboardDefinition)
        {
        }

        #endregion
    }
}
