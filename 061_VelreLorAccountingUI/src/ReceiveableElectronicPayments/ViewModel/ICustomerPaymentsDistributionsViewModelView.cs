using System;

namespace VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    /// <summary>
    /// The interface for CustomerPaymentsDistributionsViewModel class.
    /// </summary>
    public interface ICustomerPaymentsDistributionsViewModelView
    {
        ///<summary>
        ///This method is called to show an error message on the screen.
        ///</summary>
        void ShowErrorMessage(string message);

        ///<summary>
        ///This method is called to show a notification message on the screen.
        ///</summary> 
        void ShowMessage(string message);

        /// <summary>
        /// Returns true when the user answers yes to the prompt.
        /// </summary>
        bool ShowMessagePrompt(string message, string caption);

        ///<summary>
        ///This method is called to handle the exception occurred and display an 
        ///appropriate message to the user.
        ///</summary> 
        void HandleException(Exception ex);

        ///<summary>
        ///This method is used to request the view to update the distribution methods in case values are changed externally. 
        ///</summary> 
        void UpdateAllocations();

        ///<summary>
        ///This method is used to request the view to close the dialog window. 
        ///</summary>
        ///<param name="success">Relays status in current process. True if no failures have encountered during process.</param>
        void CloseDialog(bool success);
    }
}
