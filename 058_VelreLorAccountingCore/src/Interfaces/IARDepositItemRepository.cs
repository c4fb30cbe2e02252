using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Deposit item access. The customer and amount queries come in three forms: all items, only
    /// items with linked documents, and only items without them. Callers choose the form that
    /// matches the linkage they need. Each takes a single amount even though its summary speaks of
    /// an amount range.
    /// </summary>
    public interface IARDepositItemRepository
    {
        /// <summary>
        /// This function will retrieve all of the associated ARDepositItem for a deposit
        /// </summary>
        /// <param name="deposit"></param>
        /// <returns></returns>
        IEnumerable<ARDepositItem> GetItemsForDeposit(ARDepositKey deposit);

        /// <summary>
        /// This function will retrieve all of the associated ARDepositItem for a customer within a given amount range, with or without linked documents
        /// </summary>
        /// <param name="customer"></param>
        /// <param name="amount"></param>
        /// <returns></returns>
        IEnumerable<ARDepositItem> GetItemsForCustomerAndAmount(string customer, double amount);

        /// <summary>
        /// This function will retrieve all of the associated ARDepositItem for a customer within a given amount range, WITH linked documents
        /// </summary>
        /// <param name="customer"></param>
        /// <param name="amount"></param>
        /// <returns></returns>
        IEnumerable<ARDepositItem> GetLinkedItemsForCustomerAndAmount(string customer, double amount);

        /// <summary>
        /// This function will retrieve all of the associated ARDepositItem for a customer within a given amount range, WITHOUT linked documents
        /// </summary>
        /// <param name="customer"></param>
        /// <param name="amount"></param>
        /// <returns></returns>
        IEnumerable<ARDepositItem> GetUnlinkedItemsForCustomerAndAmount(string customer, double amount);

        /// <summary>
        /// This function will retrieve an ARDepositItem entity with key to find
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        ARDepositItem Get(ARDepositItemKey key);

        /// <summary>
        /// This function adds an Entity to the data set
        /// </summary>
        /// <param name="entity"></param>
        void Add(ARDepositItem entity);
    }
}
