/*
 * Request data for a schema lookup: server type, connection string and optional stored connection
 * identifier.
 */
using System;

namespace MelsaLor.API.Models
{
    public class SchemaRequest
    {
        public SchemaRequest()
        {
        }

        public Guid ServerTypeId { get; set; }
        public string ConnectionString { get; set; }
        public Guid? ConnectionId { get; set; }
    }
}
