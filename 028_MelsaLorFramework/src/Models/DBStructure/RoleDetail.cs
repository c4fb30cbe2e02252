/*
 * Extends Role with the users, schedule ids, tenant name, selection flags and permission objects a
 * role works with. Visible query sources live in the base QuerySources string as compact JSON, and
 * VisibleQuerySources converts that string on every get and set, while VisibleQuerySourcesTree is
 * a separate list. The explicit cast builds a RoleVirtualNode from the id, name and checked state.
 */
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Serializers;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace MelsaLor.Framework.Models.DBStructure
{
    public class RoleDetail : Role
    {
        public List<System.Guid> DashboardScheduleIds { get; set; }
        public List<System.Guid> ReportScheduleIds { get; set; }
        /// <summary>DashboardScheduleIds as stored (JSON).</summary>
        public string StrDashboardScheduleIds { get; set; }
        public string StrReportScheduleIds { get; set; }

        /// <summary>
        /// Built once for the type; it takes its DateTimeZoneHandling from QuerySourceSerializer
        /// and writes camelCase property names, so the stored JSON looks like
        /// [{"id":…,"querySourceFields":[{"id":…}]}].
        /// </summary>
        private static readonly JsonSerializerSettings VisibleQuerySourceSerializeSetting = new JsonSerializerSettings
        {
            DateTimeZoneHandling = QuerySourceSerializer.Value.DateTimeZoneHandling,
            ContractResolver = new CamelCasePropertyNamesContractResolver()
        };

        private List<UserDetail> _users;
        public List<UserDetail> Users
        {
            // Never returns null: a null backing field, even after assigning null, is replaced by
            // a new empty list on the first read.
            get => _users ?? (_users = new List<UserDetail>());
            set => _users = value;
        }

        private string _tenantUniqueName;
        public string TenantUniqueName
        {
            get => _tenantUniqueName;
            set => _tenantUniqueName = value;
        }

        private bool _isChecked;
        public bool IsChecked
        {
            get => _isChecked;
            set => _isChecked = value;
        }

        public RoleDetail()
        {
            Users = new List<UserDetail>();
            VisibleQuerySourcesTree = new List<DataSourceItem>();
        }

        /// <summary>The role's Name under the name the role searches match and sort on.</summary>
        public string RoleName
        {
            get => Name;
            set => Name = value;
        }

        public string Description { get; set; }

        private bool _selected;
        public bool Selected
        {
            get => _selected;
            set => _selected = value;
        }

        public Permission Permission
        {
            get => PermissionData;

            set => PermissionData = value;
        }

        public List<QuerySource> VisibleQuerySources
        {
            // Deserializes a fresh list on each read, so changing the returned list does not
            // change QuerySources; assign the list back to store it. Newtonsoft matches the
            // camelCase names without regard to case, and Id and each field's Id are the only
            // values read back.
            get => QuerySources == null ? null : JsonConvert.DeserializeObject<List<QuerySource>>(QuerySources);
            set
            {
                if (value == null)
                {
                    this.QuerySources = string.Empty;
                    return;
                }

                // Keeps only each source's Id and its fields' Ids; every item needs a non-null
                // QuerySourceFields, since Select on null throws.
                var querySources = value.Select(x => new { x.Id, QuerySourceFields = x.QuerySourceFields.Select(f => new { f.Id }).ToList() });
                this.QuerySources = JsonConvert.SerializeObject(querySources, VisibleQuerySourceSerializeSetting);
            }
        }

        private List<DataSourceItem> _visibleQuerySourcesTree;
        public List<DataSourceItem> VisibleQuerySourcesTree
        {
            get => _visibleQuerySourcesTree;
            set => _visibleQuerySourcesTree = value;
        }

        /// <summary>
        /// A null role throws NullReferenceException when its members are read.
        /// </summary>
        public static explicit operator RoleVirtualNode(RoleDetail role)
        {
            return new RoleVirtualNode
            {
                Id = role.Id,
                Name = role.Name,
                Checked = role.IsChecked
            };
        }

        public RolePermissions RolePermissions { get; set; }
        public RoleSetupPermissions RoleSetupPermissions { get; set; }
        public bool Deleted { get; set; }
        public bool IsHiddenRole { get; set; }
        public string UserName { get; set; }
        public int? Version { get; set; }
    }
}
