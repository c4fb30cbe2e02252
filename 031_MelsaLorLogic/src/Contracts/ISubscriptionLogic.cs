using MelsaLor.Framework.Models.DBStructure;
using System.Collections.Generic;
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.Logic.Contracts
{
    /// <summary>
    /// Contract for validating, adjusting and updating report and dashboard subscriptions.
    /// </summary>
    public interface ISubscriptionLogic
    {
        /// <summary>
        /// Validate Report Subscription
        /// </summary>
        /// <param name="reportSubscription"></param>
        /// <param name="report"></param>
        /// <returns></returns>
        Subscription ValidateReportSubscription(Subscription reportSubscription, ReportDefinition report = null);

        /// <summary>
        /// Validate Dashboard Subscription
        /// </summary>
        /// <param name="dashboardSubscription"></param>
        /// <param name="commonFilterFields"></param>
        /// <returns></returns>
        Subscription ValidateDashboardSubscription(Subscription dashboardSubscription, List<CommonFilterField> commonFilterFields);

        /// <summary>
        /// Update Report Subscriptions
        /// </summary>
        /// <param name="reportSubscriptions"></param>
        /// <param name="report"></param>
        /// <returns></returns>
        bool UpdateReportSubscriptions(List<Subscription> reportSubscriptions, ReportDefinition report = null);

        /// <summary>
        /// Update Dashboard Subscriptions
        /// </summary>
        /// <param name="dashboardSubscriptions"></param>
        /// <param name="commonFilterFields"></param>
        /// <returns></returns>
        bool UpdateDashboardSubscriptions(List<Subscription> dashboardSubscriptions, List<CommonFilterField> commonFilterFields);

        /// <summary>
        /// Adjust Report Subscription Information
        /// </summary>
        /// <param name="reportSubscriptions"></param>
        /// <param name="report"></param>
        void AdjustReportSubscriptionInformation(List<Subscription> reportSubscriptions, ReportDefinition report = null);

        /// <summary>
        /// Remove Alert Subscription When Not Having Alert Module
        /// </summary>
        /// <param name="subscriptions"></param>
        void RemoveAlertSubscriptionWhenNotHavingAlertModule(List<Subscription> subscriptions);
    }
}
