/*
 * Lists the callbacks that the hour allocation view model uses to ask its view for messages,
 * confirmations, exception handling, footer total refreshes and help.
 */
using System;

namespace VelreLor.AccountingUI.AffordableCareAct.ViewModel
{
    /// <summary>
    /// The interface for AffordableCareActHourAllocations class.
    /// </summary>
    public interface IAffordableCareActHourAllocationsViewModelView
    {
        void ShowMessage(string message);
        void ShowError(string message);
        /// <summary>
        /// Returns the user's answer to a message shown with a caption.
        /// </summary>
        bool ShowConfirmation(string message, string caption);
        void HandleException(Exception ex);
        void LogExceptionAndStackTrace(Exception ex);
        void UpdateFooterTotals();
        void ShowHelp(string helpTopic);
    }
}
