using System.Collections.Generic;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;
using Newtonsoft.Json;
using System;

namespace MelsaLor.Framework.Models
{
    [Entity("TelteraGlobalDatabaseMapping")]
    public class GlobalDatabaseMapping : Entity
    {
        public bool IsHidden { get; set; }
        public bool IsDeleted { get; set; }

        #region Constructors 

        public GlobalDatabaseMapping()
        {
        }

        #endregion 

        #region Properties

        [EntityMember]
        public string FromServer { get; set; }

        [EntityMember]
        public string ToServer { get; set; }

        [EntityMember]
        public string FromDatabaseName { get; set; }

        [EntityMember]
        public int Type { get; set; }

        [EntityMember]
        public string FromObject { get; set; }

        [EntityMember]
        public string ToDatabaseName { get; set; }

        [EntityMember]
        public string ToObject { get; set; }

        [EntityMember]
        public bool SelectAllTenants { get; set; }

        /// <summary>
        /// Holds the tenant list as a JSON array of Guids; excluded from JSON output so Tenants is
        /// the form exposed.
        /// </summary>
        [EntityMember]
        [TelteraJsonIgnore]
        public string TenantIds { get; set; }

        /// <summary>
        /// Parsed again on every read, so edits to the returned list are not stored unless the
        /// property is assigned again.
        /// </summary>
        public List<Guid> Tenants 
        {
            get
            {
                // Null, empty or whitespace text reads back as null, never as an empty list.
                return string.IsNullOrWhiteSpace(TenantIds) ? null : JsonConvert.DeserializeObject<List<Guid>>(TenantIds);
            }
            set
            {
                // Assigning null stores the JSON text "null", which is not whitespace, so it is
                // deserialised on read rather than short-circuited.
                TenantIds = JsonConvert.SerializeObject(value);
            }
        }

        /// <summary>
        /// These two error members have no EntityMember attribute, so they are not persisted with
        /// the mapping.
        /// </summary>
        public DatabaseMappingErrorType ErrorType { get; set; }
        public List<DatabaseMappingErrorType> MappingFieldErrorType { get; set; }

        #endregion
    }
}
