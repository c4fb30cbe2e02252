/*
 * Defines an untyped repository base and a unit of work that registers or unregisters repositories
 * and saves a list of entities. The object-typed add, remove and update members let code act on
 * any repository without knowing its entity type.
 */
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface IRepository
    {
        string QualifiedName { get; }
        void ObjectAdd(object entity);
        void ObjectRemove(object entity);
        void ObjectUpdate(object entity);
        void OpenSession(string dataFolder, int fileNum);
    }

    public interface IRepositoryUnitOfWork
    {
        void RegisterRepository(IRepository repository);
        void UnRegisterRepository(IRepository repository);
        void Save(List<IEntityBase> entities);
    }
}
