/*
 * Minimal repository contract: qualified name, entity initialization, and opening a session on a
 * data folder and file number.
 */
namespace VelreLor.AccountingCore.Interfaces
{
    public interface IPJRepositoryBase<TEntity, in TPrimaryKey> where TEntity : IEntityBase<TPrimaryKey>
    {
        string QualifiedName { get; }

        void Initialize(TEntity entity);

        void OpenSession(string dataFolder, int fileNum);
    }
}
