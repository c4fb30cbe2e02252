using System.Data;
using Sage.AOF;
using Sage.Business.AOF;

namespace Sage.Business.Security
{
    /// <summary>
    /// Reads, saves and deletes one security object (a row of one entity) at a time: the object
    /// last read or made new is the cached one that the services act on.
    /// </summary>
    public abstract class SecurityObjectServices
    {
        private readonly string _entity;
        private readonly string _idColumn;
        private DataSet _data;

        internal SecurityObjectServices(string entity, string idColumn)
        {
            _entity = entity;
            _idColumn = idColumn;
        }

        public IEntityService EntityService { get; set; }

        /// <summary>The session the services read through; setting it makes their entity service.</summary>
        public ISession SessionInfo
        {
            set { EntityService = EntityServiceFactory.Create(value); }
        }

        /// <summary>Reads the first object whose column holds the value; null when there is none.</summary>
        internal DataRow Read(string column, object value)
        {
            _data = SecurityEntities.Read(EntityService, _entity, column, value ?? string.Empty);
            DataTable table = _data.Tables[_entity];
            return table.Rows.Count == 0 ? null : table.Rows[0];
        }

        internal void ReadNone()
        {
            _data = SecurityEntities.Read(EntityService, _entity, _idColumn, string.Empty);
        }

        /// <summary>Stores the object (a new one gets its id here) and returns its id.</summary>
        internal string Write(string id, System.Action<DataRow> storeValues)
        {
            DataTable table = _data.Tables[_entity];
            DataRow row = table.Rows.Count == 0 ? null : table.Rows[0];
            if (row == null || id == null)
            {
                id = id ?? SecurityEntities.NewId();
                row = table.NewRow();
                storeValues(row);
                row[_idColumn] = id;
                table.Rows.Add(row);
            }
            else
            {
                storeValues(row);
            }
            EntityService.UpdateEntity(_data);
            return id;
        }

        internal void Remove()
        {
            foreach (DataRow row in _data.Tables[_entity].Rows)
                row.Delete();
            EntityService.UpdateEntity(_data);
        }

        internal RelationsServices Relations(string entity, string parentColumn, string childColumn, string childEntity, string childNameColumn, string parentId)
        {
            return new RelationsServices(EntityService, entity, parentColumn, childColumn, childEntity, childNameColumn, parentId);
        }
    }
}
