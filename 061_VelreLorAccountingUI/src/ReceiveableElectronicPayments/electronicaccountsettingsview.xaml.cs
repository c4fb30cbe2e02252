/*
 * Code-behind for the electronic account settings screen, whose data grid edits
 * MerchantAccountViewModel rows held by an ElectronicAccountSettingsViewModel. On load the control
 * registers itself as the view model's view. New grid rows go to the view model to be initialized,
 * and committed rows show their validation error, if any, and are added when still marked new.
 * Exceptions that neither error handler accepts are traced and rethrown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Sage.Diagnostics;
using Sage.Windows.Forms.Controls;
using Sage.AOF;
using Sage.Data.CRE.Interfaces;
using VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel;
using VelreLor.AccountingUI.Properties;

namespace VelreLor.AccountingUI.ReceiveableElectronicPayments
{
    public partial class ElectronicAccountSettingsView : UserControl, IElectronicAccountSettingsViewModelView
    {
        public ElectronicAccountSettingsView()
        {
            InitializeComponent();
            // A fixed caption is set for exception reports, although MessageCaption can still be
            // reassigned from outside.
            MessageCaption = "Electronic Account Settings";
        }

        #region Event handlingg
        private void DataGrid_InitializingNewItem(object sender, InitializingNewItemEventArgs e)
        {
            ElectronicAccountSettingsViewModel viewModel = DataContext as ElectronicAccountSettingsViewModel;
            if (viewModel != null)
            {
                // The cast assumes the grid creates only MerchantAccountViewModel items; any other
                // item type would throw InvalidCastException.
                viewModel.InitializeNewMerchant((MerchantAccountViewModel)e.NewItem);
            }
        }

        private void DataGrid_RowEditEnding(object sender, DataGridRowEditEndingEventArgs e)
        {
            // Cancelled row edits are ignored, and only commits reach the view model.
            if (e.EditAction == DataGridEditAction.Commit)
            {
                ElectronicAccountSettingsViewModel viewModel = DataContext as ElectronicAccountSettingsViewModel;
                if (viewModel != null)
                {
                    MerchantAccountViewModel merchantAccount = e.Row.Item as MerchantAccountViewModel;
                    if (!String.IsNullOrEmpty(merchantAccount.Error))
                    {
                        ShowErrorMessage(merchantAccount.Error);
                    }
                    // An error message does not stop the add: a row still marked new is added to
                    // the view model even when its Error is not empty.
                    if (merchantAccount.IsNewItem)
                    {
                        viewModel.AddNewMerchant(merchantAccount);
                    }

                }
            }
        }

        /// <summary>
        /// Display the error message.
        /// </summary>
        /// <param name="message"></param>
        public void ShowErrorMessage(string message)
        {
            MessageBox.Show(message, VelreLor.AccountingUI.Properties.Resources.IDS_ERROR_CAPTION,
                            MessageBoxButton.OK, MessageBoxImage.Error);

        }

        /// <summary>
        /// Display the message.    
        /// </summary>
        /// <param name="message"></param>
        public void ShowMessage(string message)
        {
            MessageBox.Show(message, VelreLor.AccountingUI.Properties.Resources.IDS_INFORMATION_CAPTION,
                            MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// Caption used for messages.
        /// </summary>
        public string MessageCaption { get; set; }

        /// <summary>
        /// Message an exception
        /// </summary>
        /// <param name="ex"></param>
        public void HandleException(Exception ex)
        {
            bool handled = false;

            // The data access report handler gets the first chance, and the database exception
            // handler is tried only if it declines.
            if (ReportErrorExceptionHandler.HandleException(ex, Constants.DataAccessExceptionHandler, MessageCaption, TaskMessageBox.ReportError))
            {
                handled = true;
            }

            if (!handled && (new Sage.Data.CRE.PervasiveExceptionHandler()).HandleException(ex, MessageCaption, TaskMessageBox.ReportError))
            {
                handled = true;
            }

            // An exception that neither handler accepts is traced and then rethrown to the caller.
            if (!handled)
            {
                ErrorTrace.WriteLine(this, "Unexpected exception, {0}. {1}", 
                                                            ex.GetType().ToString(), ex.Message);
                throw ex;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.DataContext != null)
            {
                ElectronicAccountSettingsViewModel viewModel = DataContext as ElectronicAccountSettingsViewModel;
                if (viewModel != null)
                {
                    // Registering the view lets the view model show messages and report exceptions
                    // through this control.
                    viewModel.View = this;
                }
            }
        }

        #endregion
    }
}
