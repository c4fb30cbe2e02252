using Sage.AOF;
using VelreLor.AccountingUI.AffordableCareAct.ViewModel;
using VelreLor.AccountingUI.Commands;
using VelreLor.AccountingUI.Properties;
using VelreLor.MvvmInfrastructure;
using Sage.Data.CRE;
using Sage.Diagnostics;
using Sage.Windows.Forms.AOF;
using Sage.Windows.Forms.Controls;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace VelreLor.AccountingUI.AffordableCareAct
{
    /// <summary>
    /// Interaction logic for AffordableCareActHourAllocationDetailsWindow.xaml
    /// </summary>
    public partial class AffordableCareActHourAllocationDetailsWindow : Window, IAffordableCareActHourAllocationDetailsViewModelView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AffordableCareActHourAllocationDetailsWindow"/> class.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        public AffordableCareActHourAllocationDetailsWindow(AffordableCareActHourAllocationDetailsViewModel viewModel)
        {
            // The handler below uses grdMain, which exists only after InitializeComponent has run,
            // so busy notifications are expected to arrive once the window is built.
            DataContext = viewModel;
            if (viewModel != null)
            {
                viewModel.View = this;
                viewModel.IsBusy += (o, e) =>
                    {
                        // The wait cursor is also the busy flag that OnWindowClosing reads. If
                        // this stops setting Cursors.Wait, closing is no longer blocked during a
                        // save.
                        if (e.Value)
                        {
                            grdMain.IsEnabled = false;
                            Cursor = Cursors.Wait;
                        }
                        else
                        {
                            grdMain.IsEnabled = true;
                            Cursor = null;
                        }
                    };
            }

            InitializeComponent();
        }

        /// <summary>
        /// Shows the help for the specified help topic.
        /// </summary>
        /// <param name="helpTopic">The help topic.</param>
        public void ShowHelp(string helpTopic)
        {
            var wHlp = new WindowsHelp();
            wHlp.ShowHelp(Properties.Resources.IDS_PR_HELP_FILE, helpTopic);
        }

        /// <summary>
        /// Called when [save click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private async void OnSaveClick(object sender, RoutedEventArgs e)
        {
            // If DataContext is not this view model, the button does nothing and gives no message.
            var viewModel = DataContext as AffordableCareActHourAllocationDetailsViewModel;
            if (viewModel != null)
            {
                await viewModel.SaveAndRefreshDataCommandAsync.ExecuteAsync(null);
            }
        }

        /// <summary>
        /// Called when [cancel click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Called when [window loaded].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private async void OnWindowLoaded(object sender, RoutedEventArgs e)
        {
            // The saved window state is applied before the dependents load, so the window appears
            // at its final size while loading runs.
            if (Settings.Default.ACAHourDetailsMaximized)
            {
                WindowState = WindowState.Maximized;
            }

            AffordableCareActHourAllocationDetailsViewModel viewModel = DataContext as AffordableCareActHourAllocationDetailsViewModel;
            if (viewModel != null)
            {
                await viewModel.LoadDepdendentsCommandAsync.ExecuteAsync(null);
            }
        }

        /// <summary>
        /// Called when [window closing].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="CancelEventArgs"/> instance containing the event data.</param>
        private void OnWindowClosing(object sender, CancelEventArgs e)
        {
            // ReferenceEquals works because Cursors.Wait is one shared static instance. Any other
            // cursor, including null, counts as not busy and lets the window close.
            if (ReferenceEquals(Cursor, Cursors.Wait))
            {
                ShowMessage(Properties.Resources.IDS_ACA_NO_CLOSE_WHEN_SAVING);
                e.Cancel = true;
            }
            else
            {
                // The maximized state is stored only when the close goes ahead. A close refused
                // during a save leaves the setting untouched.
                Settings.Default.ACAHourDetailsMaximized = (WindowState == WindowState.Maximized);
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Shows the message.
        /// </summary>
        /// <param name="message">The message.</param>
        public void ShowMessage(string message)
        {
            MessageBox.Show(this, message, Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        /// <summary>
        /// Shows the error.
        /// </summary>
        /// <param name="message">The message.</param>
        public void ShowError(string message)
        {
            MessageBox.Show(this, message, Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }

        /// <summary>
        /// Shows the prompt message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns></returns>
        public bool ShowPromptMessage(string message)
        {
            return MessageBox.Show(this, message, Title, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
        }

        /// <summary>
        /// Handles the exception.
        /// </summary>
        /// <param name="ex">The ex.</param>
        public void HandleException(Exception ex)
        {
            // A null exception is ignored and shows no message.
            if (ex == null)
            {
                return;
            }

            // The exception is offered to the data-access handler first, then to the Pervasive
            // handler. Only when neither takes it is it logged and its message shown.
            if (!ReportErrorExceptionHandler.HandleException(ex, Constants.DataAccessExceptionHandler, Title, TaskMessageBox.ReportError))
            {
                if (!new PervasiveExceptionHandler().HandleException(ex, Title, TaskMessageBox.ReportError))
                {
                    ErrorTrace.WriteLine(this, "Unexpected exception, {0}. {1}", ex.GetType(), ex.Message);
                    ShowError(ex.Message);
                }
            }
        }

        /// <summary>
        /// Logs the exception and stack trace.
        /// </summary>
        /// <param name="ex">The ex.</param>
        public void LogExceptionAndStackTrace(Exception ex)
        {
            if (ex != null)
            {
                // The whole exception is written, so the log holds the stack trace.
                // HandleException logs only the type and message.
                ErrorTrace.WriteLine(this, "Unexpected exception, {0}. {1}", ex.GetType(), ex);
            }
        }

        /// <summary>
        /// Called when [rad masked text input preview key down].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void OnRadMaskedTextInputPreviewKeyDown(object sender, KeyEventArgs e)
        {
            var radMaskedTextInput = sender as RadMaskedTextInput;
            if (radMaskedTextInput != null)
            {
                // Return commits the whole row edit rather than moving to the next cell. If the
                // editor is not inside a grid, the key passes through unchanged.
                if (e.Key == Key.Return)
                {
                    var grid = radMaskedTextInput.ParentOfType<RadGridView>();
                    if (grid != null)
                    {
                        e.Handled = true;
                        grid.CommitEdit();
                    }
                }
            }
        }

        /// <summary>
        /// Called when [rad masked currency input preview key down].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void OnRadMaskedCurrencyInputPreviewKeyDown(object sender, KeyEventArgs e)
        {
            var radMaskedTextInput = sender as RadMaskedCurrencyInput;
            if (radMaskedTextInput != null)
            {
                if (e.Key == Key.Return)
                {
                    var grid = radMaskedTextInput.ParentOfType<RadGridView>();
                    if (grid != null)
                    {
                        e.Handled = true;
                        grid.CommitEdit();
                    }
                }
            }
        }

        /// <summary>
        /// Called when [parse dob].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="ParseDateTimeEventArgs"/> instance containing the event data.</param>
        private void OnParseDOB(object sender, ParseDateTimeEventArgs args)
        {
            // The text is lowercased before parsing. DateTime.MinValue means the parse failed, and
            // leaving IsParsingSuccessful false lets the picker apply its own handling.
            DateTime date = DateParser.Parse(args.TextToParse.ToLowerInvariant());
            if (date != DateTime.MinValue)
            {
                args.Result = date;
                args.IsParsingSuccessful = true;
            }
        }

        /// <summary>
        /// Called when [adding dependent to grid].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="GridViewAddingNewEventArgs"/> instance containing the event data.</param>
        private void OnAddingDependentToGrid(object sender, GridViewAddingNewEventArgs e)
        {
            // Cancelling stops the grid from creating its own item. The view model creates the
            // dependent and adds it to its collection. The new row must be current before
            // BeginEdit so that editing opens on it, starting in the name column.
            e.Cancel = true;

            var viewModel = DataContext as AffordableCareActHourAllocationDetailsViewModel;
            if (viewModel != null)
            {
                var newEmployeeDependent = viewModel.CreateNewDependentForInsert();
                grdDependents.CurrentItem = newEmployeeDependent;
                grdDependents.ScrollIntoView(newEmployeeDependent);
                grdDependents.CurrentColumn = NameColumn;
                grdDependents.BeginEdit();
            }
        }

        /// <summary>
        /// Called when [removing dependent from grid].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="GridViewDeletingEventArgs"/> instance containing the event data.</param>
        private async void OnRemovingDependentFromGrid(object sender, GridViewDeletingEventArgs e)
        {
            // Only the first selected item is handled, and the prompt appears only for a
            // dependent. Any other item, or a missing view model, is deleted with no prompt.
            var dependent = e.Items.FirstOrDefault() as EmployeeDependentViewModel;
            var viewModel = DataContext as AffordableCareActHourAllocationDetailsViewModel;

            if (viewModel != null && dependent != null)
            {
                if (MessageBoxResult.No == MessageBox.Show(this, Properties.Resources.IDS_CONFIRM_DELETE_DEPENDENT_MESSAGE, Properties.Resources.IDS_CONFIRM_DELETE_DEPENDENT_TITLE, MessageBoxButton.YesNo, MessageBoxImage.Question))
                {
                    // e.Cancel must be set before any await. After this handler yields, the grid
                    // has already finished its deletion check.
                    e.Cancel = true;
                }
                else
                {
                    // This runs after the user confirms. Failures surface through the view model,
                    // not through the grid event.
                    await viewModel.RemoveDependentAsync(dependent);
                }
            }
        }

        /// <summary>
        /// Called when [rad date time picker preview key down].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void OnRadDateTimePickerPreviewKeyDown(object sender, KeyEventArgs e)
        {
            RadDateTimePicker radDatePicker = sender as RadDateTimePicker;
            if (radDatePicker != null)
            {
                // Unlike the masked inputs, Tab also commits here. Marking the key handled keeps
                // the grid from applying its default Return or Tab navigation on top of the
                // commit.
                if (e.Key == Key.Return || e.Key == Key.Tab)
                {
                    var grid = radDatePicker.ParentOfType<RadGridView>();
                    if (grid != null)
                    {
                        e.Handled = true;
                        grid.CommitEdit();
                    }
                }
            }
        }

        /// <summary>
        /// Called when [info grid combo loaded].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void OnInfoGridComboLoaded(object sender, RoutedEventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            if (comboBox != null)
            {
                // The drop-down opens as soon as the editor loads, so one click into the cell
                // shows the choices.
                comboBox.IsDropDownOpen = true;
            }
        }

        /// <summary>
        /// Called when [info grid combo closed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnInfoGridComboClosed(object sender, EventArgs e)
        {
            // Closing the drop-down commits at once, so picking a value ends the edit without a
            // further key press.
            grdEmployeeInfo.CommitEdit();
        }
    }
}
