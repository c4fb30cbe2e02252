using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    /// <summary>
    /// The interface for ARPaymentLinkViewModel class.
    /// </summary>
    public interface IARPaymentLinkViewModelView
    {
        /// <summary>
        /// This method is called to show a notification message on the screen.
        /// </summary>
        void ShowMessage(string message, bool error = false);

        /// <summary>
        /// The key passed here tells the caller which deposit item the link dialog chose.
        /// </summary>
        void CloseView(ARDepositItemKey key);
    }
}
