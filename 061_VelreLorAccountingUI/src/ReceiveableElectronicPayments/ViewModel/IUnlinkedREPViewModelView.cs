/*
 * Lists the callbacks the unlinked payment view model uses for messages, a continue prompt,
 * exception handling and opening dialogs.
 */
using VelreLor.AccountingCore.Entities;
using System;

namespace VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    /// <summary>
    /// The interface for UnlinkedREPViewModelView class.
    /// </summary>
    public interface IUnlinkedREPViewModelView
    {
        void ShowErrorMessage(string message);
        void ShowMessage(string message);
        bool ShouldContinuePrompt(string message);
        void HandleException(Exception ex);
        /// <summary>
        /// Both dialog launchers return the ARDepositItemKey that comes back from the dialog they
        /// open.
        /// </summary>
        ARDepositItemKey LaunchCashPaymentsDialog(CreateCashPaymentViewModel viewModel);
        ARDepositItemKey LaunchARPaymentLinkDialog(ARPaymentLinkViewModel viewModel);
    }
}
