using System;
using VelreLor.AccountingCore.DTO.Enum;

namespace VelreLor.AccountingServices.Helpers
{
    /// <summary>
    /// Turns a job's billing method, as the views show it, into its JobBillingMethods number.
    /// </summary>
    public class BillingMethodHelper
    {
        /// <summary>
        /// Returns the JobBillingMethods number of the text (spaces and case ignored, so "Quick bill" is 1), or 0 when it names none.
        /// </summary>
        public int StringToConstant(string billingMethod)
        {
            JobBillingMethods method;
            var name = (billingMethod ?? string.Empty).Replace(" ", string.Empty);
            return Enum.TryParse(name, true, out method) && Enum.IsDefined(typeof(JobBillingMethods), method) ? (int)method : 0;
        }
    }
}
