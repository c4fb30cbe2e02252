// Stands in for the AOF framework's data engine (Sage.Business.AOF.SageEntityService): entities live in memory, one DataSet per entity; an operation names its entity and may name a builder and an updater.
using System;
using System.Collections;
using System.Data;
using Sage.AOF;

namespace Sage.Business.AOF
{
    public class SageEntityService : IEntityService
    {
        private class Operation
        {
            public string EntityName;
            public IEntityBuilder Builder;
            public IEntityUpdater Updater;
        }

        private static readonly Hashtable _operations = Hashtable.Synchronized(new Hashtable());
        private static readonly Hashtable _entities = Hashtable.Synchronized(new Hashtable());

        private readonly ISession _session;

        public SageEntityService(ISession session)
        {
            _session = session;
        }

        public ISession Session { get { return _session; } }

        /// <summary>Defines an operation of an entity (what the AOF metadata holds); the entity's data starts as <paramref name="schema"/>'s tables and rows.</summary>
        public static void DefineOperation(string operationName, string entityName, DataSet schema, IEntityBuilder builder, IEntityUpdater updater)
        {
            _operations[operationName] = new Operation { EntityName = entityName, Builder = builder, Updater = updater };
            if (schema != null && !_entities.ContainsKey(entityName))
                _entities[entityName] = schema.Copy();
        }

        public static object CreateComponentFromName(string componentName)
        {
            Type type = Type.GetType(componentName, false);
            if (type == null)
            {
                foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    type = assembly.GetType(componentName, false);
                    if (type != null)
                        break;
                }
            }
            if (type == null)
                throw new TypeLoadException("No component named " + componentName);
            return Activator.CreateInstance(type);
        }

        public string GetEntityNameForOperationName(string operationName)
        {
            return GetOperation(operationName).EntityName;
        }

        private static Operation GetOperation(string operationName)
        {
            Operation op = _operations[operationName] as Operation;
            if (op == null)
                throw new ArgumentException("Unknown operation " + operationName, "operationName");
            return op;
        }

        public DataSet GetEntity(string entityName, string operationSet, bool readOnly)
        {
            return GetEntity(entityName, operationSet, null, null, readOnly, false, false, false, null);
        }

        public DataSet GetEntity(string entityName, string operationSet, Hashtable parameters)
        {
            return GetEntity(entityName, operationSet, parameters, null, false, false, false, false, null);
        }

        public DataSet GetEntity(string entityName, string operationSet, Hashtable parameters, bool readOnly)
        {
            return GetEntity(entityName, operationSet, parameters, null, readOnly, false, false, false, null);
        }

        public DataSet GetEntity(string entityName, string operationSet, WorkingSet workingSet, bool readOnly)
        {
            return GetEntity(entityName, operationSet, null, workingSet, readOnly, false, false, false, null);
        }

        public DataSet GetEntity(string entityName, string operationSet, Hashtable parameters, WorkingSet workingSet,
            bool readOnly, bool useLocks, bool skipBuilder, bool skipCache, string[] tableNames)
        {
            Operation op = _operations[operationSet] as Operation;
            if (!skipBuilder && op != null && op.Builder != null)
                return op.Builder.BuildEntityData(this, entityName, operationSet, parameters, workingSet, readOnly, useLocks);

            DataSet stored = _entities[entityName] as DataSet;
            if (stored == null)
                throw new ArgumentException("Unknown entity " + entityName, "entityName");
            DataSet result = stored.Clone();
            result.DataSetName = entityName;
            // The store's keys only locate rows on update; callers get unconstrained tables.
            foreach (DataTable table in result.Tables)
            {
                table.PrimaryKey = new DataColumn[0];
                table.Constraints.Clear();
            }
            lock (stored)
            {
                foreach (DataTable table in stored.Tables)
                {
                    if (tableNames != null && Array.IndexOf(tableNames, table.TableName) < 0)
                        continue;
                    foreach (DataRow row in table.Rows)
                    {
                        if (Matches(row, parameters))
                            result.Tables[table.TableName].ImportRow(row);
                    }
                }
            }
            result.AcceptChanges();
            return result;
        }

        // Query by example: "@Name" parameters and the columns of a parameter row select the rows whose same-named columns are equal.
        private static bool Matches(DataRow row, Hashtable parameters)
        {
            if (parameters == null)
                return true;
            DataColumnCollection columns = row.Table.Columns;
            foreach (DictionaryEntry entry in parameters)
            {
                string name = entry.Key.ToString();
                DataRow example = entry.Value as DataRow;
                if (example != null)
                {
                    foreach (DataColumn column in example.Table.Columns)
                    {
                        if (columns.Contains(column.ColumnName) && !Equals(row[column.ColumnName], example[column]))
                            return false;
                    }
                }
                else if (name.StartsWith("@") && columns.Contains(name.Substring(1)) && !Equals(row[name.Substring(1)], entry.Value))
                {
                    return false;
                }
            }
            return true;
        }

        public void UpdateEntity(DataSet entity)
        {
            UpdateEntity(entity, null, null, false);
        }

        public void UpdateEntity(DataSet entity, Hashtable parameters)
        {
            UpdateEntity(entity, parameters, null, false);
        }

        public void UpdateEntity(DataSet entity, Hashtable parameters, WorkingSet workingSet, bool skipUpdater)
        {
            Operation updaterOp = null;
            foreach (Operation op in _operations.Values)
            {
                if (op.EntityName == entity.DataSetName && op.Updater != null)
                    updaterOp = op;
            }
            if (!skipUpdater && updaterOp != null)
            {
                updaterOp.Updater.UpdateEntity(this, entity, parameters);
                return;
            }

            DataSet stored = _entities[entity.DataSetName] as DataSet;
            if (stored == null)
                throw new ArgumentException("Unknown entity " + entity.DataSetName, "entity");
            lock (stored)
            {
                foreach (DataTable changed in entity.Tables)
                {
                    DataTable target = stored.Tables[changed.TableName];
                    if (target == null)
                        continue;
                    foreach (DataRow row in changed.Rows)
                    {
                        switch (row.RowState)
                        {
                            case DataRowState.Added:
                                DataRow added = target.NewRow();
                                CopyValues(row, DataRowVersion.Current, added);
                                target.Rows.Add(added);
                                break;
                            case DataRowState.Modified:
                                DataRow found = FindOriginal(target, row);
                                if (found == null)
                                    throw new DataUpdateException("", new DBConcurrencyException());
                                CopyValues(row, DataRowVersion.Current, found);
                                break;
                            case DataRowState.Deleted:
                                DataRow gone = FindOriginal(target, row);
                                if (gone != null)
                                    target.Rows.Remove(gone);
                                break;
                        }
                    }
                }
                stored.AcceptChanges();
            }
            entity.AcceptChanges();
        }

        private static void CopyValues(DataRow source, DataRowVersion version, DataRow target)
        {
            foreach (DataColumn column in source.Table.Columns)
            {
                if (target.Table.Columns.Contains(column.ColumnName))
                    target[column.ColumnName] = source[column, version];
            }
        }

        // A row is found by its key columns where the table has a key, else by all its original values.
        private static DataRow FindOriginal(DataTable target, DataRow changed)
        {
            foreach (DataRow candidate in target.Rows)
            {
                bool same = true;
                foreach (DataColumn column in changed.Table.Columns)
                {
                    bool compared = target.PrimaryKey.Length == 0 || Array.Exists(target.PrimaryKey, k => k.ColumnName == column.ColumnName);
                    if (compared && target.Columns.Contains(column.ColumnName) && !Equals(candidate[column.ColumnName], changed[column, DataRowVersion.Original]))
                    {
                        same = false;
                        break;
                    }
                }
                if (same)
                    return candidate;
            }
            return null;
        }
    }
}
