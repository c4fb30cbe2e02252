/*
 * Shows the grid of unlinked receivable electronic payments and serves as the
 * UnlinkedREPViewModel's view for messages, prompts, exception handling and the dialogs that
 * create a cash receipt or link a payment to an AR deposit item. The view attaches itself to the
 * view model on Loaded, so view calls made before then have no target. Grid layout round-trips
 * through application settings: column order and widths are restored on Loaded, and written back
 * and saved on Unloaded. Toolbar actions run the view model's async commands through one helper
 * that shows a wait cursor while each command runs.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Sage.AOF;
using VelreLor.AccountingCore.Entities;
using VelreLor.MvvmInfrastructure.Commands;
using Sage.Diagnostics;
using Sage.Windows.Forms;
using Sage.Windows.Forms.Controls;
using VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel;
using VelreLor.AccountingUI.Utilities;
using VelreLor.AccountingUI.Properties;
using Telerik.Windows.Controls;

namespace VelreLor.AccountingUI.ReceiveableElectronicPayments
{
    /// <summary>
    /// Interaction logic for UnlinkedREPView.xaml
    /// </summary>
    public partial class UnlinkedREPView : UserControl, IUnlinkedREPViewModelView
    {
        public UnlinkedREPView()
        {
            InitializeComponent();
            // Caption for the yes/no prompts; the error and information boxes use resource
            // captions instead.
            MessageCaption = "Unlinked Payments";
            // Formats the payment date column with the current culture's short date pattern, for
            // example M/d/yyyy under en-US.
            PaymentDateCol.Binding.StringFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
        }

        private void CustomerBrowse_Click(object sender, RoutedEventArgs e)
        {
            UnlinkedREPViewModel paymentsViewModel = this.DataContext as UnlinkedREPViewModel;
            if (paymentsViewModel == null)
                return;

            string customerId = paymentsViewModel.CustomerFilter;
            // The selector updates customerId in place, starting from the current filter.
            ARCustomerSelector.ShowCustomerSelector(paymentsViewModel.ARCustomers, ref customerId);
            // Whatever value comes back, including an empty one, becomes the filter; the payment
            // window instead keeps its customer on an empty result.
            paymentsViewModel.CustomerFilter = customerId;
        }

        void radDateTimePicker_ParseDateTimeValue(object sender, Telerik.Windows.Controls.ParseDateTimeEventArgs args)
        {
            // Same rule as the payment window: the text is lower-cased, and DateTime.MinValue from
            // DateParser means no result, leaving args untouched.
            var sPopDate = args.TextToParse.ToLower();

            var sPopDateParse = DateParser.Parse(sPopDate);
            if (sPopDateParse != DateTime.MinValue)
            {
                args.Result = sPopDateParse;
                args.IsParsingSuccessful = true;
            }
        }

        public string MessageCaption { get; set; }

        public ARDepositItemKey LaunchCashPaymentsDialog(CreateCashPaymentViewModel viewModel)
        {
            // The title follows the button's text when its content is a string, otherwise the
            // fixed fallback.
            CreateCashPaymentWindow window = new CreateCashPaymentWindow()
            {
                Owner = this.ParentOfType<ManageReceivableElectronicPayWindow>(),
                DataContext = viewModel,
                Title = btnCreateCashReceipt.Content as string ?? "Create Cash Receipt",
            };

            // Any dialog result other than true, including null, makes this method return null
            // instead of a key.
            if (window.ShowDialog() != true)
            {
                return null;
            }

            return window.ArDepositItemKey;
        }

        public ARDepositItemKey LaunchARPaymentLinkDialog(ARPaymentLinkViewModel viewModel)
        {
            ARPaymentLinkWindow window = new ARPaymentLinkWindow()
            {
                Owner = this.ParentOfType<ManageReceivableElectronicPayWindow>(),
                DataContext = viewModel
            };

            // The dialog result is not checked; the window's ArDepositItemKey is returned as it
            // stands after the dialog closes.
            window.ShowDialog();

            return window.ArDepositItemKey;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Registering the view lets the view model call back for messages and dialogs; a
            // DataContext of another type leaves the view model without a view.
            if (this.DataContext != null)
            {
                UnlinkedREPViewModel unLinkedViewModel = this.DataContext as UnlinkedREPViewModel;
                if (unLinkedViewModel != null)
                {
                    unLinkedViewModel.View = this;
                }
            }
            // Runs on every Loaded, after the view is attached, so the saved layout is reapplied
            // each time the control is loaded.
            RestoreGridSettings();
        }

        private void RestoreGridSettings()
        {
            RestoreColumnOrder();
            RestoreColumnWidth();

        }

        private void RestoreColumnOrder()
        {
            // Only the bank account setting is tested; when it is anything but "Auto", all eight
            // settings are read, and one that isn't an integer makes Convert.ToInt32 throw.
            if (!Settings.Default.UnLinkedBankAccountDisplayIndex.Equals("Auto"))
            {
                // The grid keeps display indexes unique, so each assignment can shift other
                // columns, and an index outside the column range throws.
                this.BankAccountCol.DisplayIndex = Convert.ToInt32(Settings.Default.UnLinkedBankAccountDisplayIndex);
                this.PaymentDateCol.DisplayIndex = Convert.ToInt32(Settings.Default.UnLinkedPaymentDateDisplayIndex);
                this.PayerCol.DisplayIndex = Convert.ToInt32(Settings.Default.UnLinkedPayerDisplayIndex);
                this.Reference1Col.DisplayIndex = Convert.ToInt32(Settings.Default.UnLinkedRef1DisplayIndex);
                this.AmountCol.DisplayIndex = Convert.ToInt32(Settings.Default.UnLinkedAmountDisplayIndex);
                this.VoidedCol.DisplayIndex = Convert.ToInt32(Settings.Default.UnLinkedVoidedDisplayIndex);
                this.PaymentTypeCol.DisplayIndex = Convert.ToInt32(Settings.Default.unLinkedPaymentTypeDisplayIndex);
                this.CustomerCol.DisplayIndex = Convert.ToInt32(Settings.Default.UnLinkedCustomerDisplayIndex);
            }
        }

        private void RestoreColumnWidth()
        {
            // The converter reads the same strings PersistColumnWidth writes, for example "Auto",
            // "2*" for a star width of 2, or "120" for 120 pixels.
            var converter = new System.Windows.Controls.DataGridLengthConverter();

            // Gated on the bank account width alone; PaymentTypeCol is not among the seven widths
            // restored here, nor among those persisted below.
            if (!Settings.Default.unLinkbankAccountCol.Equals("Auto"))
            {
                this.BankAccountCol.Width = (DataGridLength)converter.ConvertFromString(Settings.Default.unLinkbankAccountCol);
                this.PaymentDateCol.Width = (DataGridLength)converter.ConvertFromString(Settings.Default.unLinkpayDateCol);
                this.CustomerCol.Width = (DataGridLength)converter.ConvertFromString(Settings.Default.unLinkCustCol);
                this.PayerCol.Width = (DataGridLength)converter.ConvertFromString(Settings.Default.unLinkPayerCol);
                this.Reference1Col.Width = (DataGridLength)converter.ConvertFromString(Settings.Default.unLinkRef1Col);
                this.VoidedCol.Width = (DataGridLength)converter.ConvertFromString(Settings.Default.unLinkVoidedCol);
                this.AmountCol.Width = (DataGridLength)converter.ConvertFromString(Settings.Default.unLinkAmountCol);
            }
        }

        private void PersistColumnOrder()
        {
            // Indexes are stored as strings that RestoreColumnOrder converts back with
            // Convert.ToInt32; once written, the bank account index no longer reads "Auto", so
            // later loads restore the order.
            Settings.Default.UnLinkedBankAccountDisplayIndex = this.BankAccountCol.DisplayIndex.ToString();
            Settings.Default.UnLinkedPaymentDateDisplayIndex = this.PaymentDateCol.DisplayIndex.ToString();
            Settings.Default.UnLinkedPayerDisplayIndex = this.PayerCol.DisplayIndex.ToString();
            Settings.Default.UnLinkedRef1DisplayIndex = this.Reference1Col.DisplayIndex.ToString();
            Settings.Default.UnLinkedAmountDisplayIndex = this.AmountCol.DisplayIndex.ToString();
            Settings.Default.UnLinkedVoidedDisplayIndex = this.VoidedCol.DisplayIndex.ToString();
            Settings.Default.unLinkedPaymentTypeDisplayIndex = this.PaymentTypeCol.DisplayIndex.ToString();
            Settings.Default.UnLinkedCustomerDisplayIndex = this.CustomerCol.DisplayIndex.ToString();

        }

        private void PersistColumnWidth()
        {
            var converter = new System.Windows.Controls.DataGridLengthConverter();

            // If the bank account column's width is itself Auto, the converter writes "Auto" and
            // the next load skips restoring all widths.
            Settings.Default.unLinkbankAccountCol = converter.ConvertToString(this.BankAccountCol.Width);
            Settings.Default.unLinkpayDateCol = converter.ConvertToString(this.PaymentDateCol.Width);
            Settings.Default.unLinkCustCol = converter.ConvertToString(this.CustomerCol.Width);
            Settings.Default.unLinkPayerCol = converter.ConvertToString(this.PayerCol.Width);
            Settings.Default.unLinkRef1Col = converter.ConvertToString(this.Reference1Col.Width);
            Settings.Default.unLinkVoidedCol = converter.ConvertToString(this.VoidedCol.Width);
            Settings.Default.unLinkAmountCol = converter.ConvertToString(this.AmountCol.Width);
        }

        private void PersistGridSettings()
        {
            PersistColumnOrder();
            PersistColumnWidth();
            // One Save call writes both the order and width settings; the two persist methods only
            // change them in memory.
            Properties.Settings.Default.Save();
        }

        public void ShowErrorMessage(string message)
        {
            MessageBox.Show(
                message,
                Properties.Resources.IDS_ERROR_CAPTION,
                MessageBoxButton.OK,
                MessageBoxImage.Error);
        }

        public void ShowMessage(string message)
        {
            MessageBox.Show(
                message,
                Properties.Resources.IDS_INFORMATION_CAPTION,
                MessageBoxButton.OK,
                MessageBoxImage.Information);
        }

        public bool ShouldContinuePrompt(string message)
        {
            // Only Yes returns true; No means the caller should not continue.
            return MessageBox.Show(message, this.MessageCaption, MessageBoxButton.YesNo, MessageBoxImage.Question)
                   == MessageBoxResult.Yes;
        }

        /// <summary>
        /// Same chain as the payment window: the data-access handler, then the database handler,
        /// then a trace and rethrow when neither handles it.
        /// </summary>
        public void HandleException(Exception ex)
        {
            // Handle Exception or throw back exception
            if (!ReportErrorExceptionHandler.HandleException(ex, Constants.DataAccessExceptionHandler, MessageCaption, new ReportError(TaskMessageBox.ReportError)))
            {
                if (!new Sage.Data.CRE.PervasiveExceptionHandler().HandleException(ex, MessageCaption, new ReportError(TaskMessageBox.ReportError)))
                {
                    ErrorTrace.WriteLine(this,
                                    "Unexpected exception, {0}. {1}",
                                    ex.GetType().ToString(),
                                    ex.Message);
                    throw ex;
                }
            }
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Pairs with the restore on Loaded, so the layout the user left is what the next load
            // applies.
            PersistGridSettings();
        }

        /// <summary>
        /// Casts DataContext directly, so a null or differently typed DataContext raises an
        /// exception here, unlike the button handlers below.
        /// </summary>
        private void OnUnLinkedREPDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ((UnlinkedREPViewModel)this.DataContext).ViewPaymentCommand.Execute(null);
        }

        /// <summary>
        /// The type pattern skips the command when DataContext is not an UnlinkedREPViewModel.
        /// </summary>
        private async void OnDeleteCommandClick(object sender, RoutedEventArgs e)
        {
            if (this.DataContext is UnlinkedREPViewModel viewModel)
            {
                await InvokeAsyncCommand(viewModel.DeleteCommandAsync);
            }
        }

        private async void OnLinkDepositItemClick(object sender, RoutedEventArgs e)
        {
            if (this.DataContext is UnlinkedREPViewModel viewModel)
            {
                await InvokeAsyncCommand(viewModel.LinkDepositItemCommandAsync);
            }
        }

        private async void OnCreateCashReceiptClick(object sender, RoutedEventArgs e)
        {
            if (this.DataContext is UnlinkedREPViewModel viewModel)
            {
                await InvokeAsyncCommand(viewModel.CreateCashReceiptCommandAsync);
            }
        }

        private async void OnCreateManualPaymentCommandClick(object sender, RoutedEventArgs e)
        {
            if (this.DataContext is UnlinkedREPViewModel viewModel)
            {
                await InvokeAsyncCommand(viewModel.CreateManualPaymentCommandAsync);
            }
        }

        /// <summary>
        /// Saves the current cursor, shows the wait cursor while the command runs, and restores the
        /// saved one in finally, so a throwing command still resets it before the exception reaches
        /// the awaiting handler.
        /// </summary>
        private async Task InvokeAsyncCommand(AsyncRelayCommand command)
        {
            Cursor initial = this.Cursor;
            this.Cursor = Cursors.Wait;
            try
            {
                // Awaiting keeps the wait cursor up until the command's task completes, not just
                // until it starts.
                await command.ExecuteAsync(null);
            }
            finally
            {
                this.Cursor = initial;
            }
        }
    }
}
