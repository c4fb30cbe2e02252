/*
 * Hosts the receivable electronic payments screen: it holds the data services, builds the child
 * page view models, and exposes the menu and page collections the view binds to. The constructor
 * only checks and stores the fifteen services. LoadViewModelsAsync must run afterwards to create
 * the four pages, the settings menu entry and the callbacks that let one page refresh another.
 * Child pages share one cached customer list through GetARCustomerList and call back here to
 * reload the unlinked payments page or the bank account lists. Help requests are routed by
 * comparing the current page or menu entry with the stored child instances.
 */
namespace VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    using Sage.Business.CRE;
    using VelreLor.Accounting;
    using VelreLor.Accounting.Domain;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel.Helpers;
    using VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel.Resources;
    using VelreLor.AcctgInfrastructure.Interfaces;
    using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
    using VelreLor.MvvmInfrastructure.Commands;
    using VelreLor.MvvmInfrastructure.ViewModels;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Input;

    /// <summary>
    /// View model for managing receivable electronic payments.
    /// </summary>
    public class ManageREPViewModel : ViewModelBase
    {
        #region Services

        private readonly IARDepositService _arDepositService;
        private readonly ISagePaymentSettingsService _spsSettingsService;
        private readonly IARCustomerGLSubsetService _arCustomerService;
        private readonly ICMBankAccountService _cmBankAccountService;
        private readonly ISPSService _spsService;
        private readonly IREPService _repService;
        private readonly ITaskSecurityService _securityService;
        private readonly IARCashReceiptService _arCashReceiptService;
        private readonly IARContactService _arContactService;
        private readonly IJCJobDescriptionService _jcJobDescriptionService;
        private readonly ICNContractDescriptionService _cnContractDescriptionService;
        private readonly ISPSAndREPHelper _spsAndREPHelper;
        private readonly IMessagePresentation _messagePresentation;
        private readonly ICompanyInfo _companyInfo;
        private readonly IARGLAccountService _arGLAccountService;
        #endregion

        /// <summary>
        /// Child page view models stay null until LoadViewModelsAsync assigns them, so LaunchHelp
        /// and the refresh callbacks rely on that method having finished.
        /// </summary>
        private UnlinkedREPViewModel _unlinkedREPViewModel;
        private ManageARDepositItemViewModel _arDepositItemViewModel;
        private CreateNewREPViewModel _createNewREPViewModel;
        /// <summary>
        /// Settings page shown as a sidebar entry, not in PageViews; its save calls back into
        /// RefreshBankAccountListOnCreateNew through the action set on it.
        /// </summary>
        private ElectronicAccountSettingsViewModel _accountSettingsViewModel;
        private CustomerPaymentsViewModel _customerPaymentsViewModel;
        private string _title;

        /// <summary>
        /// Sidebar entries, filled by LoadViewModelsAsync with the get-started entry first and the
        /// account settings view model second.
        /// </summary>
        private ObservableCollection<ViewModelBase> _menuOptions = new ObservableCollection<ViewModelBase>();
        private ViewModelBase _currentMenu;

        private ObservableCollection<ViewModelBase> _viewContentOptions = new ObservableCollection<ViewModelBase>();
        private ViewModelBase _currentContentView;

        /// <summary>
        /// Pages in display order; LoadViewModelsAsync clears and refills the collection, so
        /// calling it again does not duplicate pages here.
        /// </summary>
        private ObservableCollection<ViewModelBase> _pageViews = new ObservableCollection<ViewModelBase>();
        private ViewModelBase _currentPageView;
        public Action SwitchToContentView;

        //cache the customers here
        private List<ARCustomerGLSubset> _customers;

        #region Ctor
        /// <summary>
        /// Constructor for a new Manage REP view model using proper data services.
        /// </summary>
        /// <param name="arDepositService"><see cref="IARDepositService"/>.</param>
        /// <param name="spsSettingsService"><see cref="ISagePaymentSettingsService"/>.</param>
        /// <param name="arCustomerService"><see cref="IARCustomerGLSubsetService"/>.</param>
        /// <param name="cmBankAccountService"><see cref="ICMBankAccountService"/>.</param>
        /// <param name="spsService"><see cref="ISPSService"/>.</param>
        /// <param name="repService"><see cref="IREPService"/>.</param>
        /// <param name="securityService"><see cref="ITaskSecurityService"/>.</param>
        /// <param name="arCashReceiptService"><see cref="IARCashReceiptService"/>.</param>
        /// <param name="arContactService"><see cref="IARContactService"/>.</param>
        /// <param name="jcJobDescriptionService"><see cref="IJCJobDescriptionService"/>.</param>
        /// <param name="cnContractDescriptionService"><see cref="ICNContractDescriptionService"/>.</param>
        /// <param name="spsAndREPHelper"><see cref="ISPSAndREPHelper"/>.</param>
        /// <param name="messagePresentation"><see cref="IMessagePresentation"/>.</param>
        /// <param name="companyInfo"><see cref="ICompanyInfo"/>.</param>
        /// <param name="arGLAccountService"><see cref="IARGLAccountService"/>.</param>
        public ManageREPViewModel(
            IARDepositService arDepositService,
            ISagePaymentSettingsService spsSettingsService,
            IARCustomerGLSubsetService arCustomerService,
            ICMBankAccountService cmBankAccountService,
            ISPSService spsService,
            IREPService repService,
            ITaskSecurityService securityService,
            IARCashReceiptService arCashReceiptService,
            IARContactService arContactService,
            IJCJobDescriptionService jcJobDescriptionService,
            ICNContractDescriptionService cnContractDescriptionService,
            ISPSAndREPHelper spsAndREPHelper,
            IMessagePresentation messagePresentation,
            ICompanyInfo companyInfo,
            IARGLAccountService arGLAccountService)
        {
            // Every service is required: the first null argument throws ArgumentNullException
            // carrying that parameter's name, and the check runs before any field is assigned.
            if (arDepositService == null)
            {
                throw new ArgumentNullException(nameof(arDepositService));
            }

            if (spsSettingsService == null)
            {
                throw new ArgumentNullException(nameof(spsSettingsService));
            }

            if (arCustomerService == null)
            {
                throw new ArgumentNullException(nameof(arCustomerService));
            }

            if (cmBankAccountService == null)
            {
                throw new ArgumentNullException(nameof(cmBankAccountService));
            }

            if (spsService == null)
            {
                throw new ArgumentNullException(nameof(spsService));
            }

            if (repService == null)
            {
                throw new ArgumentNullException(nameof(repService));
            }

            if (securityService == null)
            {
                throw new ArgumentNullException(nameof(securityService));
            }

            if (arCashReceiptService == null)
            {
                throw new ArgumentNullException(nameof(arCashReceiptService));
            }

            if (arContactService == null)
            {
                throw new ArgumentNullException(nameof(arContactService));
            }

            if (jcJobDescriptionService == null)
            {
                throw new ArgumentNullException(nameof(jcJobDescriptionService));
            }

            if (cnContractDescriptionService == null)
            {
                throw new ArgumentNullException(nameof(cnContractDescriptionService));
            }

            if (spsAndREPHelper == null)
            {
                throw new ArgumentNullException(nameof(spsAndREPHelper));
            }

            if (messagePresentation == null)
            {
                throw new ArgumentNullException(nameof(messagePresentation));
            }

            if (companyInfo == null)
            {
                throw new ArgumentNullException(nameof(companyInfo));
            }

            if (arGLAccountService == null)
            {
                throw new ArgumentNullException(nameof(arGLAccountService));
            }

            // No service is called here; all loading is deferred to LoadViewModelsAsync, so
            // construction itself does no data access.
            _arDepositService = arDepositService;
            _spsSettingsService = spsSettingsService;
            _arCustomerService = arCustomerService;
            _cmBankAccountService = cmBankAccountService;
            _spsService = spsService;
            _repService = repService;
            _securityService = securityService;
            _arCashReceiptService = arCashReceiptService;
            _arContactService = arContactService;
            _jcJobDescriptionService = jcJobDescriptionService;
            _cnContractDescriptionService = cnContractDescriptionService;
            _spsAndREPHelper = spsAndREPHelper;
            _messagePresentation = messagePresentation;
            _companyInfo = companyInfo;
            _arGLAccountService = arGLAccountService;
        }

        /// <summary>
        /// Doing this after ctor so we don't block while the service finishes calling data providers, which will allow the UI to construct itself.
        /// </summary>
        /// <returns></returns>
        public async Task LoadViewModelsAsync()
        {
            // Adapts the custom-list lookup, which returns its list name through an out parameter,
            // into a tuple. Binding a code into a parameterless lambda, as the page constructors
            // below do, gives each page a delegate it can call without knowing the code.
            Func<int, Tuple<IList<string>, string>> customListFunc = (code) =>
            {
                string customListName;
                IList<string> items = RepTermCodeWrapper.GetCustomList(code, out customListName);
                return Tuple.Create(items, customListName);
            };

            // Built and refreshed first, so the unlinked payments data is loaded before any page
            // that can trigger RefreshUnlinkedDataAsync exists.
            _unlinkedREPViewModel = new UnlinkedREPViewModel(
                _repService,
                _arCustomerService,
                _cmBankAccountService,
                _spsService,
                _securityService,
                _messagePresentation, 
                _spsAndREPHelper, 
                _spsSettingsService, 
                _arCashReceiptService, 
                _arContactService, 
                _jcJobDescriptionService, 
                _cnContractDescriptionService, 
                () => { return customListFunc(373); }, 
                () => { return customListFunc(336); }, 
                _companyInfo,
                _arDepositService,
                _arGLAccountService)
            {
                // Every page gets this same delegate, so they all read one customer list, loaded
                // on the first request and reused afterwards.
                GetARCustomerDataSource = GetARCustomerList
            };
            // Awaited before the remaining pages are built; an exception from this refresh ends
            // the method, leaving the other pages and the menu entries unassigned.
            await _unlinkedREPViewModel.RefreshDataAsync();
            // Subscribed before _arDepositItemViewModel is assigned just below; the handler reads
            // that field when the event is raised, not when it is subscribed.
            _unlinkedREPViewModel.LinkedToDepositItem += (uO, uE) =>
            {
                _arDepositItemViewModel.RefreshData();
            };

            // Deposit item page; its RefreshUnlinkedDataAction lets its own changes reload the
            // unlinked payments page.
            _arDepositItemViewModel = new ManageARDepositItemViewModel(
                _arDepositService,
                _spsSettingsService,
                _cmBankAccountService,
                _arCustomerService,
                _spsService,
                _repService,
                _securityService,
                _messagePresentation)
            {
                GetARCustomerDataSource = GetARCustomerList,
                RefreshUnlinkedDataAction = async () => { await RefreshUnlinkedDataAsync(); }
            };

            // Create-new page; it uses the shared customer source and the same unlinked refresh
            // callback as the deposit page.
            _createNewREPViewModel = new CreateNewREPViewModel(
                _spsSettingsService,
                _arCustomerService,
                _spsService,
                _repService,
                _spsAndREPHelper,
                _messagePresentation)
            {
                GetARCustomerDataSource = GetARCustomerList,
                RefreshUnlinkedDataAction = async () => { await RefreshUnlinkedDataAsync(); }
            };

            // Customer payments page; it receives the same two custom-list delegates as the
            // unlinked page and hooks into the deposit page's refresh.
            _customerPaymentsViewModel = new CustomerPaymentsViewModel(
                _spsSettingsService,
                _cmBankAccountService,
                _arCashReceiptService,
                _arContactService,
                _jcJobDescriptionService,
                _cnContractDescriptionService,
                _arCustomerService,
                _spsService,
                _repService,
                _spsAndREPHelper,
                _messagePresentation,
                () => { return customListFunc(373); }, 
                () => { return customListFunc(336); }, 
                _companyInfo,
                _securityService,
                _arGLAccountService)
            {
                // RefreshARDepositItems is bound to the deposit page instance created above, so
                // this page has to be constructed after that one.
                GetARCustomerDataSource = GetARCustomerList,
                RefreshUnlinkedDataAction = async () => { await RefreshUnlinkedDataAsync(); },
                RefreshARDepositItems = _arDepositItemViewModel.RefreshData
            };

            // Add PageViews in order
            PageViews.Clear();
            // Insertion order sets the page sequence; index 0, the customer payments page, becomes
            // the initial CurrentPageView.
            PageViews.Add(_customerPaymentsViewModel);
            PageViews.Add(_createNewREPViewModel);
            PageViews.Add(_arDepositItemViewModel);
            PageViews.Add(_unlinkedREPViewModel);
            CurrentPageView = PageViews[0];

            // Because the settings service is non-null, this constructor loads the merchants at
            // once. Its refresh action points at RefreshBankAccountListOnCreateNew, so a save on
            // the settings page also reloads the bank account lists of the create-new and customer
            // payments pages.
            _accountSettingsViewModel = new ElectronicAccountSettingsViewModel(
                _spsSettingsService,
                _cmBankAccountService,
                _spsService,                
                _securityService,
                _messagePresentation)
            {
                RefreshBankAccountListOnCreateNewAction = new Action(RefreshBankAccountListOnCreateNew)
            };

            // Menu order matters: index 0, the get-started entry, becomes the initial selection.
            MenuOptions.Add(new GetStartedViewModel());
            MenuOptions.Add(_accountSettingsViewModel);

            // Sets the field directly, so the initial choice raises neither the menu-selected
            // event nor a PropertyChanged notification.
            _currentMenu = MenuOptions[0];
        }

        #endregion Ctor

        #region Properties
        /// <summary>
        /// Assigned by the hosting view; both help commands do nothing while it is null.
        /// </summary>
        public IManageREPViewModelView View { get; set; }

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
        /// Replacing the whole collection raises PropertyChanged; items added to the existing
        /// collection rely on its own change notifications.
        /// </summary>
        public ObservableCollection<ViewModelBase> MenuOptions
        {
            get
            {
                return _menuOptions;
            }
            set
            {
                if (_menuOptions != value)
                {
                    _menuOptions = value;
                    RaisePropertyChanged(nameof(MenuOptions));
                }
            }
        }

        public ViewModelBase CurrentMenu
        {
            get
            {
                return _currentMenu;
            }
            set
            {
                // Reselecting the current entry does nothing, so the menu-selected event is raised
                // only when the selection actually changes.
                if (_currentMenu != value)
                {
                    _currentMenu = value;

                    // If the 'current menu' has a MenuSelected event crack open then do it.  Used for some grids having
                    // the auto-select row with the navigation bar is selected.
                    GenericMenuViewModel genericMenuViewModel = _currentMenu as GenericMenuViewModel;
                    // Only entries that are GenericMenuViewModel instances are told they were
                    // selected; any other entry just becomes the current one.
                    if (genericMenuViewModel != null)
                    {
                        genericMenuViewModel.RaiseMenuSelectedEvent();
                    }

                    // Raised after the menu-selected event, so the new entry is already stored
                    // when either notification is handled.
                    RaisePropertyChanged(nameof(CurrentMenu));
                }
            }
        }

        /// <summary>
        /// Bindable collection with change notification on replacement; nothing in this class adds
        /// items to it.
        /// </summary>
        public ObservableCollection<ViewModelBase> ViewContentOptions
        {
            get
            {
                return _viewContentOptions;
            }
            set
            {
                if (_viewContentOptions != value)
                {
                    _viewContentOptions = value;
                    RaisePropertyChanged(nameof(ViewContentOptions));
                }
            }
        }

        public ViewModelBase CurrentContentView
        {
            get
            {
                return _currentContentView;
            }
            set
            {
                if (_currentContentView != value)
                {
                    _currentContentView = value;
                    RaisePropertyChanged(nameof(CurrentContentView));
                }
            }
        }

        public ObservableCollection<ViewModelBase> PageViews
        {
            get
            {
                return _pageViews;
            }
            set
            {
                if (_pageViews != value)
                {
                    _pageViews = value;
                    RaisePropertyChanged(nameof(PageViews));
                }
            }
        }

        /// <summary>
        /// LaunchHelp compares this value with the stored page instances to choose a help topic.
        /// </summary>
        public ViewModelBase CurrentPageView
        {
            get
            {
                return _currentPageView;
            }
            set
            {
                if (_currentPageView != value)
                {
                    _currentPageView = value;
                    RaisePropertyChanged(nameof(CurrentPageView));
                }
            }
        }

        #region Static Methods
        /// <summary>
        /// Each static helper passes a fixed template of bracketed codes and plain words to
        /// RepTermCodeWrapper.ReplaceCustomDescriptions and returns the resulting text unchanged.
        /// </summary>
        public static string CustomerCustomDesc()
        {
            return RepTermCodeWrapper.ReplaceCustomDescriptions("[300I]");
        }

        public static string CashReceiptCustomDesc()
        {
            return RepTermCodeWrapper.ReplaceCustomDescriptions("[307I]");
        }

        public static string CashReceiptIDCustomDesc()
        {
            return RepTermCodeWrapper.ReplaceCustomDescriptions("[307I] ID");
        }

        public static string CustomerCashReceiptDateCustomDesc()
        {
            return RepTermCodeWrapper.ReplaceCustomDescriptions("[300I] [307I] Date");
        }

        public static string CustomerBankAccountCodeCustomDesc()
        {
            return RepTermCodeWrapper.ReplaceCustomDescriptions("[300I] Bank Account Code");
        }
        #endregion

        #endregion

        #region Custom Events and Methods
        /// <summary>
        /// The cache is filled only while the field is null, so an empty result is cached too.
        /// Customers added after the first call are not seen until this view model is recreated.
        /// </summary>
        private List<ARCustomerGLSubset> GetARCustomerList()
        {
            if (_customers == null)
            {
                _customers = _arCustomerService.GetAllCustomers().ToList();
            }
            return _customers;
        }

        /// <summary>
        /// Target of the RefreshUnlinkedDataAction callbacks given to the other pages; it awaits
        /// the unlinked page's reload.
        /// </summary>
        private async Task RefreshUnlinkedDataAsync()
        {
            await _unlinkedREPViewModel.RefreshDataAsync();
        }

        /// <summary>
        /// Reached through the settings page's action after each save attempt that passes its
        /// validation. It reloads the bank account choices on both pages that offer them, in this
        /// order.
        /// </summary>
        private void RefreshBankAccountListOnCreateNew()
        {
            _createNewREPViewModel.RefreshBankAccountList();
            _customerPaymentsViewModel.LoadBankAccounts();
        }

        private ICommand _helpCmd;
        /// <summary>
        /// Shows help for the selected sidebar entry; it does nothing when View is null or when the
        /// entry does not implement IMenuOptionViewModel, such as an entry without a help topic.
        /// </summary>
        public ICommand HelpCmd
        {
            get
            {
                if (_helpCmd == null)
                {
                    // Created on first access and then reused, so the view always binds to the
                    // same command instance.
                    _helpCmd = new RelayCommand(param =>
                    {
                        if (View != null)
                        {
                            IMenuOptionViewModel helpMenu = CurrentMenu as IMenuOptionViewModel;
                            if (helpMenu != null)
                            {
                                View.ShowHelp(helpMenu.HelpTopic);
                            }
                        }
                    });
                }
                return _helpCmd;
            }
        }

        private ICommand _helpCommand;
        /// <summary>
        /// Shows help for the current page rather than the sidebar entry, by delegating to
        /// LaunchHelp.
        /// </summary>
        public ICommand HelpCommand
        {
            get
            {
                if (_helpCommand == null)
                {
                    _helpCommand = new RelayCommand(param => LaunchHelp());
                }
                return _helpCommand;
            }
        }

        public void LaunchHelp()
        {
            if (View != null)
            {
                // CurrentPageView must be non-null here because Equals is called on it. Pages are
                // matched against the instance stored in each field, and a page that matches none
                // of the four shows no help.
                if (CurrentPageView.Equals(_createNewREPViewModel))
                {
                    View.ShowHelp(_createNewREPViewModel.HelpTopic);
                }
                else if (CurrentPageView.Equals(_arDepositItemViewModel))
                {
                    View.ShowHelp(_arDepositItemViewModel.HelpTopic);
                }
                else if (CurrentPageView.Equals(_unlinkedREPViewModel))
                {
                    View.ShowHelp(_unlinkedREPViewModel.HelpTopic);
                }
                else if (CurrentPageView.Equals(_customerPaymentsViewModel))
                {
                    View.ShowHelp(_customerPaymentsViewModel.HelpTopic);
                }
            }
        }
        #endregion

    }
}
