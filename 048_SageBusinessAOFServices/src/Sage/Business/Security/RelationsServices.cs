/*
 * Holds in a DataSet the relation rows of one parent, such as a role's users or an activity's
 * roles, and edits them in memory by child id or by child name. Names come from the child entity
 * through SecurityEntities.Lookup and are kept in an extra column of each row. Adds and removes
 * only change row states; Save or DeleteAll then send the whole data set to the entity service in
 * one update. Added rows get the parent id only at Save, so a parent that has no id yet can still
 * gather associations.
 */
using System;
using System.Data;
using Sage.Business.AOF;

namespace Sage.Business.Security
{
    /// <summary>
    /// The associations of one parent object with its children, read from a relation entity; each
    /// row also carries the child's name.
    /// </summary>
    internal class RelationsServices : IRelationsServices
    {
        private readonly IEntityService _entityService;
        private readonly string _entity;
        private readonly string _parentColumn;
        private readonly string _childColumn;
        private readonly string _childEntity;
        private readonly string _childNameColumn;
        private DataSet _data;

        public RelationsServices(IEntityService entityService, string entity, string parentColumn, string childColumn,
            string childEntity, string childNameColumn, string parentId)
        {
            _entityService = entityService;
            _entity = entity;
            _parentColumn = parentColumn;
            _childColumn = childColumn;
            _childEntity = childEntity;
            _childNameColumn = childNameColumn;
            // A new parent has no id yet and so no stored associations.
            _data = SecurityEntities.Read(entityService, entity, parentColumn, parentId ?? string.Empty);
            // Each existing row costs one lookup query for its child name.
            DataTable table = Associations;
            table.Columns.Add(childNameColumn, typeof(string));
            foreach (DataRow row in table.Rows)
                row[childNameColumn] = ChildName(SecurityEntities.Text(row[childColumn]));
            // Filling the name column changed every row. AcceptChanges makes the rows Unchanged
            // again, so the later update sends only real adds and removes.
            table.AcceptChanges();
        }

        public DataTable Associations { get { return _data.Tables[_entity]; } }

        public string ChildNameColumnIdentifier()
        {
            return _childNameColumn;
        }

        private string ChildId(string childName)
        {
            return SecurityEntities.Lookup(_entityService, _childEntity, _childNameColumn, childName, _childColumn);
        }

        private string ChildName(string childId)
        {
            return SecurityEntities.Lookup(_entityService, _childEntity, _childColumn, childId, _childNameColumn);
        }

        internal DataRow Find(string childId)
        {
            foreach (DataRow row in Associations.Rows)
            {
                // Deleted rows are skipped because reading a value of a deleted row throws. The
                // comparison is ordinal, so ids must match exactly.
                if (row.RowState != DataRowState.Deleted && string.Equals(SecurityEntities.Text(row[_childColumn]), childId))
                    return row;
            }
            return null;
        }

        public bool AssociationExistsById(string childId)
        {
            return Find(childId) != null;
        }

        public bool AssociationExistsByName(string childName)
        {
            string childId = ChildId(childName);
            return childId != null && AssociationExistsById(childId);
        }

        public void AddAssociationById(string childId)
        {
            AddRow(childId);
        }

        /// <summary>
        /// No duplicate check is made: adding a child that is already associated adds a second row.
        /// The parent column stays empty until Save.
        /// </summary>
        internal DataRow AddRow(string childId)
        {
            DataRow row = Associations.NewRow();
            row[_childColumn] = childId;
            row[_childNameColumn] = ChildName(childId);
            Associations.Rows.Add(row);
            return row;
        }

        public void AddAssociationByName(string childName)
        {
            string childId = ChildId(childName);
            if (childId == null)
                throw new ArgumentException("No " + _childEntity + " named " + childName, "childName");
            AddRow(childId);
        }

        public void RemoveAssociationById(string childId)
        {
            DataRow row = Find(childId);
            // Deleting an added row drops it from the table; deleting a stored row marks it for
            // removal by the next update.
            if (row != null)
                row.Delete();
        }

        public void RemoveAssociationByName(string childName)
        {
            RemoveAssociationById(ChildId(childName));
        }

        /// <summary>Stores the changed associations under the parent's id.</summary>
        internal void Save(string parentId)
        {
            // Only added rows get the id, because stored rows already carry it.
            foreach (DataRow row in Associations.Rows)
            {
                if (row.RowState == DataRowState.Added)
                    row[_parentColumn] = parentId;
            }
            _entityService.UpdateEntity(_data);
        }

        /// <summary>Removes every association of the parent (when the parent is deleted).</summary>
        internal void DeleteAll()
        {
            foreach (DataRow row in Associations.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                    row.Delete();
            }
            _entityService.UpdateEntity(_data);
        }
    }
}
