/*
 * Wraps a PJFRPayrollTime with its PRMEmployee record, rather than the PJContact that the other
 * observation wrappers use.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PJFRPayrollTimeFull : PJFRObservationBase<PJFRPayrollTime, PJFRPayrollTimeKey>
    {
        #region Public Properties
        public PRMEmployee Employee { get; set; }
        public PJFRPayrollTime PayrollTime { get; set; }
        #endregion Public Properties
        #region Public Methods
        /// <summary>
        /// Read-only alias of PayrollTime.
        /// </summary>
        public override PJFRPayrollTime Entity { get => PayrollTime; }
        #endregion Public Methods
    }
}
