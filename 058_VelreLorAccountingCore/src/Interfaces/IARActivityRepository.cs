using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Minimal AR activity contract offering only lookup by key and add; it has no update or
    /// remove.
    /// </summary>
    public interface IARActivityRepository
    {
        /// <summary>
        /// This Function will retrieve an ARActivity entity with key to find
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>        
        ARActivity Get(ARActivityKey key);

        /// <summary>
        /// This function adds an Entity to the data set
        /// </summary>
        /// <param name="entity"></param>
        void Add(ARActivity entity);
    }
}
