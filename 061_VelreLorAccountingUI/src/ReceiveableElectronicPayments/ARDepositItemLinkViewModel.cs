/*
 * Backs a dialog that lets the user pick an unlinked electronic payment and link it to one AR
 * deposit item. The constructor stores the deposit item key, customer and amount, then loads
 * unlinked payments through GetAllUnlinkedGTKey. It keeps only the non-voided ones matching the
 * item's bank account, customer and amount, and preselects the first. LinkPaymentCommand asks the
 * service to link the selection, runs the caller's refresh action and closes the dialog, while
 * CancelCommand only closes it.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.MvvmInfrastructure.Commands;
using VelreLor.MvvmInfrastructure.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using Sage.Data.CRE;

namespace VelreLor.AccountingUI.ReceiveableElectronicPayments
{
    /// <summary>
    /// ARDepositItemLinkViewModel
    /// </summary>
    /// <QualityStandards Language="C#" CheckInDate="October 12, 2016">
    /// <QualityStandard Object="Class" />
    /// </QualityStandards>
    public class ARDepositItemLinkViewModel : ViewModelBase
    {
        private readonly string _bankAccount;
        private readonly String _customer;
        private readonly Double _amount;
        private readonly IREPService _repService;
        private readonly ARDepositItemKey _depositItemKey;
        /// <summary>
        /// Raised by OnCloseDialog after a link or cancel; as a public delegate field the owner
        /// assigns handlers directly, and null means nobody is told.
        /// </summary>
        public EventHandler CloseDialog;
        private ObservableCollection<REPViewModel> _repList;
        private REPViewModel _currentREP;
        private ICommand _linkPaymentCommand;
        private ICommand _cancelCommand;
        /// <summary>
        /// Set through RefreshUnlinkedDataAction so the owning screen can reload its own data after
        /// a link attempt; null means no refresh happens.
        /// </summary>
        private Action _refreshUnlinkedData;

        /// <summary>
        /// Constructor
        /// </summary>
        public ARDepositItemLinkViewModel(IREPService repService, ARDepositItemKey depositItemKey, string customer, double amount)
        {
            _repService = repService;
            _bankAccount = depositItemKey.BankAccount;
            _depositItemKey = depositItemKey;
            _customer = customer;
            _amount = amount;
            // Loading runs here, before a caller can set View or the refresh action, so the list
            // and default selection exist for the first binding.
            GetData();
        }

        /// <summary>
        /// Data
        /// </summary>
        public ObservableCollection<REPViewModel> REPList
        {
            get { return _repList; }
            set
            {
                if (_repList != value)
                {
                    _repList = value;
                    RaisePropertyChanged("REPList");
                }
            }
        }

        /// <summary>
        /// Data
        /// </summary>
        public REPViewModel CurrentREP
        {
            get { return _currentREP; }
            set
            {
                if (_currentREP != value)
                {
                    _currentREP = value;
                    RaisePropertyChanged("CurrentREP");
                }
            }
        }

        public ICommand LinkPaymentCommand
        {
            get
            {
                // Created on first read and cached, so every binding shares one command; the
                // command parameter is ignored.
                return _linkPaymentCommand ?? (_linkPaymentCommand = new RelayCommand(param => LinkPayment()));
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                return _cancelCommand ?? (_cancelCommand = new RelayCommand(param => Cancel()));
            }
        }

        /// <summary>
        /// Links the payment selection to the deposit item
        /// </summary>
        private void LinkPayment()
        {
            // With nothing selected the link step is skipped but the dialog still closes below, so
            // Link then behaves like Cancel.
            if (CurrentREP != null)
            {
                try
                {
                    _repService.LinkDepositItemAndPayment(CurrentREP.ElectronicPaymentID, _depositItemKey);
                }
                catch (Sage.Data.CRE.DataConflictWithObjectException exc)
                {
                    // The conflict exception is shown as a plain message; C# requires this
                    // specific catch to come before the general Exception catch.
                    ShowMessage(exc.Message);
                }
                catch (Exception exc)
                {
                    // Other exceptions reach the view's handler only when a view is attached;
                    // without one they are dropped.
                    if (View != null)
                        View.HandleException(exc);
                }
                // Runs whether the link succeeded or threw, because both catch blocks fall through
                // to here.
                RefreshUnlinkedData();
            }
            OnCloseDialog();
        }
        /// <summary>
        /// Closes the link dialog
        /// </summary>
        private void Cancel()
        {
            OnCloseDialog();
        }
        /// <summary>
        /// Provides access to the UI's View
        /// </summary>
        public IManageARDepositItemViewModelView View
        {
            get; set;
        }
        private void ShowMessage(string message)
        {
            if (View != null)
                View.ShowErrorMessage(message);
        }
        private void GetData()
        {
            try
            {
                // Starts from an empty collection, so REPList is not null when the service returns
                // null or nothing, or when the filter removes everything.
                _repList = new ObservableCollection<REPViewModel>();
                IEnumerable<ReceivableElectronicPayment> unlinkedReps = _repService.GetAllUnlinkedGTKey("", int.MaxValue);
                if (unlinkedReps != null)
                {
                    List<ReceivableElectronicPayment> paymentList = unlinkedReps.ToList();
                    if (paymentList.Count > 0)
                    {
                        // Fields are assigned directly, without change notification, because this
                        // runs inside the constructor.
                        _repList = FilterData(paymentList.Select(r => new REPViewModel(r)));
                        // The filter can leave no payments, in which case CurrentREP stays null
                        // and Link only closes the dialog.
                        if (REPList.Count > 0)
                            _currentREP = REPList[0];
                    }
                }
            }
            catch (Exception exc)
            {
                if (View != null)
                    View.HandleException(exc);
            }
        }

        private ObservableCollection<REPViewModel> FilterData(IEnumerable<REPViewModel> rawRepList)
        {
            // Keeps a payment only if bank account and customer match ignoring case under the
            // current culture, the amount is exactly equal with no tolerance, and it is not
            // voided; an item of 250.00 does not match a payment of 250.0000001.
            return new ObservableCollection<REPViewModel>(rawRepList.Where(
                r => ((r.BankAccount.Equals(_bankAccount, StringComparison.CurrentCultureIgnoreCase)) &&
                (r.Customer.Equals(_customer, StringComparison.CurrentCultureIgnoreCase)) &&
                (r.Amount.Equals(_amount)) && (r.Voided.Equals(false)))));
        }
        public Action RefreshUnlinkedDataAction
        {
            get
            {
                return _refreshUnlinkedData;
            }
            set
            {
                _refreshUnlinkedData = value;
            }
        }
        public void RefreshUnlinkedData()
        {
            if (_refreshUnlinkedData != null)
                _refreshUnlinkedData();
        }

        private void OnCloseDialog()
        {
            if (CloseDialog != null)
                CloseDialog(this, EventArgs.Empty);
        }
    }
}
