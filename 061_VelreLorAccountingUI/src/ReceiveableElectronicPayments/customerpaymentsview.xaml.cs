/*
 * Code-behind for the customer payments screen. On load it registers itself as the view of the
 * CustomerPaymentsViewModel found in DataContext, subscribes to the model's busy notifications,
 * and moves the payer data grid into the payer combo box's popup so the drop-down shows columns.
 * User actions such as the customer lookup button, Return or focus loss in the customer ID box,
 * and the distribution button are passed to the view model's commands or to dialogs. The view
 * model calls back through the interface members to show messages, handle exceptions, recalculate
 * grid totals, open attachments or ask to close. Closing is signalled through CloseDialogEvent,
 * with a deposit item key or, on cancel, null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

using Sage.Diagnostics;
using Sage.Data.CRE.Interfaces;
using VelreLor.AccountingUI.Properties;
using VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel;
using Sage.Attachments;
using System.Windows.Interop;
using VelreLor.AccountingUI.Utilities;
using Sage.Windows.Forms.AOF;
using System.Runtime.InteropServices;
using VelreLor.AccountingCore.Entities;
using System.Windows.Controls.Primitives;
using VelreLor.MvvmInfrastructure;

namespace VelreLor.AccountingUI.ReceiveableElectronicPayments
{
    public partial class CustomerPaymentsView : UserControl, ICustomerPaymentsViewModelView
    {

        #region DisplayStyles
        /// <summary>
        /// Set to Embedded to hit Embedded state - otherwise, select Dialog
        /// so that the states are toggled between.
        /// </summary>
        public enum DisplayStyles
        {
            Embedded,
            Dialog
        };

        /// <summary>
        /// Starts as Embedded, but only the field is set here; the Embedded visual state is applied
        /// only once Display is assigned.
        /// </summary>
        private DisplayStyles currentDisplayStyle = DisplayStyles.Embedded;

        public DisplayStyles Display
        {
            get { return currentDisplayStyle; }
            set
            {
                this.currentDisplayStyle = value;
                // The setter stores the value and moves to the matching visual state without
                // transitions; any value other than Embedded goes to the Dialog state.
                switch (value)
                {
                    case DisplayStyles.Embedded:
                        VisualStateManager.GoToState(this, "Embedded", false);
                        break;
                    default:
                        VisualStateManager.GoToState(this, "Dialog", false);
                        break;
                }
            }
        }
        #endregion

        [DllImport("user32.dll", EntryPoint = "GetActiveWindow")]
        private static extern IntPtr GetActiveWindow();

        #region Constructors

        /// <summary>
        /// Raised by CloseDialog with the view model's key and by the Cancel button with a null
        /// key, so subscribers must treat null as a cancel.
        /// </summary>
        public event EventHandler<GenericEventArgs<ARDepositItemKey>> CloseDialogEvent;

        public CustomerPaymentsView()
        {
            InitializeComponent();
        }
        #endregion

        private void OnUserControlLoaded(object sender, RoutedEventArgs e)
        {
            // Most handlers in this class start with this cast and return silently when
            // DataContext is not a CustomerPaymentsViewModel.
            CustomerPaymentsViewModel viewModel = DataContext as CustomerPaymentsViewModel;
            if (viewModel == null)
            {
                return;
            }
            // Registering the view lets the view model call back into the message, exception,
            // attachment, allocation and close members defined here.
            viewModel.View = this;
            viewModel.IsBusy += (o, busyArgs) =>
            {
                // While busy the whole control shows a wait cursor and is disabled; setting Cursor
                // back to null falls back to the inherited cursor.
                this.Cursor = busyArgs.Value ? Cursors.Wait : null;
                this.IsEnabled = !busyArgs.Value;
            };

            // Modify the template for the combobox select payer so the part that displays the
            // actual payer name is a data grid of columns.
            var popup = comboPayer.Template.FindName("PART_Popup", comboPayer) as Popup;
            // Each step of the template walk is checked, so if the combo template lacks a Popup
            // holding a Decorator holding a Border, the grid is not moved.
            if (popup != null)
            {
                var decorator = popup.Child as Decorator;
                if (decorator != null)
                {
                    var border = decorator.Child as Border;
                    if (border != null)
                    {
                        // Get the data grid off the layout root and host it directly in the popup border.
                        DataGrid dataGrid = payerPopupGrid;
                        // The grid is removed from LayoutRoot before it becomes the border's
                        // child, because a WPF element can have only one logical parent.
                        LayoutRoot.Children.Remove(dataGrid);
                        border.Child = dataGrid;

                        // Manually reassign the grid visibility and binding information so it is correct .
                        dataGrid.Visibility = Visibility.Visible;
                        // Binding SelectedItem two-way to the combo box means a row click in the
                        // grid sets the combo selection, which fires OnPayerSelectionChanged and
                        // closes the drop-down; ItemsSource mirrors the combo so both list the
                        // same payers.
                        dataGrid.SetBinding(Selector.SelectedItemProperty, new Binding() { Source = comboPayer, Path = new System.Windows.PropertyPath("SelectedItem"), Mode = BindingMode.TwoWay });
                        dataGrid.SetBinding(ItemsControl.ItemsSourceProperty, new Binding() { Source = comboPayer, Path = new System.Windows.PropertyPath("ItemsSource"), Mode = BindingMode.TwoWay });
                    }
                }
            }

            // Puts the cursor in the customer ID box once the screen has loaded.
            txtSelectedCustomerId.Focus();
        }

        private void OnUserControlUnloaded(object sender, RoutedEventArgs e)
        {
        }

        public void ShowErrorMessage(string message)
        {
            MessageBox.Show(message, VelreLor.AccountingUI.Properties.Resources.IDS_ERROR_CAPTION,
                            MessageBoxButton.OK, MessageBoxImage.Error);

        }

        public void ShowMessage(string message)
        {
            MessageBox.Show(message, VelreLor.AccountingUI.Properties.Resources.IDS_INFORMATION_CAPTION,
                            MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// Returns true only when the user answers Yes.
        /// </summary>
        public bool ShowMessagePrompt(string message, string caption)
        {
            MessageBoxResult result = MessageBox.Show(message, caption, MessageBoxButton.YesNo,
                                                      MessageBoxImage.Question);

            return result == MessageBoxResult.Yes;
        }

        /// <summary>
        /// Caption passed to the exception handlers; nothing in this class assigns it, so it stays
        /// null unless set from outside.
        /// </summary>
        public string MessageCaption { get; set; }

        public void HandleException(Exception ex)
        {
            // Tries the data access report handler first, then the database exception handler;
            // only if neither accepts the exception is it traced and shown as an unexpected error,
            // so it is never rethrown here.
            bool handled = false;

            if (ReportErrorExceptionHandler.HandleException(ex, Sage.AOF.Constants.DataAccessExceptionHandler, MessageCaption, Sage.Windows.Forms.Controls.TaskMessageBox.ReportError))
            {
                handled = true;
            }

            if (!handled && (new Sage.Data.CRE.PervasiveExceptionHandler()).HandleException(ex, MessageCaption, Sage.Windows.Forms.Controls.TaskMessageBox.ReportError))
            {
                handled = true;
            }

            if (!handled)
            {
                ErrorTrace.WriteLine(this, "Unexpected exception, {0}. {1}",
                                                            ex.GetType().ToString(), ex.Message);
                ShowErrorMessage("Unexpected error: " + ex.Message);
            }
        }

        private void radDateTimePicker_ParseDateTimeValue(object sender, Telerik.Windows.Controls.ParseDateTimeEventArgs args)
        {
            // Parse the date input
            DateTime dtResult = DateParser.Parse(args.TextToParse.ToLower());

            // The parser returns DateTime.MinValue when it cannot read the text; the args are then
            // left unchanged and parsing is not marked successful. The text is lowercased before
            // it is parsed.
            if (dtResult != DateTime.MinValue)
            {
                args.Result = dtResult;
                args.IsParsingSuccessful = true;
            }
        }

        private void OnSelectCustomer(object sender, RoutedEventArgs e)
        {
            CustomerPaymentsViewModel viewModel = DataContext as CustomerPaymentsViewModel;
            if (viewModel == null)
            {
                return;
            }
            string customerId = viewModel.SelectedCustomer;
            // The selector edits customerId by reference, starting from the current selection; the
            // resulting value, changed or not, is then passed to SelectCustomerCommand.
            ARCustomerSelector.ShowCustomerSelector(viewModel.ARCustomers, ref customerId);
            viewModel.SelectCustomerCommand.Execute(customerId);
        }
        // When a payer is selected, close the popup.
        private void OnPayerSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Closing the drop-down here completes the row selection made in the popup grid.
            var dropDownButton = sender as System.Windows.Controls.ComboBox;
            if (dropDownButton != null)
            {
                dropDownButton.IsDropDownOpen = false;
            }
        }

        private void OnPayerPopupGridLoaded(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as CustomerPaymentsViewModel;
            var popupGrid = sender as DataGrid;
            if (popupGrid == null || viewModel == null)
            {
                return;
            }

            // Column headers in the XAML carry fixed texts, and each known one is replaced by the
            // matching header string from the view model; any other header is left as it is.
            foreach (var column in popupGrid.Columns)
            {
                var headerText = column.Header as string;
                switch (headerText)
                {
                    case "ContactX":
                        column.Header = viewModel.PayerContactHeader;
                        break;
                    case "ContactX Name":
                        column.Header = viewModel.PayerContactNameHeader;
                        break;
                    case "Contact TypeX":
                        column.Header = viewModel.PayerContactTypeHeader;
                        break;
                    case "CustomerX":
                        column.Header = viewModel.PayerCustomerHeader;
                        break;
                    default:
                        break;
                }
            }
        }

        // When the user tabs/clicks out of the customer ID, load the customer if it
        // is valid.
        private void OnCustomerLostFocus(object sender, RoutedEventArgs e)
        {
            CustomerPaymentsViewModel viewModel = DataContext as CustomerPaymentsViewModel;
            if (viewModel == null)
            {
                return;
            }

            viewModel.SelectCustomerCommand.Execute(txtSelectedCustomerId.Text);
        }

        // When the user types return in the customer ID field, load the customer if
        // it is valid.
        private void OnCustomerKeyDown(object sender, KeyEventArgs e)
        {
            CustomerPaymentsViewModel viewModel = DataContext as CustomerPaymentsViewModel;
            if (viewModel == null)
            {
                return;
            }

            // Marking Return as handled keeps it from going any further, and the typed ID is
            // loaded at once instead of waiting for focus loss.
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                viewModel.SelectCustomerCommand.Execute(txtSelectedCustomerId.Text);
            }
        }

        private void OnTextBoxGotFocus(object sender, RoutedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox == null)
            {
                return;
            }
            // Selecting all text on focus lets a typed value replace the old one.
            textBox.SelectAll();
        }

        private void OnDistributeItemClick(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            if (button == null)
            {
                return;
            }

            // The button's DataContext is the invoice row it sits in.
            CustomerPaymentInvoiceViewModel selectedInvoice= button.DataContext as CustomerPaymentInvoiceViewModel;
            CustomerPaymentsViewModel viewModel = DataContext as CustomerPaymentsViewModel;

            if (selectedInvoice == null || viewModel == null)
            {
                return;
            }

            // Clone the view model as a sandbox against which we can apply changes. Once the
            // user accepts the window with changes, we'll carry the whole collection over to 
            // the parent view from the sand box.
            CustomerPaymentsViewModel vmSandbox= viewModel.Clone();

            // We'll want to distribute appications on the same invoice in the sandbox because sandboxing the
            // selected invoice returns a new instance.
            CustomerPaymentInvoiceViewModel invoiceSandboxCopy= vmSandbox.SelectedCustomerInvoices[viewModel.SelectedCustomerInvoices.IndexOf(selectedInvoice)];
            // The clone keeps invoices in the same order, so the selected invoice's index in the
            // original list finds its copy; the dialog then edits only the clone, owned by the
            // enclosing window.
            CustomerPaymentsDistributionsView dialog = new CustomerPaymentsDistributionsView()
            {
                Owner = this.ParentOfType<ManageReceivableElectronicPayWindow>(),
                DataContext = new CustomerPaymentsDistributionsViewModel(vmSandbox, invoiceSandboxCopy),
            };

            bool? okToCopySandbox = dialog.ShowDialog();
            // Only an explicit true result copies the sandbox back; false or null discards every
            // change made in the dialog.
            if (okToCopySandbox.GetValueOrDefault(false))
            {
                viewModel.CopyFrom(vmSandbox);
            }
            
        }

        public void LaunchAttachmentWindow()
        {
            CustomerPaymentsViewModel viewModel = DataContext as CustomerPaymentsViewModel;
            if (viewModel == null)
            {
                return;
            }
            AttachmentsManagedUI attachmentsDialog = new AttachmentsManagedUI();
            attachmentsDialog.Notes = viewModel.AttachmentNotes;
            attachmentsDialog.Links = viewModel.AttachmentLinks;

            // The attachments dialog is parented to the native handle of the enclosing window.
            var interopHelper = new WindowInteropHelper(this.ParentOfType<ManageReceivableElectronicPayWindow>());
            attachmentsDialog.LaunchAttachmentsDialog(interopHelper.Handle, viewModel.Name);
            // Notes and links are written back only when the dialog reports a change.
            if (attachmentsDialog.HasNotesOrFileLinksChanged)
            {
                viewModel.AttachmentNotes = attachmentsDialog.Notes;
                viewModel.AttachmentLinks = attachmentsDialog.Links;
            }
        }

        public void UpdateAllocations()
        {
            // Called by the view model after allocations change, so the invoice grid's aggregate
            // totals are recomputed.
            InvoiceGrid.CalculateAggregates();
        }

        public void CloseDialog(ARDepositItemKey depositItemKey)
        {
            RaiseCloseDialogEvent(depositItemKey);
        }

        // If someone types return into a currency input field, commit the edit and close the edit
        // mode. Otherwise, it is only closed when tab or shift-tab out of it.
        private void OnRadMaskedCurrencyInputPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Handled keeps Return from reaching the grid's own key handling, and CommitEdit then
            // ends the cell edit.
            if ((sender is RadMaskedCurrencyInput) && (e.Key == Key.Return))
            {
                e.Handled = true;
                InvoiceGrid.CommitEdit();
            }
        }

        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            RaiseCloseDialogEvent(null);
        }

        private void RaiseCloseDialogEvent(ARDepositItemKey depositItemKey)
        {
            // Copying the handler to a local first means an unsubscribe between the null check and
            // the call cannot leave it null.
            var handler = CloseDialogEvent;
            if (handler != null)
            {
                handler(this, new GenericEventArgs<ARDepositItemKey>( depositItemKey));
            }
        }
        
    }


}
