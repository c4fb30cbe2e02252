/*
 * Entity model of a tenant: ID, name, description, active flag, a module list and a permission
 * object. Modules is kept as one comma-separated string, optionally wrapped in square brackets;
 * TenantModules parses it into a list on each read and rebuilds it on write. Permission and
 * PermissionData are two names for the same stored field, so they always agree.
 */
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Permissions;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace MelsaLor.Framework.Models
{
    [Entity("TelteraTenant")]
    public class Tenants : Entity
    {
        /// <summary>
        /// splitter is the comma that both TenantModules accessors use to split and join Modules.
        /// </summary>
        private string tenantID,
            name,
            description,
            modules,
            splitter = ",";
        private bool isActive;
        /// <summary>
        /// Shared settings that write DateTime values in UTC and property names in camelCase.
        /// </summary>
        private static readonly JsonSerializerSettings jsonSerializerSetting =
            new JsonSerializerSettings { DateTimeZoneHandling = DateTimeZoneHandling.Utc, ContractResolver = new CamelCasePropertyNamesContractResolver() };
        private Permission permissionData;
        public Tenants() { }

        [EntityMember]
        public string TenantID
        {
            get { return tenantID?.Trim(); }
            set { tenantID = value; }
        }

        [EntityMember]
        public string Name
        {
            get { return name?.Trim(); }
            set { name = value; }
        }

        [EntityMember]
        public string Description
        {
            get { return description?.Trim(); }
            set { description = value; }
        }

        [EntityMember]
        public bool Active
        {
            get { return isActive; }
            set { isActive = value; }
        }

        [EntityMember]
        public string Modules
        {
            get { return modules?.Trim(); }
            set { modules = value; }
        }

        /// <summary>
        /// Stored as an entity member but marked TelteraJsonIgnore.
        /// </summary>
        [TelteraJsonIgnore, EntityMember]
        public Permission PermissionData
        {
            get { return permissionData; }
            set { permissionData = value; }
        }

        /// <summary>
        /// Each read builds a new list, so changing it does not touch Modules; assign the property
        /// to store changes.
        /// </summary>
        public List<string> TenantModules
        {
            get
            {
                var result = new List<string>();
                var rawModules = Modules;
                if (!string.IsNullOrEmpty(rawModules))
                {
                    // Strips every leading and trailing bracket, so Modules "[a,b]" becomes "a,b".
                    rawModules = rawModules.Trim('[', ']');
                }

                if (!string.IsNullOrEmpty(rawModules))
                {
                    // Entries are not trimmed or filtered: "a, b" yields "a" and " b", and "a,,b"
                    // yields an empty middle entry.
                    var realModules = Regex.Split(rawModules, splitter);
                    foreach (var module in realModules)
                    {
                        result.Add(module);
                    }
                }
                return result;
            }
            set
            {
                // A null assignment is ignored and leaves Modules unchanged; a list of "x" and "y"
                // is stored as "x,y".
                if (value != null)
                {
                    Modules = string.Join(splitter, value).Trim('[', ']');
                }
            }
        }

        public Permission Permission
        {
            get
            {
                return PermissionData;
            }
            set
            {
                PermissionData = value;
            }
        }
        public bool Deleted { get; set; }
        public int? Version { get; set; }
    }
}
