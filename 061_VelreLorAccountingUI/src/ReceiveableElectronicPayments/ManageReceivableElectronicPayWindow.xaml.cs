/*
 * Hosts the manage-REP screen: the constructor hands the window its view model as DataContext and
 * keeps the end-task notifier, and OnLoaded restores the saved maximized state and then awaits the
 * view model's load. An options side panel is opened and closed by swapping column widths and
 * visibility, with the option column animating over 50 ms. Closing saves the maximized state and
 * lets the notifier veto the close. The window also serves as the view model's view, letting it
 * close the window and open help.
 */
namespace VelreLor.AccountingUI.ReceiveableElectronicPayments
{
    using VelreLor.AccountingUI.Interfaces;
    using VelreLor.AccountingUI.Properties;
    using VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Interop;
    using System.Windows.Media.Animation;
    using System.ComponentModel;
    using Sage.Data.CRE;
    using VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel.Helpers;
    using VelreLor.AcctgInfrastructure.Services;
    using VelreLor.AccountingCore.Services;
    using VelreLor.AcctgInfrastructure.Repositories;

#pragma warning disable SA1600 // ElementsMustBeDocumented

    /// <summary>
    /// Interaction logic for ManageReceivableElectronicPayWindow.xaml.
    /// </summary>
    public partial class ManageReceivableElectronicPayWindow : IManageREPViewModelView
    {
        /// <summary>
        /// May be null; Window_Closing only consults it when set, and then it can cancel the close.
        /// </summary>
        private IEndTaskNotifier _endTaskNotifier;

        /// <summary>
        /// Width in pixels the option column animates to when expanded; collapsing animates from
        /// it back to zero.
        /// </summary>
        private double _optionColumnWidth = 215;

        /// <summary>
        /// The constructor of ManageReceivableElectronicPayWindow.
        /// </summary>
        /// <param name="viewModel">The ManageREPViewModel.</param>
        /// <param name="endTaskNotifier">The end task notifier.</param>
        public ManageReceivableElectronicPayWindow(ManageREPViewModel viewModel, IEndTaskNotifier endTaskNotifier)
        {
            // Must run first, because OptionsButton and the other named grid parts are created by
            // the XAML load.
            this.InitializeComponent();
            // Pressing the m access key then activates OptionsButton, so the option column opens
            // as if it were clicked.
            AccessKeyManager.Register("m", this.OptionsButton);
            this.DataContext = viewModel;
            this._endTaskNotifier = endTaskNotifier;
        }

        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
            if (Settings.Default.MainMaximized)
            {
                this.WindowState = WindowState.Maximized;
            }

            // The pattern match means loading only happens while the DataContext is still a
            // ManageREPViewModel.
            if (this.DataContext is ManageREPViewModel viewModel)
            {
                // Awaiting yields back to the dispatcher, so the window is already shown and
                // responsive while the view models load.
                await viewModel.LoadViewModelsAsync();
            }
        }

        private void OptionButton_Click(object sender, RoutedEventArgs e)
        {
            this.ExpandOptionColumn();
        }

        /// <summary>
        /// Main content drops to zero star width and is hidden while the option column grows from 0
        /// to _optionColumnWidth (215) and its content column takes the remaining star share.
        /// CollapseOptionColumn undoes each of these steps, so any change here must be mirrored
        /// there.
        /// </summary>
        private void ExpandOptionColumn()
        {
            this.MainContentColumn.Width = new GridLength(0, GridUnitType.Star);
            this.MainWindow.Visibility = Visibility.Hidden;

            GridLengthAnimation animation = new GridLengthAnimation();
            animation.From = new GridLength(0);
            animation.To = new GridLength(this._optionColumnWidth);
            animation.Duration = new TimeSpan(0, 0, 0, 0, 50);
            this.OptionColumn.BeginAnimation(ColumnDefinition.WidthProperty, animation);
            this.OptionGrid.Visibility = Visibility.Visible;
            this.OptionContentColumn.Width = new GridLength(1, GridUnitType.Star);
            this.OptionContentGrid.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Hides the option content first, then animates the option column from 215 back to 0, and
        /// only then gives the main content its full star width again.
        /// </summary>
        private void CollapseOptionColumn()
        {
            this.OptionContentColumn.Width = new GridLength(0, GridUnitType.Star);
            this.OptionContentGrid.Visibility = Visibility.Hidden;

            GridLengthAnimation animation = new GridLengthAnimation();
            animation.From = new GridLength(this._optionColumnWidth);
            animation.To = new GridLength(0);
            animation.Duration = new TimeSpan(0, 0, 0, 0, 50);
            this.OptionColumn.BeginAnimation(ColumnDefinition.WidthProperty, animation);
            this.OptionGrid.Visibility = Visibility.Hidden;
            this.MainContentColumn.Width = new GridLength(1, GridUnitType.Star);
            this.MainWindow.Visibility = Visibility.Visible;
        }

        private void OptionsBackButton_Click(object sender, RoutedEventArgs e)
        {
            this.CollapseOptionColumn();
        }

        /// <summary>
        /// The maximized state is saved before the notifier is asked, so it is kept even when the
        /// close is then cancelled.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            Settings.Default.MainMaximized = this.WindowState == WindowState.Maximized;
            Settings.Default.Save();

            if (_endTaskNotifier != null)
            {
                // A false answer cancels the close and leaves the window open. EndTask runs only
                // once closing is allowed.
                if (!_endTaskNotifier.BeforeEndTask())
                {
                    e.Cancel = true;
                    return;
                }

                _endTaskNotifier.EndTask();
            }
        }

        /// <summary>
        /// Closes the Manage REP window.
        /// </summary>
        public void CloseWindow()
        {
            this.Close();
        }

        /// <summary>
        /// Displays the help system for the main window.
        /// </summary>
        /// <param name="helpTopic">The help topic to pass to the help window.</param>
        public void ShowHelp(string helpTopic)
        {
            WindowsHelp help = new WindowsHelp();
            // Always opens the AR help file from resources, with the caller's topic.
            help.ShowHelp(Properties.Resources.IDS_AR_HELP_FILE, helpTopic);
        }

        private void HelpButton_Click(object sender, RoutedEventArgs e)
        {
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Escape only collapses the options when the option grid is showing; otherwise the key
            // is ignored.
            if(e.Key == Key.Escape && OptionGrid.Visibility == Visibility.Visible)
            {
                CollapseOptionColumn();
            }
        }
    }
}
