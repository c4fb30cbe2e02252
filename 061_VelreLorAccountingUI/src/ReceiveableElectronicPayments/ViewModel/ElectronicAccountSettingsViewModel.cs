namespace VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    using VelreLor.AccountingCore.Entities;
    using VelreLor.Accounting.Domain;
    using VelreLor.AccountingCore;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
    using VelreLor.AccountingUI.Properties;
    using VelreLor.MvvmInfrastructure.Commands;
    using VelreLor.MvvmInfrastructure.ViewModels;
    using Sage.Data.CRE;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Linq;
    using System.Collections.Specialized;
    using VelreLor.AcctgInfrastructure.Interfaces;

    /// <summary>
    /// View model for the Electronic Account Settings page.
    /// </summary>
    public class ElectronicAccountSettingsViewModel : ViewModelBase, IMenuOptionViewModel
    {
        #region Fields

        /// <summary>
        /// Tracks every merchant model loaded or added here; its HasChanges drives whether Save and
        /// Cancel are enabled, and its Entities are what SaveChanges receives.
        /// </summary>
        private readonly EntityContainer _entities = new EntityContainer();
        private readonly ISagePaymentSettingsService _paymentSettingsService;
        private readonly ISPSService _spsService;
        private readonly ICMBankAccountService _cmBankAccountService;
        private readonly ITaskSecurityService _taskSecurityService;
        private readonly IMessagePresentation _messagePresentation;
        private List<string> _bankAccounts;
        private string _helpTopicName = "SPS/tab_elec_act_settings.htm";
        private string _name = "Electronic Account Settings";
        private string _title = "Electronic Account Settings";
        private RelayCommand _saveCommand;
        private RelayCommand _cancelCommand;
        private ObservableCollection<MerchantAccountViewModel> _merchants = new ObservableCollection<MerchantAccountViewModel>();
        private object _currentMerchant;
        /// <summary>
        /// Set by the owning screen so other pages can reload their bank account lists after a save
        /// here.
        /// </summary>
        private Action _refreshBankAccountListOnCreateNew;
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor for a new Electronic Account Settings view model using proper data services.
        /// </summary>
        /// <param name="paymentSettingsService"><see cref="ISagePaymentSettingsService"/>.</param>
        /// <param name="cmBankAccountService"><see cref="ICMBankAccountService"/>.</param>
        /// <param name="spsService"><see cref="ISPSService"/>.</param>
        /// <param name="taskSecurityService"><see cref="ITaskSecurityService"/>.</param>
        /// <param name="messagePresentation"><see cref="IMessagePresentation"/>.</param>
        public ElectronicAccountSettingsViewModel(ISagePaymentSettingsService paymentSettingsService, ICMBankAccountService cmBankAccountService, ISPSService spsService, ITaskSecurityService taskSecurityService, IMessagePresentation messagePresentation)
        {
            _paymentSettingsService = paymentSettingsService;
            _cmBankAccountService = cmBankAccountService;
            _spsService = spsService;
            _taskSecurityService = taskSecurityService;
            _messagePresentation = messagePresentation;

            // With no payment settings service nothing is loaded and Merchants stays an empty
            // collection; Save and Refresh also do nothing in that case.
            if (_paymentSettingsService != null)
            {
                // Loads without raising PropertyChanged, since no view is bound yet during
                // construction.
                LoadData(false);
            }
        }

        #endregion

        #region Public Properties and Commands

        /// <summary>
        /// Gets or sets the view associated with this view model.
        /// </summary>
        public IElectronicAccountSettingsViewModelView View { get; set; }

        /// <summary>
        /// Gets or sets the name of this element to be used in the sidebar menu.
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged(nameof(Name));
                }
            }
        }

        /// <summary>
        /// Gets or sets the title of the form.
        /// </summary>
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                if (_title != value)
                {
                    _title = value;
                    RaisePropertyChanged(nameof(Title));
                }
            }
        }

        /// <summary>
        /// Gets the Help Topic Context ID for this form.
        /// </summary>
        public string HelpTopic
        {
            get { return _helpTopicName; }
        }

        /// <summary>
        /// Gets or sets whether the help button is displayed.
        /// </summary>
        public bool IsHelpAvailable
        {
            get { return true; }
        }

        /// <summary>
        /// Initialization of a new MerchantAccount entity. This allows the service to determine its own defaults.
        /// </summary>
        /// <param name="vm"><see cref="MerchantAccountViewModel"/>.</param>
        public void InitializeNewMerchant(MerchantAccountViewModel vm)
        {
            // Only prepares defaults on the model; the merchant is not tracked until
            // AddNewMerchant adds it to the entity container.
            _paymentSettingsService.InitializeNewMerchant(vm.Model);
        }

        /// <summary>
        /// Simply adds a new MerchantAccount entity to the collection.
        /// </summary>
        /// <param name="vm"><see cref="MerchantAccountViewModel"/>.</param>
        public void AddNewMerchant(MerchantAccountViewModel vm)
        {
            // Tracking the model here is what lets Save include the new merchant; IsNewItem is
            // cleared so the row is treated as an ordinary entry afterwards.
            _entities.AddEntity(vm.Model);
            vm.IsNewItem = false;
            vm.SPSService = _spsService;
        }

        /// <summary>
        /// Gets the list of bank accounts.
        /// </summary>
        public List<string> BankAccounts
        {
            get
            {
                if (_bankAccounts == null)
                {
                    // Built once and cached; later reads return the same list until a new list is
                    // assigned through the setter.
                    List<string> list = _cmBankAccountService.GetARBankAccountListItems().Select(ba => ba.BankAccount).ToList();
                    // Union keeps bank accounts already used by merchants selectable even if the
                    // AR bank account list no longer returns them, and drops duplicates, so
                    // accounts present in both appear once.
                    _bankAccounts = (list.Union(Merchants.Select(m => m.BankAccount).Distinct().ToList())).ToList();
                }
                return _bankAccounts;
            }
            set
            {
                if (_bankAccounts != value)
                {
                    _bankAccounts = value;
                    RaisePropertyChanged(nameof(BankAccounts));
                }
            }
        }

        /// <summary>
        /// Gets the maximum length of the Merchant Id.
        /// </summary>
        public int MaxMerchantIdLength
        {
            // Both limits are 12 characters and are exposed so the view can cap input length.
            get { return 12; }
        }

        /// <summary>
        /// Gets the maximum length of the Merchant Key.
        /// </summary>
        public int MaxMerchantKeyLength
        {
            get { return 12; }
        }

        /// <summary>
        /// Gets whether the user has task access to the Electronic Account Settings form.
        /// </summary>
        public bool IsAccessAllowed
        {
            // The task name string must match the security task name exactly, or access is
            // evaluated for a different task.
            get { return _taskSecurityService.AccessAllowed("AR > Electronic Account Settings"); }
        }

        /// <summary>
        /// Gets the Save Command.
        /// </summary>
        public RelayCommand SaveCommand
        {
            get
            {
                return _saveCommand ?? (_saveCommand = new RelayCommand(
                        obj =>
                        {
                            if (_paymentSettingsService != null)
                            {
                                // Any failing merchant stops the whole save; nothing is written
                                // unless every merchant passes.
                                foreach (MerchantAccountViewModel merchantAccountViewModel in Merchants)
                                {
                                    // Validate for required fields (Merchant Id and Merchant Key)
                                    if (string.IsNullOrEmpty(merchantAccountViewModel.MerchantId) || string.IsNullOrEmpty(merchantAccountViewModel.MerchantKey))
                                    {
                                        // Leaves without showing a message, so a merchant with a
                                        // blank Id or Key simply stops the save.
                                        return;
                                    }

                                    // Validate acquirer id and key pair
                                    string errors;
                                    // Check if fields are valid
                                    if (!merchantAccountViewModel.IsValidMerchant(out errors))
                                    {
                                        // Show error
                                        if (View != null)
                                        {
                                            // The message shows the merchant Id, the merchant Key
                                            // and the error text from IsValidMerchant.
                                            View.ShowErrorMessage(string.Format(Properties.Resources.IDS_SETTINGS_MERCHANT_VALIDATION_FAILED, merchantAccountViewModel.MerchantId, merchantAccountViewModel.MerchantKey, errors));
                                        }
                                        return;
                                    }
                                }

                                // Check if Cash Account is unique in the Merchant Account
                                if (Merchants.Select(m => m.BankAccount).Distinct().ToList().Count() < Merchants.Count)
                                {
                                    // Show error
                                    if (View != null)
                                    {
                                        View.ShowErrorMessage(Properties.Resources.IDS_BANKACCOUNT_USED_MORE_THAN_ONCE);
                                    }
                                    return;
                                }

                                try
                                {
                                    // All tracked entities go in one call, including those marked
                                    // Deleted or Detached by the collection handler.
                                    _paymentSettingsService.SaveChanges(this._entities.Entities);
                                }
                                catch (DataConflictWithObjectException)
                                {
                                    if (View != null)
                                    {
                                        // After a concurrency conflict the edits are dropped and
                                        // the data reloaded from the service, so the user's
                                        // unsaved changes are lost.
                                        View.ShowErrorMessage(string.Format(Properties.Resources.IDS_CONCURRENCY_PLURAL_ERROR, "electronic account settings"));
                                    }

                                    //because the local data will probably violate the DB, reset the local data
                                    RefreshData();
                                }
                                catch (ConstraintException)
                                {
                                    if (View != null)
                                    {
                                        // A duplicate bank account can still be rejected at save
                                        // time even after the local uniqueness check has passed.
                                        View.ShowErrorMessage(Properties.Resources.IDS_BANKACCOUNT_USED_MORE_THAN_ONCE);
                                    }
                                }
                                catch (Exception exception)
                                {
                                    if (View != null)
                                    {
                                        // Any other exception is handed to the view; with no view
                                        // attached it is swallowed silently.
                                        View.HandleException(exception);
                                    }
                                }

                                // Refresh bank account list
                                RefreshBankAccountListOnCreateNew();
                            }
                        },
                        (obj) =>
                        {
                            // Save is enabled only when something has changed and no merchant row
                            // reports a validation error.
                            return (this._entities.HasChanges() && !Merchants.Any(m => !string.IsNullOrEmpty(m.Error)));
                        }));
            }
        }

        /// <summary>
        /// Gets the Cancel Command.
        /// </summary>
        public RelayCommand CancelCommand
        {
            get
            {
                return _cancelCommand ?? (_cancelCommand = new RelayCommand(
                        obj =>
                        {
                            RefreshData();
                        },
                        (obj) =>
                        {
                            // Cancel discards edits by reloading, so it is enabled only when there
                            // is something to discard.
                            return this._entities.HasChanges();
                        }));
            }
        }

        /// <summary>
        /// Reloads the data from the data provider.
        /// </summary>
        private void RefreshData()
        {
            if (_paymentSettingsService != null)
            {
                // The container is cleared and the old collection's handler detached before
                // reloading, so the discarded collection no longer flags changes.
                this._entities.Clear();
                Merchants.CollectionChanged -= Merchants_CollectionChanged;
                LoadData(true);
            }
        }

        /// <summary>
        /// Loads the data from the data provider.
        /// </summary>
        /// <param name="raiseEvents">Set to true to raise the PropertyChanged events; otherwise set to false.</param>
        private void LoadData(bool raiseEvents = true)
        {
            // Replaces the collection instance instead of clearing it, so removals from the old
            // one never reach the change handler.
            Merchants = new ObservableCollection<MerchantAccountViewModel>(_paymentSettingsService.GetAllMerchants().Select((m) => { return new MerchantAccountViewModel(m, _spsService, _messagePresentation); }));
            // Load the models for the reference container.
            foreach (MerchantAccountViewModel merchantAccountViewModel in Merchants)
            {
                _entities.AddEntity(merchantAccountViewModel.Model);
            }

            // Track add and removes as modifications.
            Merchants.CollectionChanged += Merchants_CollectionChanged;

            if (Merchants.Count > 0)
            {
                // On the first load the backing field is set directly to avoid raising change
                // notifications from the constructor.
                if (raiseEvents)
                {
                    CurrentMerchant = Merchants[0];
                }
                else
                {
                    _currentMerchant = Merchants[0];
                }
            }
        }

        /// <summary>
        /// Tracks collection edits as modifications.
        /// </summary>
        /// <param name="sender">the event sender.</param>
        /// <param name="e">the event args.</param>
        private void Merchants_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only removals are handled here; additions are tracked through AddNewMerchant.
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (var item in e.OldItems)
                {
                    var merchantAccount = item as MerchantAccountViewModel;
                    if (merchantAccount != null)
                    {
                        // A removed row that was never saved is detached so the save does not try
                        // to delete it; a row that already exists is marked Deleted.
                        if (merchantAccount.Model.EditedState != EditedState.Added)
                        {
                            merchantAccount.Model.EditedState = EditedState.Deleted;
                        }
                        else
                        {
                            merchantAccount.Model.EditedState = EditedState.Detached;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the collection of merchants.
        /// </summary>
        public ObservableCollection<MerchantAccountViewModel> Merchants
        {
            get
            {
                return _merchants;
            }
            private set
            {
                if (_merchants != value)
                {
                    _merchants = value;
                    RaisePropertyChanged(nameof(Merchants));
                }
            }
        }

        /// <summary>
        /// Gets or sets the current merchant.
        /// </summary>
        public object CurrentMerchant
        {
            get
            {
                return _currentMerchant;
            }
            set
            {
                if (_currentMerchant != value)
                {
                    _currentMerchant = value;
                    RaisePropertyChanged(nameof(CurrentMerchant));
                }
            }
        }
        
        public Action RefreshBankAccountListOnCreateNewAction
        {
            get
            {
                return _refreshBankAccountListOnCreateNew;
            }

            set
            {
                _refreshBankAccountListOnCreateNew = value;
            }
        }

        public void RefreshBankAccountListOnCreateNew()
        {
            // Does nothing when no action has been assigned.
            _refreshBankAccountListOnCreateNew?.Invoke();
        }

        #endregion
    }
}
