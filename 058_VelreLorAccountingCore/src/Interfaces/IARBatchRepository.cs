using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Minimal AR batch contract offering only lookup by key and add; it has no update or remove.
    /// </summary>
    public interface IARBatchRepository
    {
        /// <summary>
        /// This function will retrieve an ARBatch entity with key to find
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>        
        ARBatch Get(ARBatchKey key);

        /// <summary>
        /// This function adds an Entity to the data set
        /// </summary>
        /// <param name="entity"></param>
        void Add(ARBatch entity);
    }
}
