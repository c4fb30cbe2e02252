/*
 * Links one query source to a relationship, holding the relationship id, the query source id and
 * name, and the data-source category id and name. Each member is a plain get/set over a private
 * field, so nothing keeps an id in step with its name. Guids read as Guid.Empty and strings as
 * null until they are set.
 */
using System;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class RelationshipQuerySource
    {
        private Guid _relationshipId;
        private Guid _querySourceId;
        private string _querySourceName;
        private Guid _dataSourceCategoryId;
        private string _dataSourceCategoryName;

        public RelationshipQuerySource()
        {
        }

        public Guid RelationshipId
        {
            get { return _relationshipId; }
            set { _relationshipId = value; }
        }

        public Guid QuerySourceId
        {
            get { return _querySourceId; }
            set { _querySourceId = value; }
        }

        public string QuerySourceName
        {
            get { return _querySourceName; }
            set { _querySourceName = value; }
        }

        public Guid DataSourceCategoryId
        {
            get { return _dataSourceCategoryId; }
            set { _dataSourceCategoryId = value; }
        }

        public string DataSourceCategoryName
        {
            get { return _dataSourceCategoryName; }
            set { _dataSourceCategoryName = value; }
        }
    }
}
