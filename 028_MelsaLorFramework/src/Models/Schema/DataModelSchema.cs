/*
 * Groups the query sources of a data model with the relationships between them. The class creates
 * neither list, so both stay null until set.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.Schema
{
    public class DataModelSchema
    {
        private List<QuerySourceSchema> _querySources;
        private List<RelationshipSchema> _relationships;

        public List<QuerySourceSchema> QuerySources
        {
            get => _querySources;
            set => _querySources = value;
        }
        public List<RelationshipSchema> Relationships
        {
            get => _relationships;
            set => _relationships = value;
        }
    }
}
