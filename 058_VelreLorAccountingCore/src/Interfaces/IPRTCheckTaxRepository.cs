using VelreLor.AccountingCore.Entities;
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// The repository for the <see cref="PRTCheckTax"/> entities
    /// </summary>
    public interface IPRTCheckTaxRepository : IEnhancedRepository<PRTCheckTax, PRTCheckTaxKey>
    {

        /// <summary>
        /// Gets all of the Employee CheckTaxes
        /// </summary>
        /// <param name="employee">the Employee ID</param>
        /// <returns>The employee check taxes</returns>
        IEnumerable<PRTCheckTax> GetEmployeeCheckTaxes(string employee);

        /// <summary>
        /// A null periodEndDate is allowed. The sequence, tax level and tax ID narrow the lookup to
        /// one tax row of one check.
        /// </summary>
        PRTCheckTax GetEmployeeCheckTax(string employee, DateTime? periodEndDate, short checkSequence, short taxLevel, string taxId);

    }
}
