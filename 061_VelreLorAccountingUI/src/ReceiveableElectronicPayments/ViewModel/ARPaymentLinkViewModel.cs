/*
 * Drives a dialog that links one receivable electronic payment to an unlinked deposit item. After
 * construction, ReadData asks the payment service for unlinked deposit items that match the
 * payment's customer and amount, and it closes the view when there are none. Selecting an item
 * enables LinkDepositItemCommand, which asks the service to record the link and then closes the
 * view, passing back the linked item's key. Service failures during linking are shown as error
 * messages, and the dialog stays open.
 */
using System;
using System.Collections.ObjectModel;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingUI.Properties;
using VelreLor.AccountingCore;
using VelreLor.MvvmInfrastructure.Commands;
using VelreLor.MvvmInfrastructure.ViewModels;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;

namespace VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    public class ARPaymentLinkViewModel : ViewModelBase
    {
        #region interfaces and services
        private readonly IARDepositService depositService;
        private readonly IREPService repService;
        #endregion

        #region View
        /// <summary>
        /// The view is optional; while it is null, the messages and close requests sent through
        /// ShowMessage and CloseView are dropped.
        /// </summary>
        public IARPaymentLinkViewModelView View { get; set; }
        #endregion

        #region Private Data Members
        private readonly REPViewModel currentREP;
        private RelayCommand linkDepositItemCommand;
        private ARDepositItem _currentDepositItem;
        private ObservableCollection<ARDepositItem> _depositItemList;
        #endregion

        #region Constructors
        public ARPaymentLinkViewModel(IARDepositService arDepositService, IREPService repService, REPViewModel currentREP)
        {
            if (arDepositService == null)
                throw new ArgumentNullException("arDepositService");

            if (repService == null)
                throw new ArgumentNullException("repService");

            if (currentREP == null)
                throw new ArgumentNullException("currentREP");

            this.depositService = arDepositService;
            this.repService = repService;
            this.currentREP = currentREP;
        }
        #endregion
        /// <summary>
        /// Returns false when nothing can be linked, after the view has already been told to close,
        /// so callers should not proceed with the dialog in that case.
        /// </summary>
        public bool ReadData()
        {
            // Read the data to populate the deposit item list.

            var list = repService.GetUnlinkedARDepositItemsForCustomerAndAmount(currentREP.Customer, currentREP.Amount);
            // The list is assigned before the empty check, so the bound list is replaced even when
            // the query returns no items.
            DepositItemList = new ObservableCollection<ARDepositItem>(list);

            if (list.Count == 0)
            {
                ShowMessage(Resources.IDS_SPS_NO_MATCHING_DEPOSIT_ITEMS, true); //No matching deposit items found.
                // A null key is passed here, unlike a successful link, which passes the linked
                // item's key.
                CloseView(null);
                return false;
            }

            return true;
        }

        #region Custom descriptions
        public string CustomerCustomDesc
        {
            get
            {
                // The four description properties forward to static methods of ManageREPViewModel,
                // so this dialog's labels match that screen's.
                return ManageREPViewModel.CustomerCustomDesc();
            }

        }
        public string CashReceiptIDCustomDesc
        {
            get
            {
                return ManageREPViewModel.CashReceiptIDCustomDesc();
            }

        }
        public string CustomerCashReceiptDateCustomDesc
        {
            get
            {
                return ManageREPViewModel.CustomerCashReceiptDateCustomDesc();
            }
        }
        public string CustomerBankAccountCodeCustomDesc
        {
            get
            {
                return ManageREPViewModel.CustomerBankAccountCodeCustomDesc();
            }
        }
        #endregion

        #region public properties
        public ObservableCollection<ARDepositItem> DepositItemList
        {
            get { return _depositItemList; }
            set
            {
                if (_depositItemList != value)
                {
                    _depositItemList = value;
                    RaisePropertyChanged(() => DepositItemList);
                }
            }
        }
        public ARDepositItem CurrentDepositItem
        {
            get { return _currentDepositItem; }
            set
            {
                if (_currentDepositItem != value)
                {
                    _currentDepositItem = value;
                    RaisePropertyChanged(() => CurrentDepositItem);
                    // Selection changes can flip the command's can-execute result, so the command
                    // is told to re-query; this also creates the command if it did not exist yet.
                    LinkDepositItemCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public RelayCommand LinkDepositItemCommand
        {
            get
            {
                // The command is created lazily on first access and then reused; it can execute
                // only while a deposit item is selected.
                return linkDepositItemCommand ?? (linkDepositItemCommand = new RelayCommand(obj =>
                   {
                       try
                       {
                           // The null checks are repeated inside the action because the command
                           // can be invoked without consulting can-execute first.
                           if (CurrentDepositItem != null && currentREP != null)
                           {
                               repService.LinkDepositItemAndPayment(currentREP.ElectronicPaymentID, CurrentDepositItem.PrimaryKey);
                               // The view is closed only after the service call returns; if it
                               // throws, the catch below runs instead and the dialog stays open.
                               CloseView(CurrentDepositItem.PrimaryKey);

                           }
                       }
                       catch (Exception ex)
                       {
                           // Only the exception message is shown; the view is not closed, so the
                           // user can pick another item or cancel.
                           ShowMessage(ex.Message, true);
                           return;
                       }
                   }, obj => (CurrentDepositItem != null)));
            }
        }
        #endregion

        #region Private Helpers
        private void ShowMessage(string message, bool error)
        {
            if (View != null)
                View.ShowMessage(message, error);
        }

        /// <summary>
        /// The key passed here is null when nothing matched and the linked item's key after a
        /// successful link.
        /// </summary>
        private void CloseView(ARDepositItemKey key)
        {
            if (View != null)
                View.CloseView(key);
        }
        #endregion
    }
}
