// Stands in for the AOF framework's Sage.Business.AOF.IEntityUpdater: custom code that saves an entity instead of the plain update.
using System.Collections;
using System.Data;

namespace Sage.Business.AOF
{
    public interface IEntityUpdater
    {
        void UpdateEntity(IEntityService entityService, DataSet entity, Hashtable parameters);
    }
}
