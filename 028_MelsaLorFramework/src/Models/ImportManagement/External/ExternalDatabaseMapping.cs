using System.ComponentModel.DataAnnotations;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Resource;

namespace MelsaLor.Framework.Models.ImportManagement.External
{
    /// <summary>
    /// Maps a source database, schema and server type to a destination. Every field is required, so
    /// when nothing changes the source and destination values must be repeated.
    /// </summary>
    public class ExternalDatabaseMapping : BaseMetadataValidation
    {
        public ExternalDatabaseMapping() { }

        /// <summary>
        /// External constructor
        /// </summary>
        /// <param name="externalMapping"></param>
        public ExternalDatabaseMapping(ExternalDatabaseMapping externalMapping)
        {
            SourceServerType = externalMapping.SourceServerType;
            SourceDatabaseName = externalMapping.SourceDatabaseName;
            SourceSchema = externalMapping.SourceSchema;
            DestServerType = externalMapping.DestServerType;
            DestDatabaseName = externalMapping.DestDatabaseName;
            DestSchema = externalMapping.DestSchema;
        }

        /// <summary>
        /// (Required) The original database server type. If no mapping for this postion, just put the same as DestServerType.
        /// Supported value is the ServerType in teltera.js.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ExternalRequireSourceServerType")]
        public string SourceServerType { get; set; }

        /// <summary>
        /// (Required) The original database name. If no mapping for this postion, just put the same as DestDatabase.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ExtrenalRequireSourceDatabaseName")]
        public string SourceDatabaseName { get; set; }

        /// <summary>
        /// (Required) The original database schema. If no mapping for this postion, just put the same with DestSchema
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ExternalRequireSourceSchema")]
        public string SourceSchema { get; set; }

        /// <summary>
        /// (Required) The destination database server type. If no mapping for this postion, just put the same as SourceServerType.
        /// Supported value is the ServerType in teltera.js.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ExtrenalRequireDestServerType")]
        [ServerTypeValidate(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ExternalInvalidDestServerType")]
        public string DestServerType { get; set; }

        /// <summary>
        /// (Required) The destination database name. If no mapping for this postion, just put the same as SourceDatabase. 
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ExternalRequireDestDatabaseName")]
        public string DestDatabaseName { get; set; }

        /// <summary>
        /// (Required) The destination database schema. If no mapping for this postion, just put the same with SourceSchema
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ExternalRequireDestSchema")]
        public string DestSchema { get; set; }
    }
}
