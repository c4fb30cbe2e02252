namespace VelreLor.AccountingUI.ReceiveableElectronicPayments
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using Sage.AOF;
    using VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel;
    using VelreLor.AccountingUI.Properties;
    using VelreLor.AccountingUI.Utilities;
    using Sage.Data.CRE;
    using Sage.Diagnostics;
    using Sage.Diagnostics.Framework;
    using Sage.Windows.Forms.Controls;

    /// <summary>
    /// Interaction logic for CreateNewREPView.xaml
    /// </summary>
    public partial class CreateNewREPView : UserControl, ICreateNewREPViewModelView
    {
        public CreateNewREPView()
        {
            InitializeComponent();
            // Used as the caption when HandleException reports errors; set after
            // InitializeComponent and may be replaced by the owner.
            this.MessageCaption = "Create New Payment";
        }

        private void CustomerBrowse_Click(object sender, RoutedEventArgs e)
        {
            var viewModel = this.DataContext as CreateNewREPViewModel;
            if (viewModel != null)
            {
                var customer = viewModel.SelectedCustomer;
                // The selector receives the current customer by reference and may replace it; the
                // result is written back so the view model sees the new choice, or the old one if
                // nothing was picked.
                ARCustomerSelector.ShowCustomerSelector(viewModel.ARCustomers, ref customer);
                viewModel.SelectedCustomer = customer;
            }
        }

        private void CustomerDesc_TextBlock_Loaded(object sender, RoutedEventArgs e)
        {
            TextBlock textBlock = sender as TextBlock;
            if (textBlock != null)
            {
                // The label comes from the customer description the view model supplies, so it
                // follows whatever term is configured, with a colon appended.
                textBlock.Text  = ManageREPViewModel.CustomerCustomDesc() + ":";
            }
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
        /// (Required by ICreateNewREPViewModelView)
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
                // Rethrowing with "throw ex" resets the stack trace to this method; exceptions
                // that neither handler claims leave this view, unlike the distributions window,
                // which shows them instead.
                throw ex;
            }
        }

        /// <summary>
        /// Set the view on the CreateNewREPViewModel
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">The event arguments</param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.DataContext != null)
            {
                var viewModel = this.DataContext as CreateNewREPViewModel;
                if (viewModel != null)
                {
                    // The view model reports errors and messages through this reference, so before
                    // Loaded fires it has no view to call.
                    viewModel.View = this;
                }
            }
        }
    }
}
