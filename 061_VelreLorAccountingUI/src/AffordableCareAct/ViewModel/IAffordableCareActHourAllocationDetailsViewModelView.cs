using System;

namespace VelreLor.AccountingUI.AffordableCareAct.ViewModel
{
    /// <summary>
    /// The interface for AffordableCareActAllocationDetailsDialog class.
    /// </summary>
    public interface IAffordableCareActHourAllocationDetailsViewModelView
    {
        /// <summary>
        /// This method is called to show a notification message on the screen.
        /// </summary>
        void ShowMessage(string message);

        /// <summary>
        /// This method is called to show an error message on the screen.
        /// </summary>
        void ShowError(string message);

        /// <summary>
        /// This method is called to show a message which return a bool that gets the user's response (Yes, No).
        /// </summary>
        /// <returns> true if the user choice is yes otherwise false</returns>
        bool ShowPromptMessage(string message);

        /// <summary>
        /// This method is called to handle the exception occurred and display an 
        /// appropriate message to the user.
        /// </summary>
        void HandleException(Exception ex);

        /// <summary>
        /// This method is used to to log the exception and stack trace.
        /// </summary>
        void LogExceptionAndStackTrace(Exception ex);

        /// <summary>
        /// This used to show "Help dialog" when F1 key pressed or help menu clicked.
        /// </summary>
        /// <param name="helpTopic">the help topic string</param>
        void ShowHelp(string helpTopic);
    }
}
