/*
 * Describes a mapping from a source server, database and object to a target one. The tenants it
 * applies to are kept as JSON text in TenantIds and exposed as a Guid list through Tenants.
 * ValidateFormat appends field errors to MappingFieldErrorType, and IsErrorMappings then reports
 * whether that list or ErrorType holds an error. ValidateFormat must therefore run before
 * IsErrorMappings for field checks to count.
 */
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
        /// Holds Tenants as a JSON array of GUIDs, so write it through Tenants to keep it in a form
        /// the getter can parse.
        /// </summary>
        [EntityMember]
        [TelteraJsonIgnore]
        public string TenantIds { get; set; }

        public List<Guid> Tenants 
        {
            get
            {
                // Deserialises on every read, so each get returns a new list and edits to it are
                // lost unless assigned back. Blank text yields null rather than an empty list.
                return string.IsNullOrWhiteSpace(TenantIds) ? null : JsonConvert.DeserializeObject<List<Guid>>(TenantIds);
            }
            set
            {
                // Assigning null stores the text "null", which is not blank, so the getter
                // deserialises it back to null. An empty list stores "[]".
                TenantIds = JsonConvert.SerializeObject(value);
            }
        }

        /// <summary>
        /// Any value other than None makes IsErrorMappings true even when MappingFieldErrorType is
        /// empty.
        /// </summary>
        public DatabaseMappingErrorType ErrorType { get; set; }
        public List<DatabaseMappingErrorType> MappingFieldErrorType { get; set; }

        #endregion
        public string DatabaseName { get; set; }
        public string ServerTypeId { get; set; }
        public string OtherQSName { get; set; }
        /// <summary>A mapping is still required while a server or database of either side is blank.</summary>
        public bool IsRequired => string.IsNullOrWhiteSpace(FromServer) || string.IsNullOrWhiteSpace(FromDatabaseName)
            || string.IsNullOrWhiteSpace(ToServer) || string.IsNullOrWhiteSpace(ToDatabaseName);
        /// <summary>Adds an Invalid* field error for each blank server, database or source object.</summary>
        public void ValidateFormat()
        {
            // Errors already in the list are kept, so a second call adds each one again. Example:
            // FromServer "" and ToDatabaseName null add InvalidFromServer and InvalidToDatabase.
            MappingFieldErrorType = MappingFieldErrorType ?? new List<DatabaseMappingErrorType>();
            if (string.IsNullOrWhiteSpace(FromServer)) MappingFieldErrorType.Add(DatabaseMappingErrorType.InvalidFromServer);
            if (string.IsNullOrWhiteSpace(FromDatabaseName)) MappingFieldErrorType.Add(DatabaseMappingErrorType.InvalidFromDatabase);
            // Only the source object is checked, so ToObject may stay blank without an error.
            if (string.IsNullOrWhiteSpace(FromObject)) MappingFieldErrorType.Add(DatabaseMappingErrorType.InvalidFromObject);
            if (string.IsNullOrWhiteSpace(ToServer)) MappingFieldErrorType.Add(DatabaseMappingErrorType.InvalidToServer);
            if (string.IsNullOrWhiteSpace(ToDatabaseName)) MappingFieldErrorType.Add(DatabaseMappingErrorType.InvalidToDatabase);
        }
        /// <summary>Whether the mapping or any of its fields carries an error.</summary>
        public bool IsErrorMappings() => ErrorType != DatabaseMappingErrorType.None || (MappingFieldErrorType != null && MappingFieldErrorType.Count > 0);
        /// <summary>Kinds of the mapped source and target objects, and the mapped field; nothing in the code sets them yet.</summary>
        public GlobalDatabaseMappingType? FromType { get; set; }
        public GlobalDatabaseMappingType? ToType { get; set; }
        public GlobalDatabaseMappingFieldType DatabaseFieldType { get; set; }
        public string DatabaseFieldName { get; set; }
    }
}
