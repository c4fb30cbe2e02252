// Stands in for the AOF framework's Sage.Business.AOF.EntityServiceFactory: the entity service of a session.
using Sage.AOF;

namespace Sage.Business.AOF
{
    public static class EntityServiceFactory
    {
        public static IEntityService Create(ISession session)
        {
            return new SageEntityService(session);
        }
    }
}
