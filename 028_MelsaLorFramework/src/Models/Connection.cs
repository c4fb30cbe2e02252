using System;
using System.Collections.Generic;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;

namespace MelsaLor.Framework.Models
{
    /// <summary>
    /// A data source connection the reports read from, stored in the system repository.
    /// </summary>
    [Entity("TelteraConnection")]
    public class Connection : Entity
    {
        public Connection()
        {
            DBSource = new DBSource();
            Relationships = new List<Relationship>();
        }

        [EntityMember]
        public string Name { get; set; }

        [EntityMember]
        public string ConnectionString { get; set; }

        [EntityMember]
        public Guid ServerTypeId { get; set; }

        [EntityMember]
        public Guid? TenantId { get; set; }

        [EntityMember]
        public bool Visible { get; set; }

        // The report connection parameter this connection of a report stands for.
        public Guid? ReportParamId { get; set; }

        [EntityMember]
        public string Color { get; set; }

        /// <summary>
        /// The name the connection had when it was loaded; a rename is found by comparing it with
        /// Name.
        /// </summary>
        public string OriginalName { get; set; }

        /// <summary>
        /// The connection's query sources, grouped by category.
        /// </summary>
        public DBSource DBSource { get; set; }

        /// <summary>
        /// The categories of DBSource, under the name the loaders fill.
        /// </summary>
        public List<QuerySourceCategory> QuerySourceCategories
        {
            get { return DBSource.QuerySources; }
            set { DBSource.QuerySources = value; }
        }

        public List<Relationship> Relationships { get; set; }

        // Filled from the connection string by the connection's data source adaptor.
        public string ServerTypeName { get; set; }
        public string DatabaseName { get; set; }
        public string DatabaseServer { get; set; }

        /// <summary>
        /// A connection matches when it is a stored connection, that is when it has an id.
        /// </summary>
        public bool IsMatch()
        {
            return Id != Guid.Empty;
        }
        public bool Deleted { get; set; }
        public int PhysicalChange { get; set; }
        public bool Checked { get; set; }

        /// <summary>
        /// Sets the paths of the categories below; the connection itself adds no segment, so two
        /// connections with the same structure give the same paths.
        /// </summary>
        public void InitPath(string parentPath)
        {
            QuerySourceCategories?.ForEach(category => category.InitPath(parentPath));
        }

        /// <summary>
        /// Visits every category subtree, handing the compute-name settings down first when given.
        /// </summary>
        public void Accept(Utility.HierarchyVisitor hierarchyVisitor, Dictionary<string, object> computeNameSettings = null)
        {
            QuerySourceCategories?.ForEach(category =>
            {
                if (computeNameSettings != null)
                {
                    category.ComputeNameSettings = computeNameSettings;
                }
                category.Accept(hierarchyVisitor);
            });
        }
        public QuerySourceCategory QuerySourceCategory { get; set; }
        public string IsDatabaseSetting { get; set; }
        public string IsDataModelSetting { get; set; }
        public bool IsActive { get; set; }
        public Constants.ConfigMode? ConnectionConfigMode { get; set; }
        public Constants.TenantSelectionType? TenantSelectionType { get; set; }
        public string ConnectionStringParameter { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string SortColumnName { get; set; }
    }
}
