using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Derived contract item access; Initialize fills in default values on a new entity and is
    /// meant to run before Add.
    /// </summary>
    public interface ICNContractItemDerivedRepository
    {
        /// <summary>
        /// This function initializes the default values
        /// </summary>
        /// <param name="entity">CNContractItemDerived entity</param>
        void Initialize(CNContractItemDerived entity);

        /// <summary>
        /// This function returns the CNContractItemDerived entity by the primary key
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        CNContractItemDerived Get(CNContractItemDerivedKey key);

        /// <summary>
        /// This function adds a new entity
        /// </summary>
        /// <param name="entity"></param>
        void Add(CNContractItemDerived entity);
    }
}
