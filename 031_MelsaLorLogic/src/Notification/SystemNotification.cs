/*
 * Builds a tenant's system indicator list: two key/value items whose values are the strings "1" or
 * "0", each showing whether the repository reports any changed query sources for a given set of
 * statuses and approval levels.
 */
using System;
using System.Collections.Generic;
using App.Reporting;
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Logic.Contracts;

namespace MelsaLor.Logic.Notification
{
    public class SystemNotification : BusinessLogicBase, ISystemNotification
    {
        public SystemNotification(IExtensibilityFactory extensibility) : base(extensibility)
        {
        }

        public List<Item> GetSystemIndicator(string tenantId)
        {
            var systemNotifications = new List<Item>();
            bool? countFilter = null;
            NullableBoolDefaults.Initialize(ref countFilter);
            // Counts query sources with status new item, deleted table or deleted column at the
            // query-source approval level only; the filter flag comes from NullableBoolDefaults
            // rather than a fixed value.
            var changedCount = Repository.CountChangedQuerySource(tenantId, new List<int>() { (int)QuerySourceStatus.NewItem, (int)QuerySourceStatus.DeletedTable, (int)QuerySourceStatus.DeletedColumn }, new List<int>() { (int)MelsaLor.Framework.Constants.ApprovalLevel.QuerySource }, countFilter);
            systemNotifications.Add(new Item
			{
				Key = "CurrentVersion",
				Value = Convert.ToString(changedCount > 0 ? 1 : 0)
			});
            // Uses the same status set, but across both field and query-source approval levels
            // with the filter fixed at false; any count above zero gives "1".
            systemNotifications.Add(new Item
			{
				Key = "UnSyncedDatasource",
				Value = Convert.ToString((Repository.CountChangedQuerySource(tenantId, new List<int>() { (int)QuerySourceStatus.NewItem, (int)QuerySourceStatus.DeletedTable, (int)QuerySourceStatus.DeletedColumn }, new List<int>() { (int)MelsaLor.Framework.Constants.ApprovalLevel.QuerySourceField, (int)MelsaLor.Framework.Constants.ApprovalLevel.QuerySource }, false)) > 0 ? 1 : 0)
			});
            return systemNotifications;
        }
    }
}
