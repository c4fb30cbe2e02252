/*
 * Code-behind for the getting-started page. One hyperlink opens its address through the shell, and
 * the other opens a topic in the receivables help file.
 */
using System.Windows;
using System.Windows.Navigation;
using System.Windows.Controls;
using VelreLor.AccountingUI.Properties;

namespace VelreLor.AccountingUI.ReceiveableElectronicPayments
{
    public partial class GetStartedView : UserControl
    {

        /// <summary>
        /// Topic path inside the help file named by IDS_AR_HELP_FILE.
        /// </summary>
        private readonly string _helpTopic = @"SPS/pr_electronic_payments.htm";

        #region Constructors

        public GetStartedView()
        {
            InitializeComponent();
        }

        private void SPSHyperlink_OnRequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // Starting a process with the URI string lets the shell open it in its default
            // handler; Handled stops the hyperlink's own navigation.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(this.SPSHyperlink.NavigateUri.ToString())); 
            e.Handled = true;
        }


        private void ManageElectronicPaymentsHyperlink_OnRequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            WindowsHelp helpWindow = new WindowsHelp();

            // Opens the fixed topic in the help file named by the resource.
            helpWindow.ShowHelp(VelreLor.AccountingUI.Properties.Resources.IDS_AR_HELP_FILE, _helpTopic);
            e.Handled = true;
        }


        #endregion
    }
}
