using System;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    /// <summary>
    /// The interface for CustomerPaymentsViewModel class.
    /// </summary>
    public interface ICustomerPaymentsViewModelView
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
        /// Returns true when the user answers yes to the prompt.
        /// </summary>
        bool ShowMessagePrompt(string message, string caption);

        /// <summary>
        /// This method is called to handle the exception occurred and display an 
        /// appropriate message to the user.
        /// </summary> 
        void HandleException(Exception ex);

        /// <summary>
        /// Opens the attachment window for the current payment.
        /// </summary>
        void LaunchAttachmentWindow();

        /// <summary>
        /// Asks the view to refresh the allocation values after they change.
        /// </summary>
        void UpdateAllocations();

        /// <summary>
        /// The key tells the caller which deposit item the dialog worked on.
        /// </summary>
        void CloseDialog(ARDepositItemKey depositItemKey);
    }
}
