// Stands in for the AOF framework's Sage.Business.AOF.IEntityBuilder: custom code that builds an operation's data instead of the plain fetch.
using System.Collections;
using System.Data;
using Sage.AOF;

namespace Sage.Business.AOF
{
    public interface IEntityBuilder
    {
        DataSet BuildEntityData(IEntityService entityService, string entityName, string operationSet,
            Hashtable parameters, WorkingSet sessionState, bool readOnly, bool useLocks);
    }
}
