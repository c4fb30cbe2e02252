using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingUI.AffordableCareAct.Services
{
    /// <summary>
    /// This interface contains methods for interacting with the PR System Pay data.
    /// </summary>
    public interface IPRSystemPayService
    {
        /// <summary>
        /// Gets all system pays.
        /// </summary>
        IEnumerable<PRSPay> GetSystemPays();
    }
}
