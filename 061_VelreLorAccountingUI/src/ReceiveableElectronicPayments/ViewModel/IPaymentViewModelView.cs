using System;

namespace VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    /// <summary>
    /// The interface for PaymentViewModel class.
    /// </summary>
    public interface IPaymentViewModelView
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
        /// Returns true when the user accepts the message.
        /// </summary>
        bool ShowMessageWithResult(string message);

        /// <summary>
        /// This method is called to handle the exception occurred and display an 
        /// appropriate message to the user.
        /// </summary> 
        void HandleException(Exception ex);
    }
}
