namespace VelreLor.AccountingUI.ReceiveableElectronicPayments
{
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Sage.AOF;
    using VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel;
    using VelreLor.AccountingUI.Properties;
    using Sage.Data.CRE;
    using Sage.Diagnostics;
    using Sage.Diagnostics.Framework;
    using Sage.Windows.Forms.Controls;
    using Telerik.Windows.Controls;
    using Telerik.Windows.Controls.GridView;

    /// <summary>
    /// Interaction logic for CustomerPaymentsDistributionsView.xaml
    /// </summary>
    public partial class CustomerPaymentsDistributionsView : Window, ICustomerPaymentsDistributionsViewModelView
    {
        public CustomerPaymentsDistributionsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles ViewModel errors
        /// </summary>
        /// <param name="message">Message to be displayed.</param>
        public void ShowErrorMessage(string message)
        {
            MessageBox.Show(message, Properties.Resources.IDS_ERROR_CAPTION, MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>
        /// Handles ViewModel message prompts
        /// </summary>
        /// <param name="message">Message to be displayed.</param>
        public void ShowMessage(string message)
        {
            MessageBox.Show(message, Properties.Resources.IDS_INFORMATION_CAPTION, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// Request confirmation from the user.
        /// </summary>
        /// <param name="message">Prompt message.</param>
        /// <param name="caption">Prompt dialog caption.</param>
        /// <returns>True to continue process.</returns>
        public bool ShowMessagePrompt(string message, string caption)
        {
            // Only Yes counts as consent; No or closing the box returns false.
            return (MessageBox.Show(message, caption, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes);
        }

        /// <summary>
        /// (Required by ICustomerPaymentsDistributionsViewModelView)
        /// Gets or sets the caption to be used when handling exceptions.
        /// </summary>
        public string MessageCaption { get; set; }

        /// <summary>
        /// Handles all unexpected exceptions, otherwise notify with exception.
        /// </summary>
        /// <param name="ex">The exception to be handled.</param>
        public void HandleException(Exception ex)
        {
            // handles known and specified application or data exceptions
            if (!ReportErrorExceptionHandler.HandleException(ex, Constants.DataAccessExceptionHandler,
                this.MessageCaption, TaskMessageBox.ReportError) && !new PervasiveExceptionHandler().HandleException(ex,
                this.MessageCaption, TaskMessageBox.ReportError))
            {
                ErrorTrace.WriteLine(this, "Unexpected exception, {0}. {1}", ex.GetType().ToString(), ex.Message);
                // Unhandled exceptions are shown to the user rather than rethrown, so a failure
                // inside the dialog does not tear it down.
                this.ShowErrorMessage("Unexpected error: " + ex.Message);
            }
        }

        /// <summary>
        /// Click event handler for Cancel Button
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">The event arguments</param>
        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The distributions for the selected transaction has changed
        /// </summary>
        public void UpdateAllocations()
        {
            // Recomputes the grid's totals, which do not refresh by themselves when the view model
            // changes allocations.
            this.gridDistributions.CalculateAggregates();
        }

        /// <summary>
        /// Close the dialog with the given success result.
        /// </summary>
        /// <param name="success">Dialog success result.</param>
        public void CloseDialog(bool success)
        {
            // Setting DialogResult closes a window shown with ShowDialog; it throws if the window
            // was not opened that way.
            this.DialogResult = success;
            this.Close();
        }

        /// <summary>
        /// Loaded event handler.
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">The event arguments</param>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // The maximized state saved when the window last closed is restored before the view
            // model is attached.
            if (Settings.Default.SPSDistributionsMaximized)
            {
                this.WindowState = WindowState.Maximized;
            }

            CustomerPaymentsDistributionsViewModel viewModel = this.DataContext as CustomerPaymentsDistributionsViewModel;
            if (viewModel == null)
            {
                // Without this view model the busy handler is never attached and the view model
                // never learns of this window.
                return;
            }

            viewModel.View = this;
            // While busy the whole window is disabled and shows a wait cursor; a null cursor
            // restores the default. The handler is never detached, so it lives as long as the view
            // model holds it.
            viewModel.IsBusy += (o, busyArgs) =>
                {
                    this.Cursor = busyArgs.Value ? Cursors.Wait : null;
                    this.IsEnabled = !busyArgs.Value;
                };
        }

        /// <summary>
        /// Closing event handler.
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">The event arguments</param>
        private void OnClosing(object sender, CancelEventArgs e)
        {
            // Only maximized or not is saved; a minimized window at closing is stored as not
            // maximized.
            Settings.Default.SPSDistributionsMaximized = this.WindowState == WindowState.Maximized;
            Settings.Default.Save();
        }

        /// <summary>
        /// PreviewKeyDown event handler for the RadMaskedCurrencyInput controls
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">The event arguments</param>
        private void OnRadMaskedCurrencyInputPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (sender is RadMaskedCurrencyInput && e.Key == Key.Return)
            {
                e.Handled = true;
                // Return is consumed so the grid does not also act on it; the committed edit then
                // reaches the view model and the totals can update.
                this.gridDistributions.CommitEdit();
            }
        }
    }
}
