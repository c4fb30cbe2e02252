using VelreLor.AccountingCore.Entities;

namespace VelreLor.TimeEntryServices.Interfaces.Validators
{
    /// <summary>
    /// Checks a payroll transaction entity rather than a DTO, together with the presence of the
    /// data files it relies on.
    /// </summary>
    public interface IPRTransactionValidator
    {
        /// <summary>
        /// Validate the required transaction parameters
        /// </summary>
        /// <param name="transaction">transaction object</param>
        void ValidatePRTransaction(PRTransaction transaction);
        /// <summary>
        /// Check if the Job has Company and Job data files.
        /// </summary>
        void VerifyDataFilesExist();
    }

}
