using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Read-only lookup of a single contract by its string key.
    /// </summary>
    public interface ICNContractRepository
    {
        /// <summary>
        /// This function retrieves a particular CNContractentity, given its primary key
        /// </summary>
        /// <param name="key">The CNContract primary key value</param>
        CNContract Get(string key);
    }
}
