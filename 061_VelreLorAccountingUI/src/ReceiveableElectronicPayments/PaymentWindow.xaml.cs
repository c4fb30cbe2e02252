/*
 * Hosts the dialog for viewing and editing one receivable electronic payment, binding its controls
 * to a PaymentViewModel and acting as that view model's view for messages, prompts and exception
 * handling. The constructor sets DataContext and the view model's View, and records the customer
 * at open for the close check. Attachment edits go through a separate dialog, set a changed flag
 * and move a viewed payment into edit mode. Closing goes either to the view model's save path,
 * when OK was pressed, or to its close check, and either can cancel the close; the maximized state
 * is saved then and restored on load.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Interop;
using Sage.AOF;
using Sage.Attachments;
using Sage.Diagnostics;
using Sage.Windows.Forms;
using Sage.Windows.Forms.Controls;
using Sage.Windows.Forms.AOF;
using VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel;
using VelreLor.AccountingUI.Utilities;

namespace VelreLor.AccountingUI.ReceiveableElectronicPayments
{
    /// <summary>
    /// Interaction logic for PaymentWindow.xaml
    /// </summary>
    public partial class PaymentWindow : Window, IPaymentViewModelView
    {
        /// <summary>
        /// Same object as DataContext, so handlers that re-read DataContext reach this instance
        /// unless DataContext is replaced.
        /// </summary>
        private PaymentViewModel _paymentViewModel;
        /// <summary>
        /// Set only when the attachments dialog reports changed notes or links, and passed to
        /// OnClose when the window closes without OK.
        /// </summary>
        private bool hasAttachmentChanged;
        public string MessageCaption { get; set; }
        /// <summary>
        /// Customer as it was when the window opened; later edits don't update it, and it is handed
        /// to OnClose at closing time.
        /// </summary>
        private string customer = string.Empty;

        public PaymentWindow(PaymentViewModel paymentViewModel)
        {
            InitializeComponent();
            hasAttachmentChanged = false;
            this.DataContext = paymentViewModel;
            _paymentViewModel = paymentViewModel;
            paymentViewModel.View = this;
            customer = _paymentViewModel.Customer;
            // The view model must already be assigned here, since the icon choice reads its Links
            // and Notes.
            CheckAttachmentImage();
        }

        public void LaunchAttachmentWindow()
        {
            AttachmentsManagedUI attachForm = new AttachmentsManagedUI();

            attachForm.ReadOnly = false;

            if (_paymentViewModel.Links != null)
            {
                // The dialog gets a copy of the links, so the view model's collection only changes
                // if the dialog reports a change below; with null links the dialog's own default
                // is kept.
                attachForm.Links = new System.Collections.ArrayList(_paymentViewModel.Links);
            }
            attachForm.Notes = _paymentViewModel.Notes;

            // The attachments dialog takes a native window handle as its owner, which the interop
            // helper supplies for this WPF window.
            WindowInteropHelper windowInteropHelper = new WindowInteropHelper(this);

            attachForm.LaunchAttachmentsDialog(windowInteropHelper.Handle, "Payment Window");

            if (attachForm.HasNotesOrFileLinksChanged)
            {
                hasAttachmentChanged = true;
                _paymentViewModel.Links = attachForm.Links;
                _paymentViewModel.Notes = attachForm.Notes;
                // A payment opened in View mode is switched to Edit so the attachment change can
                // be saved.
                if (_paymentViewModel.PresentationMode == PaymentViewModel.Mode.View)
                {
                    _paymentViewModel.PresentationMode = PaymentViewModel.Mode.Edit;
                }
            }
            // Runs whether or not anything changed, so the icon matches the current notes and
            // links.
            CheckAttachmentImage();
        }

        private void CheckAttachmentImage()
        {
            // Any link or any non-empty note shows the filled icon; for example, zero links with
            // the note "x" still counts as an attachment.
            if ((_paymentViewModel.Links != null && _paymentViewModel.Links.Count > 0) || !string.IsNullOrEmpty(_paymentViewModel.Notes))
            {
                AttachImg.Source = new BitmapImage(new Uri("/VelreLor.AccountingUI;component/Resources/attach_exist.bmp", UriKind.Relative));
            }
            else if ((_paymentViewModel.Links != null && _paymentViewModel.Links.Count == 0) || string.IsNullOrEmpty(_paymentViewModel.Notes))
            {
                // Every case that misses the first branch lands here, because failing it means
                // Notes is empty, which satisfies this condition.
                AttachImg.Source = new BitmapImage(new Uri("/VelreLor.AccountingUI;component/Resources/attach.bmp", UriKind.Relative));
            }
        }

        private void CustomerBrowse_Click(object sender, RoutedEventArgs e)
        {
            PaymentViewModel paymentViewModel = this.DataContext as PaymentViewModel;
            if (paymentViewModel == null)
                return;

            string customerId = paymentViewModel.CustomerFilter;
            // The selector edits customerId in place, starting from the current filter.
            ARCustomerSelector.ShowCustomerSelector(paymentViewModel.ARCustomers, ref customerId);
            // An empty selection leaves Customer at its current value, since both references point
            // to the same view model.
            if (string.IsNullOrEmpty(customerId))
                paymentViewModel.Customer = _paymentViewModel.Customer;
            else
                paymentViewModel.Customer = customerId;

        }

        public void ShowErrorMessage(string message)
        {
            MessageBox.Show(
                message,
                Properties.Resources.IDS_ERROR_CAPTION,
                MessageBoxButton.OK,
                MessageBoxImage.Error
            );
        }

        public void ShowMessage(string message)
        {
            MessageBox.Show(
                message,
                Properties.Resources.IDS_INFORMATION_CAPTION,
                MessageBoxButton.OK,
                MessageBoxImage.Information
            );
        }

        public bool ShowMessageWithResult(string message)
        {
            // Only an explicit No yields false; the caption is whatever the caller set, as this
            // class never assigns MessageCaption.
            if (MessageBox.Show(message, MessageCaption, MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                return false;
            return true;
        }

        /// <summary>
        /// Offers the exception first to the data-access handler, then to the database-specific
        /// handler, each reporting through TaskMessageBox; only if both decline is it traced and
        /// rethrown to the caller.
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

        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult starts closing, so OnWindowClosing still runs and takes the
            // OnClose path unless OK was pressed earlier.
            this.DialogResult = false;
        }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            // Must come before DialogResult, because assigning DialogResult starts closing and
            // OnWindowClosing reads this flag to choose the save path.
            _paymentViewModel.IsSaveChosen = true;
            this.DialogResult = true;
        }

        void PaymentDateTimePicker_ParseDateTimeValue(object sender, Telerik.Windows.Controls.ParseDateTimeEventArgs args)
        {
            // Input is lower-cased before parsing; DateParser signals failure with
            // DateTime.MinValue, in which case args is left unchanged.
            var sPopDate = args.TextToParse.ToLower();

            var sPopDateParse = DateParser.Parse(sPopDate);
            if (sPopDateParse != DateTime.MinValue)
            {
                args.Result = sPopDateParse;
                args.IsParsingSuccessful = true;
            }
        }
        private void OnAttachmentClick(object sender, RoutedEventArgs e)
        {
            LaunchAttachmentWindow();
        }

        private void OnWindowClosing(object sender, CancelEventArgs e)
        {
            // Saved on every close attempt, including one that is then cancelled.
            Properties.Settings.Default.payMaxMaximized = this.WindowState == WindowState.Maximized;
            Properties.Settings.Default.Save();
            if (!_paymentViewModel.IsSaveChosen)
            {
                // True from OnClose lets the close go ahead with a positive result; false keeps
                // the window open.
                if (_paymentViewModel.OnClose(customer, hasAttachmentChanged))
                {
                    DialogResult = true;
                    return;
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                // A failed save cancels the close so the payment stays open for correction.
                var okToClose = _paymentViewModel.SaveOnClose();
                if (!okToClose)
                {
                    e.Cancel = true;
                    this.DialogResult = false;
                    return;
                }
            }
        }

        private void OnSelectedCustomer_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            PaymentViewModel paymentViewModel = this.DataContext as PaymentViewModel;

            if ((textBox != null) && (paymentViewModel != null))
            {
                // Runs on every text change, so the view model sees partial input while the user
                // types.
                paymentViewModel.SelectedCustomer = textBox.Text;
            }
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Restores the state that OnWindowClosing saved.
            if (VelreLor.AccountingUI.Properties.Settings.Default.payMaxMaximized)
                WindowState = WindowState.Maximized;
        }
    }
}
