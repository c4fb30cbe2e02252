/*
 * DataSourceCategory groups data sources, with an optional tenant. Name and TenantId are marked as
 * entity members, but Deleted is not. Name is stored raw and trimmed on read.
 */
using System;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;

namespace MelsaLor.Framework.Models
{
    [Entity("TelteraDataSourceCategory")]
    public class DataSourceCategory : Entity
    {
        private string _name;
        private Guid? _tenantId;

        public DataSourceCategory() { }

        [EntityMember]
        public string Name
        {
            get { return _name == null ? null : _name.Trim(); }
            set { _name = value; }
        }

        [EntityMember]
        public Guid? TenantId
        {
            get { return _tenantId; }
            set { _tenantId = value; }
        }
        public bool Deleted { get; set; }
    }
}
