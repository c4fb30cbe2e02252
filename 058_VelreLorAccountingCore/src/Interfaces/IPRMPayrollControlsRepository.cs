using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// A repository to query the PRMPayrollControls repository
    /// </summary>
    public interface IPRMPayrollControlsRepository : IHeaderRepository<PRMPayrollControls>
    {
        /// <summary>
        /// Get the next available batch number and increment the batch control value. Value is returned in xxxxxxxvyyyyyyy format
        /// </summary>
        /// <returns>The next double value in xxxxxxxvyyyyyyy format</returns>
        string GetBatchAndIncrement();
    }
}
