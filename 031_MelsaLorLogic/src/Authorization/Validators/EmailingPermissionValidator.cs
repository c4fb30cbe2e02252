/*
 * Applies the shared rules' delivery permission check to each subscription in a list.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Logic.Authorization.Validators
{
    public partial class EmailingPermissionValidator
    {
        public static void CheckEmailPermissions(List<Subscription> subscriptions)
        {
            // Checks run in list order, and a null list throws before any check runs.
            subscriptions.ForEach(EmailingRules.Instance.CheckDeliveryPermissions);
        }
    }
}
