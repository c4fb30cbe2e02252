/*
 * Visits a dashboard definition and passes it, with the stored repository, to a
 * DashboardFilterOverrider, which overrides the system variable for filter fields using a flag
 * computed from ResourceBundle.
 */
using App.Reporting;
using MelsaLor.Framework.Components.Report;
using MelsaLor.SystemRepository;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Logic.Dashboard;

namespace MelsaLor.Logic.Exporting
{
    public class SensitiveInfoRemoverDashboardVisitor : DashboardVisitor
    {
        private readonly ISystemRepository repository;

        public SensitiveInfoRemoverDashboardVisitor(ISystemRepository repository)
        {
            this.repository = repository;
        }

        public override void Visit(DashboardDefinition dashboardDefinition)
        {
            // A fresh overrider is built on each visit, so no overrider state carries over between
            // dashboards.
            var dashboardFilterOverrider = new DashboardFilterOverrider(dashboardDefinition, repository);
            // The flag is true whenever the lookup returns anything other than zero.
            dashboardFilterOverrider.OverrideSystemVariableForFilterField(ResourceBundle.GetDataSourceName(22028) != 0);
        }
    }
}
