using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Services;

namespace VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    /// <summary>
    /// IARCashReceiptDistributionService contains methods that create AR Distribution records from Cash Receipts
    /// </summary>
    public interface IARCashReceiptDistributionService
    {
        /// <summary>
        /// Takes the distribution by ref so the caller keeps any changes made to it, and also
        /// returns a distribution.
        /// </summary>
        ARDistribution CreateDistributionForCashReceipt(ARDepositItem depositItem, ARActivity activity, ref ARDistribution dist, double appliedAmt, string customerGLPrefix);
    }
}
