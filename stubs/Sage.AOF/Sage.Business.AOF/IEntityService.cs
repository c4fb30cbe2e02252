// Stands in for the AOF framework's Sage.Business.AOF.IEntityService: reads and saves entities by entity and operation name.
using System.Collections;
using System.Data;
using Sage.AOF;

namespace Sage.Business.AOF
{
    public interface IEntityService
    {
        DataSet GetEntity(string entityName, string operationSet, bool readOnly);
        DataSet GetEntity(string entityName, string operationSet, Hashtable parameters);
        DataSet GetEntity(string entityName, string operationSet, Hashtable parameters, bool readOnly);
        DataSet GetEntity(string entityName, string operationSet, WorkingSet workingSet, bool readOnly);
        DataSet GetEntity(string entityName, string operationSet, Hashtable parameters, WorkingSet workingSet,
            bool readOnly, bool useLocks, bool skipBuilder, bool skipCache, string[] tableNames);
        void UpdateEntity(DataSet entity);
        void UpdateEntity(DataSet entity, Hashtable parameters);
        void UpdateEntity(DataSet entity, Hashtable parameters, WorkingSet workingSet, bool skipUpdater);
    }
}
