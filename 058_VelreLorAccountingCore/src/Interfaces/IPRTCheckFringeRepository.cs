using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// The repository for the <see cref="PRTCheckFringe"/> entities
    /// </summary>
    public interface IPRTCheckFringeRepository : IEnhancedRepository<PRTCheckFringe, PRTCheckFringeKey>
    {

        /// <summary>
        /// Gets all of the Employee Check Fringes
        /// </summary>
        /// <param name="employee">the Employee ID</param>
        /// <returns>The employee check Fringes</returns>
        IEnumerable<PRTCheckFringe> GetEmployeeFringes(string employee);
        
    }
}
