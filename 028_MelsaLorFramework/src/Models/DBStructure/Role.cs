/*
 * Holds a role as an entity mapped to "TelteraRole", with a trimmed name, tenant, active flags and
 * permission data. The query sources a role may use are stored as one JSON string and read back as
 * a list through DeserializedQuerySources, whose cached copy is cleared whenever that string is
 * set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Permissions;
using Newtonsoft.Json;

namespace MelsaLor.Framework.Models.DBStructure
{
    [Entity("TelteraRole")]
    public class Role : Entity
    {
        private string name;
        private Guid? tenantId;
        private string querySources = string.Empty;
        private List<QuerySource> deserializedQuerySources;

        [EntityMember]
        public string Name { get { return this.name?.Trim(); } set { this.name = value; } }
        [EntityMember]
        public new Guid? TenantId { get { return this.tenantId; } set { this.tenantId = value; } }
        [EntityMember]
        public bool Active { get; set; }
        [EntityMember]
        public bool ShowCheckedQuerySource { get; set; }
        public bool NotAllowSharing { get; set; }
        [EntityMember]
        [TelteraJsonIgnore]
        public Permission PermissionData { get; set; }

        [TelteraJsonIgnore]
        [EntityMember]
        public string QuerySources
        {
            get
            {
                return this.querySources?.Trim();
            }
            set
            {
                this.querySources = value;
                // Dropping the cached list here keeps readers from seeing sources parsed from an
                // earlier JSON value.
                this.deserializedQuerySources = null;
            }
        }

        public bool HasFullReportAndDashboardAccess()
        {
            // A role without PermissionData yields false rather than throwing.
            return PermissionData?.FullReportAndDashboardAccess == true;
        }

        [TelteraJsonIgnore]
        public List<QuerySource> DeserializedQuerySources
        {
            get
            {
                // The parsed list is cached, but an empty result is not. A role with no sources
                // re-parses the JSON on every read, and the cache is cleared when QuerySources
                // changes.
                if (this.deserializedQuerySources == null || !this.deserializedQuerySources.Any())
                {
                    // A null QuerySources is parsed as an empty string, which Json.NET turns into
                    // null, so callers get an empty list instead; malformed JSON throws.
                    this.deserializedQuerySources = JsonConvert.DeserializeObject<List<QuerySource>>(this.QuerySources ?? string.Empty) ?? new List<QuerySource>();
                }

                return this.deserializedQuerySources;
            }
        }

        public Role() { }
        public bool IsDeletedInDB { get; set; }
        public bool IgnoreRoleMapping { get; set; }
    }
}
