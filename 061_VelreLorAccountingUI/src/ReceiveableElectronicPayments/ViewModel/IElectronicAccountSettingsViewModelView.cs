using System;

namespace VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    /// <summary>
    /// Lets the electronic account settings view model show messages and errors through the view.
    /// </summary>
    public interface IElectronicAccountSettingsViewModelView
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
    }
}
