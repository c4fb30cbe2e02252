using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// The repository for the <see cref="PRTCheckDeduct"/> entities
    /// </summary>
    public interface IPRTCheckDeductRepository : IEnhancedRepository<PRTCheckDeduct, PRTCheckDeductKey>
    {

        /// <summary>
        /// Gets all of the Employee Check Deducts
        /// </summary>
        /// <param name="employee">the Employee ID</param>
        /// <returns>The employee check deducts</returns>
        IEnumerable<PRTCheckDeduct> GetEmployeeDeducts(string employee);
        
    }
}
