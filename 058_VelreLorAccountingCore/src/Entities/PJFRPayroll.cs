/*
 * Collects the lookup data for payroll entry (cost codes, employees, extras and pay options)
 * alongside the PJFRPayrollTime rows themselves.
 */
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
    public class PJFRPayroll
    {
        #region Public Properties
        public IEnumerable<JCMCostCode> CostCodes { get; set; }
        public IEnumerable<PRMEmployee> Employees { get; set; }
        public IEnumerable<JCMExtra> Extras { get; set; }
        public IEnumerable<PRSPay> PayOptions { get; set; }
        public IEnumerable<PJFRPayrollTime> PayrollTimes { get; set; }
        #endregion Public Properties
    }
}
