/*
 * Code-behind for a menu user control that only loads its XAML layout and has no logic of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace VelreLor.AccountingUI.ReceiveableElectronicPayments
{
    public partial class GenericMenuView : UserControl
    {
        #region Constructors

        public GenericMenuView()
        {
            InitializeComponent();
        }

        #endregion

    }
}
