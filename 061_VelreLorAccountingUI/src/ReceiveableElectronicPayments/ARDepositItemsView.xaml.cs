/*
 * Code-behind for the AR deposit items grid, which the bound ManageARDepositItemViewModel reaches
 * through this view to open the payment and link dialogs modally, show messages and route
 * exceptions. On load the control hands itself to the view model and restores each grid column's
 * order and width from user settings. On unload it writes them back and saves, so the layout
 * carries from one session to the next. Customer selection reaches the view model either from a
 * browse dialog or from Return in the customer box.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel;
using VelreLor.AccountingUI.Utilities;
using Telerik.Windows.Controls;
using Sage.Data.CRE;
using Sage.Diagnostics;
using Sage.Windows.Forms.AOF;
using VelreLor.AccountingUI.Properties;
using Sage.AOF;
using Sage.Windows.Forms.Controls;

namespace VelreLor.AccountingUI.ReceiveableElectronicPayments
{
    public partial class ARDepositItemsView : IManageARDepositItemViewModelView
    {
        public ARDepositItemsView()
        {
            InitializeComponent();
            // Both date columns use the current culture's short date pattern; under en-US that is
            // M/d/yyyy, so no time part is shown.
            DepositDateCol.Binding.StringFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            CustCashReceiptDateCustCol.Binding.StringFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
        }

        public bool ShowPaymentView(PaymentViewModel viewmodel)
        {
            var viewer = new PaymentWindow(viewmodel);

            // ShowDialog returns a nullable bool, and GetValueOrDefault turns null into false, so
            // only an explicit true from the payment window counts as success.
            return viewer.ShowDialog().GetValueOrDefault();
        }

        public bool LaunchLinkDialog(ARDepositItemLinkViewModel viewmodel)
        {
            var chooser = new ARDepositItemLink { DataContext = viewmodel };
            // Subscribing the dialog's CloseDialog handler lets the view model close the link
            // dialog by raising its own CloseDialog event; a null dialog result is read as false.
            viewmodel.CloseDialog += chooser.CloseDialog;
            return chooser.ShowDialog().GetValueOrDefault();
        }

        private void radDateTimePicker_ParseDateTimeValue(object sender, ParseDateTimeEventArgs args)
        {    // Make sure dates entered can be properly parsed if not fully filled in
            // DateParser.Parse signals failure with DateTime.MinValue; in that case args is left
            // untouched, so Result and IsParsingSuccessful keep the values they already had.
            DateTime parsedValue = DateParser.Parse(args.TextToParse.ToLower());
            if (parsedValue != DateTime.MinValue)
            {
                args.Result = parsedValue;
                args.IsParsingSuccessful = true;
            }
        }
        private void CustomerBrowse_Click(object sender, RoutedEventArgs e)
        {
            if (DataContext is ManageARDepositItemViewModel viewModel)
            {
                string selectedCustomer = viewModel.SelectedCustomer;
                // The current selection goes in by ref so the selector can start from it, and
                // whatever value it leaves is written back to the view model.
                ARCustomerSelector.ShowCustomerSelector(viewModel.ARCustomers, ref selectedCustomer);
                viewModel.SelectedCustomer = selectedCustomer;
            }
        }

        /// Get the entered customer number in the search and use as the selected customer number
        private void SelectedCustomer_OnKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Only Return commits the typed text, which is assigned as typed, with no trimming or
            // validation here.
            if (e.Key == System.Windows.Input.Key.Return)
            {
                TextBox customerTextBox = sender as TextBox;
                ManageARDepositItemViewModel viewModel = DataContext as ManageARDepositItemViewModel;
                if (customerTextBox != null && viewModel != null)
                {
                    viewModel.SelectedCustomer = customerTextBox.Text;
                }
            }
        }

        public void ShowErrorMessage(string message)
        {
            MessageBox.Show(message, Properties.Resources.IDS_ERROR_CAPTION, MessageBoxButton.OK, MessageBoxImage.Error);
        }

        public void ShowMessage(string message)
        {
            MessageBox.Show(message, Properties.Resources.IDS_INFORMATION_CAPTION, MessageBoxButton.OK, MessageBoxImage.Information);
        }
        /// <summary>
        /// Caption given to both exception handlers; nothing in this class sets it, so it stays
        /// null unless a caller assigns it.
        /// </summary>
        public string MessageCaption { get; set; }
        public void HandleException(Exception ex)
        {
            // Stop if a known exception handler can handle the exception
            if (ReportErrorExceptionHandler.HandleException(ex, Sage.AOF.Constants.DataAccessExceptionHandler, MessageCaption, TaskMessageBox.ReportError) ||
                ((ReportErrorExceptionHandler)new PervasiveExceptionHandler()).HandleException(ex, MessageCaption, TaskMessageBox.ReportError))
            {
                // Because of the ||, the PervasiveExceptionHandler is only tried after the
                // data-access handler returns false; either returning true means the exception was
                // reported.
                return;
            }
            // Unhandled by both, the exception's type and message are traced and then shown in a
            // generic error box.
            ErrorTrace.WriteLine(this, "Unexpected exception, {0}. {1}", ex.GetType().ToString(), ex.Message);
            ShowErrorMessage($@"Unexpected error: {ex.Message}");
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The view model gets this view so it can call back into ShowPaymentView,
            // LaunchLinkDialog, the message methods and HandleException; a DataContext of any
            // other type is ignored.
            if (this.DataContext != null)
            {
                ManageARDepositItemViewModel viewModel = this.DataContext as ManageARDepositItemViewModel;
                if (viewModel != null)
                {
                    viewModel.View = this;
                }
            }
            // Layout is restored on every load, whether or not a view model was attached.
            RestoreGridSettings();
        }

        /// <summary>
        /// Restore grid column width and order from Settings values
        /// </summary>
        private void RestoreGridSettings()
        {
            RestoreColumnOrder();
            RestoreColumnWidth();
        }

        /// <summary>
        /// Restore display index
        /// </summary>
        private void RestoreColumnOrder()
        {
            // Only this one setting is checked for "Auto"; otherwise every display-index setting
            // must hold integer text, since Convert.ToInt32 throws a FormatException on anything
            // else. Once PersistColumnOrder has run, this setting holds a number and the restore
            // runs on later loads.
            if (!Settings.Default.ARCustomerBankAcctDisplayIndex.Equals("Auto"))
            {
                CustomerBankAccountCodeCustCol.DisplayIndex = Convert.ToInt32(Settings.Default.ARCustomerBankAcctDisplayIndex);
                CustCashReceiptDateCustCol.DisplayIndex = Convert.ToInt32(Settings.Default.ARCustCashReceiptDateCustDisplayIndex);
                CashReceiptIdCustCol.DisplayIndex = Convert.ToInt32(Settings.Default.ARCashReceiptIdCustDisplayIndex);
                CustDesc.DisplayIndex = Convert.ToInt32(Settings.Default.ARCustDescDisplayIndex);
                DescCol.DisplayIndex = Convert.ToInt32(Settings.Default.ARDescDisplayIndex);
                DepositDateCol.DisplayIndex = Convert.ToInt32(Settings.Default.ARDepositDateDisplayIndex);
                DepositIdCol.DisplayIndex = Convert.ToInt32(Settings.Default.ARDepositIdDisplayIndex);
                DepositItemCol.DisplayIndex = Convert.ToInt32(Settings.Default.ARDepositItemDisplayIndex);
                DepItemTypeCol.DisplayIndex = Convert.ToInt32(Settings.Default.ARDepositTypeDisplayIndex);
                AmountCol.DisplayIndex = Convert.ToInt32(Settings.Default.ARAmountDisplayIndex);
                LinkedCol.DisplayIndex = Convert.ToInt32(Settings.Default.ARLinkedDisplayIndex);
                RefCol.DisplayIndex = Convert.ToInt32(Settings.Default.ARRefDisplayIndex);
            }
        }

        /// <summary>
        /// Restore column width
        /// </summary>
        private void RestoreColumnWidth()
        {
            DataGridLengthConverter columnWidthConverter = new DataGridLengthConverter();
            // Only the deposit-date width is checked for "Auto". Values are converter text written
            // by PersistColumnWidth: "Auto" gives automatic sizing, "2*" a star share and "120" a
            // fixed 120-pixel width. If the deposit-date column was saved as "Auto", none of the
            // twelve widths is restored next time.
            if (!Settings.Default.ARDepositDateCol.Equals("Auto"))
            {
                DepositDateCol.Width = (DataGridLength)columnWidthConverter.ConvertFromString(Settings.Default.ARDepositDateCol);
                DepositIdCol.Width = (DataGridLength)columnWidthConverter.ConvertFromString(Settings.Default.ARDepositIdCol);
                DepositItemCol.Width = (DataGridLength)columnWidthConverter.ConvertFromString(Settings.Default.ARDepositItemCol);
                DepItemTypeCol.Width = (DataGridLength)columnWidthConverter.ConvertFromString(Settings.Default.ARDepItemTypeCol);
                CustDesc.Width = (DataGridLength)columnWidthConverter.ConvertFromString(Settings.Default.ARCustDesc);
                CashReceiptIdCustCol.Width = (DataGridLength)columnWidthConverter.ConvertFromString(Settings.Default.ARCashReceiptIdCustCol);
                AmountCol.Width = (DataGridLength)columnWidthConverter.ConvertFromString(Settings.Default.ARAmountCol);
                LinkedCol.Width = (DataGridLength)columnWidthConverter.ConvertFromString(Settings.Default.ARLinkedCol);
                RefCol.Width = (DataGridLength)columnWidthConverter.ConvertFromString(Settings.Default.ARRefCol);
                DescCol.Width = (DataGridLength)columnWidthConverter.ConvertFromString(Settings.Default.ARDescCol);
                CustCashReceiptDateCustCol.Width = (DataGridLength)columnWidthConverter.ConvertFromString(Settings.Default.ARCustCashReceiptDateCustCol);
                CustomerBankAccountCodeCustCol.Width = (DataGridLength)columnWidthConverter.ConvertFromString(Settings.Default.ARCustomerBankAccountCodeCustCol);
            }
        }

        /// <summary>
        /// Persist the column order
        /// </summary>
        private void PersistColumnOrder()
        {
            Settings.Default.ARCustomerBankAcctDisplayIndex = CustomerBankAccountCodeCustCol.DisplayIndex.ToString();
            Settings.Default.ARCustCashReceiptDateCustDisplayIndex = CustCashReceiptDateCustCol.DisplayIndex.ToString();
            Settings.Default.ARCashReceiptIdCustDisplayIndex = CashReceiptIdCustCol.DisplayIndex.ToString();
            Settings.Default.ARCustDescDisplayIndex = CustDesc.DisplayIndex.ToString();
            Settings.Default.ARDescDisplayIndex = DescCol.DisplayIndex.ToString();
            Settings.Default.ARDepositDateDisplayIndex = DepositDateCol.DisplayIndex.ToString();
            Settings.Default.ARDepositIdDisplayIndex = DepositIdCol.DisplayIndex.ToString();
            Settings.Default.ARDepositItemDisplayIndex = DepositItemCol.DisplayIndex.ToString();
            Settings.Default.ARDepositTypeDisplayIndex = DepItemTypeCol.DisplayIndex.ToString();
            Settings.Default.ARAmountDisplayIndex = AmountCol.DisplayIndex.ToString();
            Settings.Default.ARLinkedDisplayIndex = LinkedCol.DisplayIndex.ToString();
            Settings.Default.ARRefDisplayIndex = RefCol.DisplayIndex.ToString();
        }

        /// <summary>
        /// Persist column width
        /// </summary>
        private void PersistColumnWidth()
        {
            DataGridLengthConverter columnWidthConverter = new DataGridLengthConverter();
            Settings.Default.ARDepositDateCol = columnWidthConverter.ConvertToString(DepositDateCol.Width);
            Settings.Default.ARDepositIdCol = columnWidthConverter.ConvertToString(DepositIdCol.Width);
            Settings.Default.ARDepositItemCol = columnWidthConverter.ConvertToString(DepositItemCol.Width);
            Settings.Default.ARDepItemTypeCol = columnWidthConverter.ConvertToString(DepItemTypeCol.Width);
            Settings.Default.ARCustDesc = columnWidthConverter.ConvertToString(CustDesc.Width);
            Settings.Default.ARCashReceiptIdCustCol = columnWidthConverter.ConvertToString(CashReceiptIdCustCol.Width);
            Settings.Default.ARAmountCol= columnWidthConverter.ConvertToString(AmountCol.Width);
            Settings.Default.ARLinkedCol = columnWidthConverter.ConvertToString(LinkedCol.Width);
            Settings.Default.ARRefCol = columnWidthConverter.ConvertToString(RefCol.Width);
            Settings.Default.ARDescCol = columnWidthConverter.ConvertToString(DescCol.Width);
            Settings.Default.ARCustCashReceiptDateCustCol = columnWidthConverter.ConvertToString(CustCashReceiptDateCustCol.Width);
            Settings.Default.ARCustomerBankAccountCodeCustCol = columnWidthConverter.ConvertToString(CustomerBankAccountCodeCustCol.Width);
        }

        /// <summary>
        /// Save all grid setting
        /// </summary>
        private void SaveGridSettings()
        {
            // The persist steps only change the in-memory Settings.Default values; Save must come
            // last to write them out.
            PersistColumnOrder();
            PersistColumnWidth();
            Settings.Default.Save();
        }

        private void UserControl_UnLoaded(object sender, RoutedEventArgs e)
        {
            // Settings are saved on every unload, capturing the layout in effect when the control
            // leaves the visual tree.
            SaveGridSettings();
        }

        private void OnDouble_Click_Payment(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            var vm = this.DataContext as ManageARDepositItemViewModel;
            // The command runs with a null parameter, so nothing from the clicked item is passed
            // to it.
            vm.ViewPaymentCommand.Execute(null);
        }
    }
}
