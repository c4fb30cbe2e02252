using System;

namespace VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    /// <summary>
    /// ManageARDepositItemViewModelView
    /// </summary>
    public interface IManageARDepositItemViewModelView
    {
        /// <summary>
        /// This method is called to show an error message on the screen.
        /// </summary>
        void ShowErrorMessage(string message);

        /// <summary>
        /// This method is called to show a notification message on the screen.
        /// </summary>
        void ShowMessage(string message);

        /// <summary>
        /// This method is called to handle the exception occurred and display an 
        /// appropriate message to the user.
        /// </summary>
        void HandleException(Exception ex);

        /// <summary>
        /// This method is called to launch the Payment dialog view.
        /// </summary>
        bool ShowPaymentView(PaymentViewModel viewmodel);

        /// <summary>
        /// This method is called to launch the Link dialog view.
        /// </summary>
        bool LaunchLinkDialog(ARDepositItemLinkViewModel viewmodel);
    }
}
