/*
 * Extends the stored dashboard with lists of common filter fields, access permissions and
 * subscriptions, plus a flag for dashboards the user cannot open. ResetId gives the dashboard and
 * every child in these lists, and in the inherited DashboardParts, a fresh id. It then renews each
 * common filter field id and repoints the subscription filter links that held the old id, so those
 * links still match. Accept hands the dashboard to a visitor.
 */
using MelsaLor.Framework.Components.Report;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Exporting;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace MelsaLor.Framework.Models.Dashboard
{
    public class DashboardDefinition : DBStructure.Dashboard
    {
        public DashboardDefinition() : base()
        {
            // The lists start empty rather than null, but ResetId still checks each one for null,
            // since the setters can assign null.
            this.CommonFilterFields = new List<CommonFilterField>();
            this.Accesses = new List<UserPermission>();
            this.Subscriptions = new List<Subscription>();
            this.DashboardParts = new List<DashboardPart>();
        }

        /// <summary>
        /// A list of common filter fields in dashboard
        /// </summary>
        public List<CommonFilterField> CommonFilterFields { get; set; }
        public List<UserPermission> Accesses { get; set; }
        public List<Subscription> Subscriptions { get; set; }
        /// <summary>
        /// This is set when the user doesn't have an access to this dashboard
        /// </summary>
        public bool Inaccessible { get; set; }

        /// <summary>
        /// generate new unique id for ALL the elements of the instance
        /// </summary>
        public override void ResetId()
        {
            // The base reset runs first; the child lists are handled after it.
            base.ResetId();

            // reset id
            if (Accesses != null)
            {
                Accesses.ForEach(x => x.ResetId());
            }

            if (Subscriptions != null)
            {
                Subscriptions.ForEach(x => x.ResetId());
            }

            if (DashboardParts != null)
            {
                DashboardParts.ForEach(x => x.ResetId());
            }

            if (CommonFilterFields != null)
            {
                // update common filter field id in subscription
                var subscriptionCommonFilterFields = new List<SubscriptionCommonFilterField>();
                if (Subscriptions != null)
                {
                    // If Subscriptions is null this list stays empty, so filter field ids are
                    // still renewed but no subscription link is updated.
                    subscriptionCommonFilterFields = Subscriptions.SelectMany(x => x.SubscriptionCommonFilterFields).ToList();
                }

                foreach (var cf in CommonFilterFields)
                {
                    // The old id is kept so that links to it can be found: a subscription filter
                    // linked to id A is switched to the new id B.
                    var oldCommonFilterFieldId = cf.Id;
                    cf.Id = Guid.NewGuid();

                    subscriptionCommonFilterFields.Where(x => x.CommonFilterFieldId == oldCommonFilterFieldId).ToList().ForEach(x =>
                    {
                        x.CommonFilterFieldId = cf.Id;
                    });
                }
            }


        }

        /// <summary>
        /// The visitor's Visit overload for DashboardDefinition is the one that runs.
        /// </summary>
        public void Accept(IDashboardVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}
