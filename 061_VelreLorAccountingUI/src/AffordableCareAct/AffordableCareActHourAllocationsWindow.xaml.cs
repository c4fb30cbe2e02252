/*
 * Runs a WPF window that serves as the view for an Affordable Care Act hour allocations view
 * model, showing its messages, errors, help and grid footer totals. The constructor makes the view
 * model the DataContext, gives it a reference back to the window, and links its IsBusy event to a
 * wait cursor and a disabled main grid. On load the window restores its saved maximized state and
 * runs the view model's load command. Save, year, include-terminated and daily-distribution
 * actions are passed on to the view model. Closing is refused while the wait cursor shows, and the
 * end-task notifier can also cancel it.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelreLor.AccountingUI.Interfaces;
using VelreLor.AccountingUI.AffordableCareAct.ViewModel;
using VelreLor.MvvmInfrastructure;
using Telerik.Windows.Controls;
using Sage.Windows.Forms.Controls;
using Sage.Diagnostics;
using Sage.AOF;
using Sage.Data.CRE;

namespace VelreLor.AccountingUI.AffordableCareAct
{
	public partial class AffordableCareActHourAllocationsWindow : Window, IAffordableCareActHourAllocationsViewModelView
	{
		/// <summary>
		/// Consulted when the window closes; the constructor rejects null, so it is set for the
		/// window's lifetime.
		/// </summary>
		private IEndTaskNotifier _endTaskNotifier;

		public AffordableCareActHourAllocationsWindow(AffordableCareActHourAllocationsViewModel mainViewModel, IEndTaskNotifier endTaskNotifier)
		{
			if (mainViewModel == null)
				throw new ArgumentNullException("mainViewModel");

			if (endTaskNotifier == null)
				throw new ArgumentNullException("endTaskNotifier");

			_endTaskNotifier = endTaskNotifier;
			DataContext = mainViewModel;
			mainViewModel.View = this;
			// The event's Value drives SetBusy, and the wait cursor set there is what
			// OnWindowClosing checks to block closing.
			mainViewModel.IsBusy += (o, e) => SetBusy(e.Value);

			InitializeComponent();
		}

		public void ShowMessage(string message)
		{
			MessageBox.Show(this, message, Title, MessageBoxButton.OK, MessageBoxImage.Information);
		}

		/// <summary>
		/// An empty message or caption skips the prompt and counts as confirmed.
		/// </summary>
		public bool ShowConfirmation(string message, string caption)
		{
			if (string.IsNullOrEmpty(message) || string.IsNullOrEmpty(caption))
				return true;

			return (MessageBoxResult.Yes == MessageBox.Show(this, message, caption, MessageBoxButton.YesNo, MessageBoxImage.Question));
		}

		public void ShowError(string message)
		{
			MessageBox.Show(this, message, Title, MessageBoxButton.OK, MessageBoxImage.Warning);
		}

		public void HandleException(Exception ex)
		{
			if (ex == null)
				return;

			// Each handler returns whether it dealt with the exception; the data-access handler
			// goes first, then the Pervasive handler, and only when neither handles it is the
			// exception traced and shown as a warning.
			if (!
				ReportErrorExceptionHandler.HandleException(ex, Constants.DataAccessExceptionHandler, Title,
					TaskMessageBox.ReportError))
			{
				if (
					!new PervasiveExceptionHandler().HandleException(ex, Title,
						TaskMessageBox.ReportError))
				{
					ErrorTrace.WriteLine(this, "Unexpected exception, {0}. {1}", ex.GetType().ToString(),
										 ex.Message);
					ShowError(ex.Message);
				}
			}
		}

		public void LogExceptionAndStackTrace(Exception ex)
		{
			if (ex == null)
				return;

			// Writes ex.ToString(), which includes the stack trace, and shows nothing to the user.
			ErrorTrace.WriteLine(this, "Unexpected exception, {0}. {1}", ex.GetType().ToString(),
								 ex.ToString());
		}

		public void ShowHelp(string helpTopic)
		{
			WindowsHelp wHelp = new WindowsHelp();
			wHelp.ShowHelp(Properties.Resources.IDS_PR_HELP_FILE, helpTopic);
		}

		private void OnShowAllocationDetails(object sender, RoutedEventArgs e)
		{
			var button = sender as Button;
			if (button == null)
				return;

			var viewModel = DataContext as AffordableCareActHourAllocationsViewModel;
			if (viewModel == null)
				return;

			var allocationViewModel = button.DataContext as AffordableCareActHourAllocationViewModel;
			if (allocationViewModel == null)
				return;

			// Commits any cell still being edited before the modal details window opens on the
			// same allocation.
			gridHourAllocations.CommitEdit();
			var detailsWindow = new AffordableCareActHourAllocationDetailsWindow(new AffordableCareActHourAllocationDetailsViewModel(viewModel, allocationViewModel))
			{
				Owner = this
			};
			detailsWindow.ShowDialog();
		}

		/// <summary>
		/// Restores the maximized state before loading, then awaits the load command; as an async
		/// void handler it returns to the dispatcher while loading runs.
		/// </summary>
		private async void OnWindowLoaded(object sender, RoutedEventArgs e)
		{
			if (Properties.Settings.Default.ACAHoursMaximized)
				WindowState = WindowState.Maximized;

			var viewModel = DataContext as AffordableCareActHourAllocationsViewModel;

			if (viewModel != null)
				await viewModel.LoadDataCommandAsync.ExecuteAsync(null);
		}

		private void OnWindowClosing(object sender, CancelEventArgs e)
		{
			// SetBusy sets the wait cursor, so the window stays open during any busy operation,
			// not just saving.
			if (this.Cursor == Cursors.Wait)
			{
				ShowMessage(Properties.Resources.IDS_ACA_NO_CLOSE_WHEN_SAVING);
				e.Cancel = true;
			}
			else
			{
				// Saves the value that OnWindowLoaded reads back the next time the window opens.
				Properties.Settings.Default.ACAHoursMaximized = WindowState == WindowState.Maximized;
				Properties.Settings.Default.Save();

				if (_endTaskNotifier != null)
				{
					// A false result from BeforeEndTask keeps the window open; otherwise EndTask
					// is called and closing goes ahead.
					if (!_endTaskNotifier.BeforeEndTask())
						e.Cancel = true;
					else
						_endTaskNotifier.EndTask();
				}
			}

		}

		private void OnRadMaskedCurrencyInputPreviewKeyDown(object sender, KeyEventArgs e)
		{
			var maskedInput = sender as RadMaskedCurrencyInput;
			// Enter in a currency cell commits the grid edit and is marked handled, so no other
			// control acts on the key.
			if (maskedInput != null && e.Key == Key.Return)
			{
				var gridView = maskedInput.ParentOfType<RadGridView>();
				if (gridView != null)
				{
					e.Handled = true;
					gridView.CommitEdit();
				}
			}
		}

		private void OnCancel(object sender, RoutedEventArgs e)
		{
			Close();
		}

		public void UpdateFooterTotals()
		{
			// Recomputes the grid's aggregate footer rows after the view model changes values.
			gridHourAllocations.CalculateAggregates();
		}

		private void SetBusy(bool busy)
		{
			if (busy)
			{
				Cursor = Cursors.Wait;
				// Disabling grdMain blocks input while the work runs; the cursor goes back to the
				// default when busy ends.
				grdMain.IsEnabled = false;
			}
			else
			{
				grdMain.IsEnabled = true;
				Cursor = null;
			}
		}

		private async void OnSaveClick(object sender, RoutedEventArgs e)
		{
			var viewModel = DataContext as AffordableCareActHourAllocationsViewModel;
			if (viewModel != null)
				await viewModel.SaveDataCommandAsync.ExecuteAsync(null);
		}

		private void OnAllocationsBeginEditCell(object sender, GridViewBeginningEditRoutedEventArgs e)
		{
			var gridView = sender as RadGridView;
			if (gridView == null)
				return;

			var viewModel = e.Cell.DataContext as AffordableCareActHourAllocationViewModel;
			if (viewModel == null)
				return;

			// The column header text picks the month, for example "Mar" cancels the edit when
			// MarchUnitsEnabled is false, and columns with any other header can always be edited.
			string columnHeader = e.Cell.Column.Header as string;
			switch (columnHeader)
			{
				case "Jan":
					e.Cancel = !viewModel.JanuaryUnitsEnabled;
					break;
				case "Feb":
					e.Cancel = !viewModel.FebruaryUnitsEnabled;
					break;
				case "Mar":
					e.Cancel = !viewModel.MarchUnitsEnabled;
					break;
				case "Apr":
					e.Cancel = !viewModel.AprilUnitsEnabled;
					break;
				case "May":
					e.Cancel = !viewModel.MayUnitsEnabled;
					break;
				case "Jun":
					e.Cancel = !viewModel.JuneUnitsEnabled;
					break;
				case "Jul":
					e.Cancel = !viewModel.JulyUnitsEnabled;
					break;
				case "Aug":
					e.Cancel = !viewModel.AugustUnitsEnabled;
					break;
				case "Sep":
					e.Cancel = !viewModel.SeptemberUnitsEnabled;
					break;
				case "Oct":
					e.Cancel = !viewModel.OctoberUnitsEnabled;
					break;
				case "Nov":
					e.Cancel = !viewModel.NovemberUnitsEnabled;
					break;
				case "Dec":
					e.Cancel = !viewModel.DecemberUnitsEnabled;
					break;
				default:
					break;
			}
		}

		private async void OnIncludeTerminatedChanged(object sender, RoutedEventArgs e)
		{
			var checkBox = sender as CheckBox;
			var viewModel = DataContext as AffordableCareActHourAllocationsViewModel;
			if (viewModel != null && checkBox != null)
				await viewModel.ChangeIncludeTerminatedAsync(checkBox.IsChecked.GetValueOrDefault(false));
		}

		private async void OnSelectedYearChanged(object sender, SelectionChangedEventArgs e)
		{
			var comboBox = sender as ComboBox;
			var viewModel = DataContext as AffordableCareActHourAllocationsViewModel;
			if (viewModel != null && comboBox != null)
				await viewModel.ChangeSelectedYearIndexAsync(comboBox.SelectedIndex);
		}

		private void OnUseDailyDistributionsClick(object sender, RoutedEventArgs e)
		{
			var viewModel = DataContext as AffordableCareActHourAllocationsViewModel;
			if (viewModel != null)
				viewModel.GenerateHourAllocationsForSelectedYearAsync();
		}
	}
}
