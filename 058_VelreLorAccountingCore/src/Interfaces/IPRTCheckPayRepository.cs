using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// The repository for the <see cref="PRTCheckPay"/> entities
    /// </summary>
    public interface IPRTCheckPayRepository : IEnhancedRepository<PRTCheckPay, PRTCheckPayKey>
    {

        /// <summary>
        /// Gets all of the Employee Check Pays
        /// </summary>
        /// <param name="employee">the Employee ID</param>
        /// <returns>The employee check pays</returns>
        IEnumerable<PRTCheckPay> GetEmployeeCheckPays(string employee);

    }
}
