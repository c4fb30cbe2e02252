using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Minimal AR transaction contract offering only lookup by key and add; it has no update or
    /// remove.
    /// </summary>
    public interface IARTransactionRepository
    {
        /// <summary>
        /// This Function will retrieve an ARTransaction entity with key to find
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>        
        ARTransaction Get(ARTransactionKey key);

        /// <summary>
        /// This function adds an Entity to the data set
        /// </summary>
        /// <param name="entity"></param>
        void Add(ARTransaction entity);
    }
}
