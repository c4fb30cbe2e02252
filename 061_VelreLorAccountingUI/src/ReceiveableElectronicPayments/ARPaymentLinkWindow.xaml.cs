/*
 * Window that hands a chosen deposit item back to its opener: the view model calls CloseView with
 * a key, which is stored in ArDepositItemKey before the window closes, while Cancel closes it with
 * the key still null. Loading restores the maximized state, attaches the view model and loads its
 * data; closing saves the maximized state.
 */
using System.ComponentModel;
using System.Windows;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel;
using System.Windows.Input;
using VelreLor.AccountingUI.Properties;

namespace VelreLor.AccountingUI.ReceiveableElectronicPayments
{
    public partial class ARPaymentLinkWindow : IARPaymentLinkViewModelView
    {
        public ARPaymentLinkWindow()
        {
            InitializeComponent();
            ArDepositItemKey = null;
        }

        public ARDepositItemKey ArDepositItemKey { get; set; }


        public void ShowMessage(string message, bool error)
        {
            if (error)
                MessageBox.Show(message, "Unlinked Deposit Items", MessageBoxButton.OK, MessageBoxImage.Error);
            else
                MessageBox.Show(message, "Unlinked Deposit Items", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        public void CloseView(ARDepositItemKey key)
        {
            ArDepositItemKey = key;
            this.Close();
        }

        private void OnWindowLoaded(object sender, RoutedEventArgs e)
        {
            if (Settings.Default.SPSLinkDepositItemsMaximized)
                WindowState = WindowState.Maximized;
            var viewModel = DataContext as ARPaymentLinkViewModel;
            if (viewModel != null)
            {
                viewModel.View = this;
                // View is assigned before ReadData so any ShowMessage or CloseView call made while
                // loading reaches this window.
                viewModel.ReadData();
            }
        }

        private void OnWindowClosing(object sender, CancelEventArgs e)
        {
            Settings.Default.SPSLinkDepositItemsMaximized = WindowState == WindowState.Maximized;
            Settings.Default.Save();
        }

        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void OnMouseDoubleClickGrid(object sender, MouseButtonEventArgs e)
        {
            // Double-click reuses the link button's command with a null parameter, performing the
            // same link step as the button.
            LinkDepositItemButton.Command.Execute(null);
        }
    }
}
