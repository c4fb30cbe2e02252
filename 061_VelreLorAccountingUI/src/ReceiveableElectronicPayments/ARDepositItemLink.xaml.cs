/*
 * Code-behind for a window that lists payment items in a grid and links one when the user
 * double-clicks a row. On load it reapplies the saved maximized state and each column's display
 * order and width from application settings. On unload it writes them back. Settings are kept as
 * strings, and the literal "Auto" marks a value that has never been saved. Restore and persist
 * have to pair up: every column whose index or width is read on load must also be written on
 * unload, or its value never changes.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace VelreLor.AccountingUI.ReceiveableElectronicPayments
{
	/// <summary>
	/// Interaction logic for ARDepositItemLink.xaml
	/// </summary>
	public partial class ARDepositItemLink
    {
        #region confctr
        public ARDepositItemLink()
        {
            // InitializeComponent has to run first because it builds PaymentDateCol from the XAML,
            // and the next line uses it.
            InitializeComponent();
            //StringFormat="d" doesn't work for custom culture
            PaymentDateCol.Binding.StringFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
        }
        #endregion

        #region grid columns

        /// <summary>
        /// Called from On_Loaded, after the XAML columns exist, so that saved settings override the
        /// defaults declared in markup.
        /// </summary>
        private void RestoreGridSettings()
        {
            RestoreColumnOrder();
            RestoreColumnWidth();
        }

        /// <summary>
        /// The bank account setting alone decides whether all eight indexes are applied. While it
        /// still reads "Auto", the XAML order is kept. Each stored value must parse as an integer
        /// and be a valid column index for the grid.
        /// </summary>
        private void RestoreColumnOrder()
        {
            if (!Properties.Settings.Default.ARREPBankAccountDisplayIndex.Equals("Auto"))
            {
                BankAccountCol.DisplayIndex = Convert.ToInt32(Properties.Settings.Default.ARREPBankAccountDisplayIndex);
                PaymentDateCol.DisplayIndex = Convert.ToInt32(Properties.Settings.Default.ARREPPaymentDateDisplayIndex);
                CustomerCol.DisplayIndex = Convert.ToInt32(Properties.Settings.Default.ARREPCustomerDisplayIndex);
                PayerCol.DisplayIndex = Convert.ToInt32(Properties.Settings.Default.ARREPPayerDisplayIndex);
                Reference1Col.DisplayIndex = Convert.ToInt32(Properties.Settings.Default.ARREPRef1DisplayIndex);
                AmountCol.DisplayIndex = Convert.ToInt32(Properties.Settings.Default.ARREPAmountDisplayIndex);
                VoidedCol.DisplayIndex = Convert.ToInt32(Properties.Settings.Default.ARREPVoidedDisplayIndex);
                PaymentTypeCol.DisplayIndex = Convert.ToInt32(
                    Properties.Settings.Default.ARREPPaymentTypeDisplayIndex);
            }
        }

        /// <summary>
        /// The same gate as the column order, keyed on the bank account width. The converter turns
        /// the stored text back into a DataGridLength. For example, "120" becomes 120 pixels,
        /// "Auto" becomes auto size and "2*" becomes a star share.
        /// </summary>
        private void RestoreColumnWidth()
        {
            var converter = new DataGridLengthConverter();

            if (!Properties.Settings.Default.ARREPBankAccountCol.Equals("Auto"))
            {
                BankAccountCol.Width = (DataGridLength)converter.ConvertFromString(Properties.Settings.Default.ARREPBankAccountCol);
                PaymentDateCol.Width = (DataGridLength)converter.ConvertFromString(Properties.Settings.Default.ARREPPaymentDateCol);
                CustomerCol.Width = (DataGridLength)converter.ConvertFromString(Properties.Settings.Default.ARREPCustomerCol);
                PayerCol.Width = (DataGridLength)converter.ConvertFromString(Properties.Settings.Default.ARREPPayerCol);
                Reference1Col.Width = (DataGridLength)converter.ConvertFromString(Properties.Settings.Default.ARREPRef1Col);
                AmountCol.Width = (DataGridLength)converter.ConvertFromString(Properties.Settings.Default.ARREPAmountCol);
                VoidedCol.Width = (DataGridLength)converter.ConvertFromString(Properties.Settings.Default.ARREPVoidedCol);
                PaymentTypeCol.Width = (DataGridLength)converter.ConvertFromString(
                    Properties.Settings.Default.ARREPPaymentTypeCol);
            }
        }

        /// <summary>
        /// Stores each column's current DisplayIndex as text. Because the indexes are real numbers,
        /// the "Auto" gate in RestoreColumnOrder opens on the next load.
        /// </summary>
        private void PersistColumnOrder()
        {
            Properties.Settings.Default.ARREPBankAccountDisplayIndex = BankAccountCol.DisplayIndex.ToString();
            Properties.Settings.Default.ARREPPaymentDateDisplayIndex = PaymentDateCol.DisplayIndex.ToString();
            Properties.Settings.Default.ARREPCustomerDisplayIndex = CustomerCol.DisplayIndex.ToString();
            Properties.Settings.Default.ARREPPayerDisplayIndex = PayerCol.DisplayIndex.ToString();
            Properties.Settings.Default.ARREPRef1DisplayIndex = Reference1Col.DisplayIndex.ToString();
            Properties.Settings.Default.ARREPAmountDisplayIndex = AmountCol.DisplayIndex.ToString();
            Properties.Settings.Default.ARREPVoidedDisplayIndex = VoidedCol.DisplayIndex.ToString();
            Properties.Settings.Default.ARREPPaymentTypeDisplayIndex = PaymentTypeCol.DisplayIndex.ToString();
        }

        /// <summary>
        /// The converter writes each width in the same text form that RestoreColumnWidth reads
        /// back, so the value survives the round trip. A star width stays a star width.
        /// </summary>
        private void PersistColumnWidth()
        {
            var converter = new DataGridLengthConverter();
            Properties.Settings.Default.ARREPBankAccountCol = converter.ConvertToString(BankAccountCol.Width);
            Properties.Settings.Default.ARREPPaymentDateCol = converter.ConvertToString(PaymentDateCol.Width);
            Properties.Settings.Default.ARREPCustomerCol = converter.ConvertToString(CustomerCol.Width);
            Properties.Settings.Default.ARREPPayerCol = converter.ConvertToString(PayerCol.Width);
            Properties.Settings.Default.ARREPRef1Col = converter.ConvertToString(Reference1Col.Width);
            Properties.Settings.Default.ARREPAmountCol = converter.ConvertToString(AmountCol.Width);
            Properties.Settings.Default.ARREPVoidedCol = converter.ConvertToString(VoidedCol.Width);
            Properties.Settings.Default.ARREPPaymentTypeCol = converter.ConvertToString(
                PaymentTypeCol.Width);
        }

        /// <summary>
        /// Order and width only change the in-memory settings. Save must come last so that both,
        /// and the maximized flag set just before this call, are written to disk.
        /// </summary>
        private void PersistGridSettings()
        {
            PersistColumnOrder();
            PersistColumnWidth();
            Properties.Settings.Default.Save();   
        }


        #endregion

        #region Methods
        /// <summary>
        /// Its signature fits an EventHandler, so it can be attached to any event of that shape to
        /// close the window.
        /// </summary>
        public void CloseDialog(object sender, EventArgs eventArgs)
        {
            Close();
        }
        #endregion

		#region UI Events

        /// <summary>
        /// Double-clicking a row is a shortcut for the link button: it runs the same command, with
        /// no parameter.
        /// </summary>
        private void REPItemsGrid_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            LinkPaymentButton.Command.Execute(null);
        }

        /// <summary>
        /// The window is maximized before the grid layout is restored. The saved widths are applied
        /// either way.
        /// </summary>
        private void On_Loaded(object sender, RoutedEventArgs e)
        {
            if(Properties.Settings.Default.ARREPMaximized)
            {
                this.WindowState = WindowState.Maximized;
            }

            RestoreGridSettings();
        }

        private void On_UnLoaded(object sender, RoutedEventArgs e)
        {
            // This is recorded before PersistGridSettings so that its Save call also stores the
            // flag.
            Properties.Settings.Default.ARREPMaximized = WindowState == WindowState.Maximized;
            PersistGridSettings();
        }
        #endregion

   
 
    }
}
