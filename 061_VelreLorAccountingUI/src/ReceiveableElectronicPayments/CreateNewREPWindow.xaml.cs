/*
 * Defines a WPF window whose code-behind only loads the layout declared in its XAML.
 */
namespace VelreLor.AccountingUI.ReceiveableElectronicPayments
{
    using System.Windows;

    /// <summary>
    /// Interaction logic for CreateNewREPWindow.xaml
    /// </summary>
    public partial class CreateNewREPWindow : Window
    {
        public CreateNewREPWindow()
        {
            // Builds the XAML-declared content; without this call the window opens empty.
            InitializeComponent();
        }
    }
}
