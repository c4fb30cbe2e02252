using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Repositories;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// A repository to query the PRSPay repository.
    /// All methods must be overridden to set and open OwnerPath.
    /// </summary>
    public interface IPRSPayRepository : IEnhancedRepository<PRSPay, PRSPayKey>
    {
        /// <summary>
        /// Retrieves all defined pay codes from the PRSPay entity
        /// </summary>
        /// <returns></returns>
        IEnumerable<PRSPay> GetList();

        /// <summary>
        /// Retrieves the first <code>take</code> PRSPay entities defined
        /// </summary>
        /// <param name="take">the number of payIds to take</param>
        /// <returns></returns>
        IEnumerable<PRSPay> GetList(int take);

        /// <summary>
        /// Gets the list of PRSPay where the pay type is less than value and the salary boolean is equal to the given boolean
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        IEnumerable<PRSPay> GetListWherePayTypeLessThanValueAndSalaryBoolean(int value, bool salary);

        /// <summary>
        /// Gets the list of PRSPay defined with the PayType property not equal to 2
        /// </summary>
        /// <param name="hasDefaultCategory">True if the calling object has default category defined, false otherwise</param>
        /// <returns></returns>
        IEnumerable<PRSPay> GetPayIDSelectList(bool hasDefaultCategory);

    }
}
