namespace VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    /// <summary>
    /// The interface for ManageReceivableElectronicPayWindow class.
    /// </summary>
    public interface IManageREPViewModelView
    {
        /// <summary>
        /// Closes the manage window from the view model.
        /// </summary>
        void CloseWindow();
        void ShowHelp(string helpTopic);
    }
}
