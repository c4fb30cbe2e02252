using VelreLor.AccountingCore.Properties;
using System;

namespace VelreLor.TimeEntryServices.Helper
{
    /// <summary>
    /// For conversion pseudo enum pay type
    /// </summary>
    public class PRSPayTypeHelper : IPRSPayTypeHelper
    {
        /// <summary>
        /// Converts a short to its corresponding status string
        /// </summary>
        /// <param name="index">Status short to convert</param>
        /// <returns>Status description</returns>
        public string Convert(short index)
        {
            // Only codes 1 to 6 are known; zero and any other value throw instead of returning a
            // blank text.
            switch (index)
            {
                case 1:
                    return "Regular";
                case 2:
                    return "Overtime";
                case 3:
                    return "Other";
                case 4:
                    return "Reimbursement";
                case 5:
                    return "Accrual";
                case 6:
                    return "Cash fringe";
                default:
                    throw new InvalidOperationException(ValidationMessages.InvalidFormat);
            }
        }
    }
}
