// Stands in for the AOF framework's data engine (Sage.Business.AOF.SageEntityService): entities live in memory, one DataSet per entity; an operation names its entity and may name its tables, the columns its parameters select on, a builder and an updater. All of it comes from the AOF metadata beside the program.
using System;
using System.Collections;
using System.Data;
using System.IO;
using Sage.AOF;

namespace Sage.Business.AOF
{
    public class SageEntityService : IEntityService
    {
        private class Operation
        {
            public string EntityName;
            public string[] Tables;
            public Hashtable Parameters = new Hashtable();
            public IEntityBuilder Builder;
            public IEntityUpdater Updater;
        }

        private static readonly Hashtable _operations = Hashtable.Synchronized(new Hashtable());
        private static readonly Hashtable _entities = Hashtable.Synchronized(new Hashtable());
        private static readonly Lazy<DataSet> _metaData = new Lazy<DataSet>(LoadMetaData);

        private readonly ISession _session;

        public SageEntityService(ISession session)
        {
            _session = session;
            // The first service of the process reads the metadata, which defines the operations and entities.
            _ = _metaData.Value;
        }

        public ISession Session { get { return _session; } }

        // The entities live in the process; a service holds nothing of its own to release.
        public void Dispose()
        {
        }

        /// <summary>The AOF metadata beside the program, read once per process: MetaData.xml and each part's
        /// &lt;assembly&gt;.MetaData.xml (DataSet XML with its schema inline), merged into one DataSet.</summary>
        public static DataSet MetaData { get { return _metaData.Value; } }

        // Its "Operation" rows define the operations (Name, Entity; optional Tables and Parameters, space-separated,
        // a parameter as "@Name=Column"; Builder, Updater, and Schema, a type whose static Schema(entity) gives the
        // entity's empty data set); a table named "Entity.Table" holds first rows of that table of the entity (it is the
        // table where the entity has no schema).
        private static DataSet LoadMetaData()
        {
            DataSet metaData = new DataSet("MetaData");
            // Beside the program: its folder, or the bin folder of a web application.
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, AppDomain.CurrentDomain.RelativeSearchPath ?? "");
            foreach (string file in Directory.GetFiles(folder, "*MetaData.xml"))
            {
                DataSet part = new DataSet();
                part.ReadXml(file);
                metaData.Merge(part);
            }
            DataRow[] operations = metaData.Tables.Contains("Operation") ? metaData.Tables["Operation"].Select() : new DataRow[0];
            foreach (DataRow row in operations)
            {
                Operation op = new Operation { EntityName = Value(row, "Entity") };
                if (Value(row, "Tables") != null)
                    op.Tables = Value(row, "Tables").Split(' ');
                foreach (string parameter in (Value(row, "Parameters") ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    op.Parameters[parameter.Split('=')[0]] = parameter.Split('=')[1];
                if (Value(row, "Builder") != null)
                    op.Builder = (IEntityBuilder)CreateComponentFromName(Value(row, "Builder"));
                if (Value(row, "Updater") != null)
                    op.Updater = (IEntityUpdater)CreateComponentFromName(Value(row, "Updater"));
                if (Value(row, "Schema") != null && !_entities.ContainsKey(op.EntityName))
                    _entities[op.EntityName] = Type.GetType(Value(row, "Schema"), true).GetMethod("Schema").Invoke(null, new object[] { op.EntityName });
                _operations[Value(row, "Name")] = op;
            }
            // An entity's rows shipped in the metadata join the table of its schema, or are that table.
            foreach (DataTable table in metaData.Tables)
            {
                int dot = table.TableName.IndexOf('.');
                if (dot < 0)
                    continue;
                string entity = table.TableName.Substring(0, dot);
                DataSet data = _entities[entity] as DataSet ?? new DataSet(entity);
                DataTable copy = table.Copy();
                copy.TableName = table.TableName.Substring(dot + 1);
                if (data.Tables.Contains(copy.TableName))
                    data.Tables[copy.TableName].Merge(copy, false, MissingSchemaAction.Ignore);
                else
                    data.Tables.Add(copy);
                _entities[entity] = data;
            }
            return metaData;
        }

        private static string Value(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) && !row.IsNull(column) ? row[column].ToString() : null;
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
            // A builder gets the caller's working set, else a new one.
            if (!skipBuilder && op != null && op.Builder != null)
                return op.Builder.BuildEntityData(this, entityName, operationSet, parameters, workingSet ?? new WorkingSet(), readOnly, useLocks);

            DataSet stored = _entities[entityName] as DataSet;
            if (stored == null)
                throw new ArgumentException("Unknown entity " + entityName, "entityName");
            string[] tables = tableNames ?? (op == null ? null : op.Tables);
            DataSet result = new DataSet(entityName);
            lock (stored)
            {
                foreach (DataTable table in stored.Tables)
                {
                    if (tables != null && Array.IndexOf(tables, table.TableName) < 0)
                        continue;
                    // The store's keys only locate rows on update; callers get unconstrained tables.
                    DataTable read = table.Clone();
                    read.PrimaryKey = new DataColumn[0];
                    read.Constraints.Clear();
                    foreach (DataRow row in table.Rows)
                    {
                        if (Matches(row, parameters, op))
                            read.ImportRow(row);
                    }
                    result.Tables.Add(read);
                }
            }
            result.AcceptChanges();
            return result;
        }

        // Query by example: "@Name" parameters (or the column the operation gives them) and the columns of a parameter row select the rows whose same-named columns are equal.
        private static bool Matches(DataRow row, Hashtable parameters, Operation op)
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
                else
                {
                    string column = (op == null ? null : op.Parameters[name] as string) ?? (name.StartsWith("@") ? name.Substring(1) : null);
                    if (column != null && columns.Contains(column) && !Equals(row[column], entry.Value))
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
