/*
 * Lets the view model that creates receivable electronic payments show errors, messages and
 * exceptions through its view.
 */
using System;

namespace VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    /// <summary>
    /// The interface for ManageReceivableElectronicPayWindow class.
    /// </summary>
    public interface ICreateNewREPViewModelView
    {
        void ShowErrorMessage(string message);
        void ShowMessage(string message);
        void HandleException(Exception ex);
    }
}
