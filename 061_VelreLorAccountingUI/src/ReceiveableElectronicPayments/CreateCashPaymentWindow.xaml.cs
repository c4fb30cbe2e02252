/*
 * Window hosting a customer payments view: on load it restores the maximized state, attaches
 * itself to the CreateCashPaymentViewModel and gives the embedded view that model's
 * CustomerPaymentsViewModel. When the embedded view raises its close event, the key it carries is
 * kept and the window closes.
 */
using System.ComponentModel;
using System.Windows;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingUI.Properties;
using VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel;
using VelreLor.MvvmInfrastructure;

namespace VelreLor.AccountingUI.ReceiveableElectronicPayments
{
    public partial class CreateCashPaymentWindow : ICreateCashPaymentViewModelView
    {
        public CreateCashPaymentWindow()
        {
            InitializeComponent();
        }

        public ARDepositItemKey ArDepositItemKey { get; set; }

        private void OnWindowLoaded(object sender, RoutedEventArgs e)
        {
            if (Settings.Default.SPSCreateCashPaymentMaximized)
            {
                WindowState = WindowState.Maximized;
            }
            var createCashPaymentViewModel = DataContext as CreateCashPaymentViewModel;
            if (createCashPaymentViewModel == null) return;
            createCashPaymentViewModel.View = this;
            CustomerPaymentsView.DataContext = createCashPaymentViewModel.CustomerPaymentsViewModel;
        }

        private void OnWindowClosing(object sender, CancelEventArgs e)
        {
            Settings.Default.SPSCreateCashPaymentMaximized = (WindowState == WindowState.Maximized);
            Settings.Default.Save();
        }

        private void CustomerPaymentsView_OnCloseDialog(object sender, GenericEventArgs<ARDepositItemKey> e)
        {
            // A non-null key sets DialogResult to true and a null key sets it to false, so the
            // opener's ShowDialog reports whether a key came back; ArDepositItemKey holds the
            // value either way.
            DialogResult = (ArDepositItemKey = e.Value) != null;
            Close();
        }
    }
}
