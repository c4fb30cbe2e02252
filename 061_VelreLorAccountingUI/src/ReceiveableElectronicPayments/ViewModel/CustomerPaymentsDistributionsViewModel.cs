/*
 * Edits how one customer payment invoice's applied amount is split across its distribution rows,
 * in a dialog opened from a parent customer payments view model. The constructor copies the
 * customer and the running totals from the parent, wraps the invoice as the single entry in
 * Invoices, and subscribes to each row's Updated event. Row edits flow through
 * OnDistributionUpdated, which recomputes the invoice's applied amount and the dialog's
 * AppliedAmount and RemainingAmount. The allocate and clear commands mute that handler while they
 * reset the rows. Every property change also re-queries the commands' enabled state, and save
 * validates before closing the view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore;
using VelreLor.AccountingUI.Properties;
using VelreLor.AccountingUI.ReceiveableElectronicPayments.View;
using VelreLor.MvvmInfrastructure;
using VelreLor.MvvmInfrastructure.Commands;
using VelreLor.MvvmInfrastructure.ViewModels;

namespace VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    //Business logic for Adding CustomerPayments, interaction between the View and the Model
    public class CustomerPaymentsDistributionsViewModel : ValidatableViewModelBase
    {
        /// <summary>
        /// Built once in the constructor by reflection and walked by RaisePropertyChanged, so it
        /// must be filled before any property in this class raises a change.
        /// </summary>
        private RelayCommand[] commandList;
        /// <summary>
        /// The invoice's AppliedAmount at the moment the dialog opened. AllowAllocation tests this
        /// snapshot, so edits made inside the dialog do not disable the commands.
        /// </summary>
        private double _originalSpecifiedAmount;

        /// <summary>
        /// Fills AppliedAmount on the rows from a single amount. Negative-outstanding rows are paid
        /// in full first, which enlarges the pool. Positive rows are then filled in list order
        /// until the pool runs out. Example: amount 100 with outstanding -20, 50, 80 gives the pool
        /// 120 and applied -20, then 50 (pool 70), then 70 (pool 0). Rows with zero outstanding are
        /// left untouched.
        /// </summary>
        public static void DistributeAmount(double AmtToPayForInvoice, IList<CustomerPaymentsDistributionViewModel> viewModelDists)
        {
            // A null list is silently ignored, and null entries are filtered out below, so callers
            // need not clean the list first.
            if (viewModelDists == null)
            {
                return;
            }
            List<CustomerPaymentsDistributionViewModel> viewModelDistList = viewModelDists.Where(d => d != null).ToList();
            // A zero amount only unchecks every row and distributes nothing.
            if (AcctgMath.IsZero(AmtToPayForInvoice))
            {
                foreach (CustomerPaymentsDistributionViewModel viewModelDist in viewModelDistList)
                {
                    viewModelDist.Pay = false;
                }
                return;
            }

            //Prepay distributions
            //Only adjustments can have negative outstanding amounts, because of limitations on records that can be created and/or edited
            //within AP/AR invoice transactions.  Adjustments can only be edited or created via HB where:
            //Adjustment Charge --> Debit a Revenue account and Credit an AR account
            //Adjustment Credit --> Credit a Revenue account and Debit an AR account
            //So because of this limitation alone, for purposes of filling in applied amounts for payment distributions on payment
            //forms, negative distributions are handled first and filled in for their full amounts.
            List<CustomerPaymentsDistributionViewModel> negativeDistributions = viewModelDistList.Where(d => AcctgMath.IsLessThan(d.OutstandingAmount, 0.0)).ToList();
            // Subtracting a negative outstanding adds its magnitude to the pool, so positive rows
            // can absorb more than the amount passed in.
            foreach (CustomerPaymentsDistributionViewModel negativeViewModelDist in negativeDistributions)
            {
                AmtToPayForInvoice -= negativeViewModelDist.OutstandingAmount;
                negativeViewModelDist.AppliedAmount = negativeViewModelDist.OutstandingAmount;
            }

            //Non-prepays
            IEnumerable<CustomerPaymentsDistributionViewModel> positiveDistributions = viewModelDistList.Where(d => AcctgMath.IsGreaterThan(d.OutstandingAmount, 0.0));
            // Once the pool reaches zero, every later positive row receives an applied amount of
            // 0.
            foreach (CustomerPaymentsDistributionViewModel positiveViewModelDist in positiveDistributions)
            {
                // When a row owes more than is left, it takes the whole remainder and the pool is
                // emptied.
                if (AcctgMath.IsGreaterThan(positiveViewModelDist.OutstandingAmount, AmtToPayForInvoice))
                {
                    positiveViewModelDist.AppliedAmount = AmtToPayForInvoice;
                    AmtToPayForInvoice = 0;
                }
                else
                {
                    // The row is paid in full, and its outstanding comes off the pool for the rows
                    // that follow.
                    positiveViewModelDist.AppliedAmount = positiveViewModelDist.OutstandingAmount;
                    AmtToPayForInvoice -= positiveViewModelDist.OutstandingAmount;
                }
            }
        }
        /// <summary>
        /// Throws ArgumentNullException for either null argument before any state is set.
        /// </summary>
        public CustomerPaymentsDistributionsViewModel(CustomerPaymentsViewModel customerPaymentsViewModel, CustomerPaymentInvoiceViewModel customerPaymentInvoiceViewModel)
            : base()
        {
            if(customerPaymentsViewModel == null) 
            {
                throw new ArgumentNullException("customerPaymentsViewModel");
            }

            if (customerPaymentInvoiceViewModel == null)
            {
                throw new ArgumentNullException("customerPaymentInvoiceViewModel");
            }
            // This snapshot is taken before any row handler is attached, so it is the invoice
            // amount as passed in.
            _originalSpecifiedAmount = customerPaymentInvoiceViewModel.AppliedAmount;
            Type type = this.GetType();
            // Reading each public RelayCommand property through its getter forces the lazy command
            // to be created. The list must exist before the setters below call
            // RaisePropertyChanged, because that override iterates it.
            this.commandList = (from prop in type.GetProperties()
                                where prop.PropertyType ==
                                typeof(RelayCommand)
                                select prop.GetValue(this, null)
                                as RelayCommand).ToArray<RelayCommand>();
            // The parent is assigned before SelectedCustomer raises a change, so any command state
            // re-query triggered by that change can already reach the parent.
            this.SourceCustomerPaymentsViewModel = customerPaymentsViewModel;
            this.SourceCustomerPaymentInvoiceViewModel = customerPaymentInvoiceViewModel;  
            this.SelectedCustomer = customerPaymentsViewModel.SelectedCustomer;
            this.SelectedCustomerName = customerPaymentsViewModel.SelectedCustomerName;
            // These are the parent's totals at open time. The handlers below recompute them from
            // the parent's invoices after each change.
            this.AppliedAmount = customerPaymentsViewModel.AppliedAmount;
            this.RemainingAmount = customerPaymentsViewModel.RemainingAmount;
            // The dialog always works on exactly one invoice. Code throughout indexes Invoices[0]
            // and treats it as the same invoice as SourceCustomerPaymentInvoiceViewModel.
            this.Invoices = new CustomerPaymentInvoiceViewModel[] { customerPaymentInvoiceViewModel };
            this.Distributions = this.Invoices[0].Distributions;
            // Subscribing here routes every row edit through OnDistributionUpdated. The allocate
            // and clear commands detach and reattach these same handlers.
            foreach (CustomerPaymentsDistributionViewModel dist in this.Distributions)
            {
                dist.Updated += OnDistributionUpdated;
            }

            // Cash shows only the credit account, Accrual shows only the cash account, and any
            // other method shows both.
            switch (SourceCustomerPaymentsViewModel.AccountingMethod)
            {
                case Business.CRE.AccountingMethodEnum.Cash:
                    {
                        ShowAccrualCashAccount = false;
                        ShowAccrualCreditAccount = true;
                        break;
                    }
                case Business.CRE.AccountingMethodEnum.Accrual:
                    {
                        ShowAccrualCashAccount = true;
                        ShowAccrualCreditAccount = false;
                        break;
                    }
                default:
                    {
                        ShowAccrualCashAccount = true;
                        ShowAccrualCreditAccount = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// The resource text is passed through the parent's ReplaceCustomDescriptions before it is
        /// shown.
        /// </summary>
        public string DisabledAutoAllocateTooltip
        {
            get { return SourceCustomerPaymentsViewModel.ReplaceCustomDescriptions(Resources.IDS_SPS_DISABLEDALLOCATE_TOOLTIP); }
        }

        public bool ShowAccrualCreditAccount { get; set; }
        public bool ShowAccrualCashAccount { get; set; }
        private CustomerPaymentsViewModel _sourceCustomerPaymentsViewModel;
        public CustomerPaymentsViewModel SourceCustomerPaymentsViewModel
        {
            get { return _sourceCustomerPaymentsViewModel; }
            private set
            {
                _sourceCustomerPaymentsViewModel = value;
            }
        }

        private CustomerPaymentInvoiceViewModel _sourceCustomerPaymentInvoiceViewModel;
        public CustomerPaymentInvoiceViewModel SourceCustomerPaymentInvoiceViewModel
        {
            get { return _sourceCustomerPaymentInvoiceViewModel; }
            private set
            {
                _sourceCustomerPaymentInvoiceViewModel = value;
            }
        }


        /// <summary>
        /// Unlike _originalSpecifiedAmount, this reads the invoice's current applied amount on
        /// every access.
        /// </summary>
        public double SpecifiedAmount
        {
            get
            {
                return Invoices[0].AppliedAmount;
            }
        }

        private IList<CustomerPaymentInvoiceViewModel> _invoices = new List<CustomerPaymentInvoiceViewModel>();
        public IList<CustomerPaymentInvoiceViewModel> Invoices
        {
            get { return _invoices; }
            private set
            {
                // The setter compares references, so assigning the same list instance raises no
                // change notification.
                if (value != _invoices)
                {
                    _invoices = value;
                    RaisePropertyChanged("Invoices");
                }
            }
        }

        private IList<CustomerPaymentsDistributionViewModel> _distributions = new List<CustomerPaymentsDistributionViewModel>();
        public IList<CustomerPaymentsDistributionViewModel> Distributions
        {
            get { return _distributions; }
            private set
            {
                if (value != _distributions)
                {
                    _distributions = value;
                    RaisePropertyChanged("Distributions");
                }
            }
        }

        public string CustomerSelectorLabel
        {
            get { return SourceCustomerPaymentsViewModel.ReplaceCustomDescriptions(Resources.IDS_SPS_CUSTOMER_SELECTOR_LABEL); }
        }

        private string _selectedCustomer;
        public string SelectedCustomer
        {
            get { return _selectedCustomer; }
            set
            {
                if (value != _selectedCustomer)
                {
                    _selectedCustomer = value;
                    RaisePropertyChanged("SelectedCustomer");
                }
            }
        }

        private string _selectedCustomerName;
        public string SelectedCustomerName
        {
            get { return _selectedCustomerName; }
            set
            {
                if (value != _selectedCustomerName)
                {
                    _selectedCustomerName = value;
                    RaisePropertyChanged("SelectedCustomerName");
                }
            }
        }

        private double _appliedAmount;
        /// <summary>
        /// The change test goes through AcctgMath.IsNotEqual rather than a plain comparison. A
        /// raise also re-queries every command through the RaisePropertyChanged override.
        /// </summary>
        public double AppliedAmount
        {
            get { return _appliedAmount; }
            set
            {
                if (AcctgMath.IsNotEqual(value, _appliedAmount))
                {
                    _appliedAmount = value;
                    RaisePropertyChanged("AppliedAmount");
                }
            }
        }

        private double _remainingAmount;
        public double RemainingAmount
        {
            get { return _remainingAmount; }
            set
            {
                if (AcctgMath.IsNotEqual(value, _remainingAmount))
                {
                    _remainingAmount = value;
                    RaisePropertyChanged("RemainingAmount");
                }
            }
        }

        public ICustomerPaymentsDistributionsViewModelView View { get; set; }
        /// <summary>
        /// Does nothing when no view is attached. Errors go to ShowErrorMessage unless isError is
        /// false.
        /// </summary>
        private void ShowMessage(string message, bool isError = true)
        {
            if (View != null)
            {
                if (isError)
                {
                    View.ShowErrorMessage(message);
                }
                else
                {
                    View.ShowMessage(message);
                }
            }
        }
        /// <summary>
        /// Answers false when there is no view, so callers treat a missing view as a declined
        /// prompt.
        /// </summary>
        private bool ShowMessagePrompt(string message, string caption)
        {
            return (View != null && View.ShowMessagePrompt(message, caption));
        }
        private void HandleException(Exception ex)
        {
            if (View != null)
            {
                View.HandleException(ex);
            }
        }

        private RelayCommand _allocatePaymentsCommand;
        public RelayCommand AllocatePaymentsCommand
        {
            get
            {
                // Allocation clears the rows, redistributes the available amount, recomputes the
                // totals, then leaves RemainingAmount at 0. It is enabled only when
                // AllowAllocation holds.
                return _allocatePaymentsCommand ?? (_allocatePaymentsCommand = new RelayCommand(obj =>
                {
                    try
                    {
                        OnBusy(true);
                    // Handlers are detached before unchecking, so the per-row logic in
                    // OnDistributionUpdated does not run, recompute totals or show messages for
                    // each reset. The invoice amount is then zeroed before FillDownpayment, so its
                    // old value is not subtracted from the specified amount.
                    foreach (CustomerPaymentsDistributionViewModel updated in this.Distributions)
                    {
                        updated.Updated -= OnDistributionUpdated;
                        updated.Pay = false;
                    }

                    //Start over.
                    this.Invoices[0].AppliedAmount = 0;

                    //This allocate button was moved from a downpayment selector down to this customer payment distribution 
                    //forms instance because changes to the specified amount will have been made by this point (entering 
                    //Amounts button therefore no longer available).
                    FillDownpayment();

                    //Recalculate total applied amount to customer payment distribution form instance.
                    this.SourceCustomerPaymentInvoiceViewModel.AppliedAmount = this.SourceCustomerPaymentInvoiceViewModel.Distributions.Sum(d => d.AppliedAmount);

                    // The grid is refreshed before the handlers are reattached, so the refresh
                    // cannot trigger row handling.
                    this.UpdateViewAllocations();
                    foreach (CustomerPaymentsDistributionViewModel updated in this.Distributions)
                    {
                        updated.Updated += OnDistributionUpdated;
                    }
                    // This sums the other invoices only, because this invoice is skipped by
                    // Equals. Example: others 300 and this invoice 200 give AppliedAmount 500.
                    double invoiceSum = this.SourceCustomerPaymentsViewModel.SelectedCustomerInvoices.Sum(inv => inv.Equals(this.SourceCustomerPaymentInvoiceViewModel) ? 0.0 : inv.AppliedAmount);
                    this.AppliedAmount = invoiceSum + this.Invoices[0].AppliedAmount;
                    this.RemainingAmount = 0;
                }
                    finally
                    {
                        // Busy is cleared in finally, so the view is released even when allocation
                        // throws. An exception thrown before the reattach loop leaves the rows
                        // detached.
                        OnBusy(false);
                    }
                }, obj => AllowAllocation));
            }
        }

        private RelayCommand _clearAllocationsCommand;
        public RelayCommand ClearAllocationsCommand
        {
            get
            {
                // Unchecks all rows with the handlers detached, then rebuilds the totals as if
                // this invoice paid nothing. It is enabled only while at least one row is checked.
                return _clearAllocationsCommand ?? (_clearAllocationsCommand = new RelayCommand(obj =>
                {
                    try
                    {
                        OnBusy(true);
                        foreach (CustomerPaymentsDistributionViewModel updated in this.Distributions)
                    {
                        updated.Updated -= OnDistributionUpdated;
                        updated.Pay = false;
                    }
                    this.SourceCustomerPaymentInvoiceViewModel.AppliedAmount = this.SourceCustomerPaymentInvoiceViewModel.Distributions.Sum(d => d.AppliedAmount);
                    this.UpdateViewAllocations();
                    // Only the other invoices count here. Example: specified 500 with others at
                    // 300 gives AppliedAmount 300 and RemainingAmount 200 in specified mode, or
                    // RemainingAmount 0 otherwise.
                    this.AppliedAmount = this.SourceCustomerPaymentsViewModel.SelectedCustomerInvoices.Sum(inv => inv.Equals(this.Invoices[0]) ? 0.0 : inv.AppliedAmount);
                    this.RemainingAmount = this.SourceCustomerPaymentsViewModel.SpecifiedPaymentSelected ? this.SourceCustomerPaymentsViewModel.SpecifiedAmount - this.AppliedAmount : 0.0;
                    foreach (CustomerPaymentsDistributionViewModel updated in this.Distributions)
                    {
                        updated.Updated += OnDistributionUpdated;
                    }
                    }
                    finally
                    {
                        OnBusy(false);
                    }
                }, 
                obj => this.Distributions.Any(i => i.Pay)));
            }
        }

        private RelayCommand _saveCommand;
        public RelayCommand SaveCommand
        {
            get
            {
                // Runs three checks in order and stops at the first failure, showing only that one
                // message. The dialog closes with true only when all three checks pass, and
                // nothing happens without a view.
                return _saveCommand ?? (_saveCommand = new RelayCommand(obj =>
                {
                    if (View != null)
                    {
                        bool hasError = false;
                        string message = string.Empty;

                        //Validation of invalid applied amounts on customer payment form instance vs customer payment distribution form instance
                        //as well as distributions grid amounts (more granular data not used for Specified invoices).
                        if (AcctgMath.IsGreaterThan(this.Invoices[0].AppliedAmount, this.Invoices[0].OutstandingAmount) || AcctgMath.IsLessThanOrEqual(this.Invoices[0].AppliedAmount, 0.0))
                        {
                                message = Resources.IDS_SPS_APPLIED_DISTTOTAL_INVALID_COMPARED_TO_INVOICEOUTSTANDING;
                                hasError = true;
                        }


                        if (!hasError)
                        {
                            // Removes this invoice from the total of all selected invoices.
                            // Example: all applied 450 including this invoice at 150 gives invSum
                            // 300. A specified amount of 500 then leaves 200, so 150 passes and
                            // 250 would fail.
                            double invSum = this.SourceCustomerPaymentsViewModel.SelectedCustomerInvoices.Sum(i => i.AppliedAmount) - this.SourceCustomerPaymentInvoiceViewModel.AppliedAmount;
                            double remainingAmount = this.SourceCustomerPaymentsViewModel.SpecifiedAmount - invSum;
                            if (this.SourceCustomerPaymentsViewModel.SpecifiedPaymentSelected && AcctgMath.IsGreaterThan(this.Invoices[0].AppliedAmount, remainingAmount))
                            {
                                message = string.Format(Resources.IDS_SPS_APPLIED_DISTTOTAL_EXCEEDS_SPECIFIED_REMAINING, remainingAmount);
                                hasError = true;
                            }
                        }

                        if(!hasError)
                        {
                            // Only the first row whose DistributionAmountCheck reports a message
                            // is shown. The later rows are not checked.
                            foreach (CustomerPaymentsDistributionViewModel dist in this.Distributions)
                            {
                                message = dist.DistributionAmountCheck();
                                if (message != string.Empty)
                                {
                                    hasError = true;
                                    break;
                                }
                            }
                        }

                        if (hasError)
                        {
                            this.ShowMessage(message);
                            return;
                        }
                        View.CloseDialog(true);
                    }
                }, obj => AllowAllocation && !HasError));
            }
        }

        /// <summary>
        /// The amount to spread depends on the parent's mode. In invoices mode it is the
        /// outstanding of every row still at zero applied. Otherwise it is the specified amount
        /// minus all selected invoices' applied. Example: specified 500 and other invoices 300,
        /// with this one already zeroed, gives 200.
        /// </summary>
        private void FillDownpayment()
        {
            //This should be the available amount for the physical check or electronic payment used for payment processing.
            double amountToDistribute = SourceCustomerPaymentsViewModel.InvoicesPaymentSelected ?
                Distributions.Sum(d => AcctgMath.IsZero(d.AppliedAmount) ? d.OutstandingAmount : 0.0) : 
                SourceCustomerPaymentsViewModel.SpecifiedAmount - SourceCustomerPaymentsViewModel.SelectedCustomerInvoices.Sum(invoice => invoice.AppliedAmount);

            // DistributeAmount then fills the rows in order from this amount.
            DistributeAmount(amountToDistribute, Distributions);
        }

        private void UpdateViewAllocations()
        {
            if (View != null)
            {
                View.UpdateAllocations();
            }
        }

        /// <summary>
        /// Runs after any row changes. It recomputes the invoice total, fills or validates the
        /// changed row, then updates the dialog totals. Senders that are not distribution rows are
        /// ignored.
        /// </summary>
        private void OnDistributionUpdated(object sender, EventArgs e)
        {
            CustomerPaymentsDistributionViewModel dist = sender as CustomerPaymentsDistributionViewModel;
            // When the event carries CustomerPaymentsUpdateEventArgs, validation errors are
            // written to it and the row is left as is. Without it, the message is shown and the
            // row's applied amount is reset to 0.
            CustomerPaymentsUpdateEventArgs ue = e as CustomerPaymentsUpdateEventArgs;
            if (dist == null)
            {
                return;
            }

            // The invoice total is refreshed first, so the checks below see the sum of its rows.
            this.SourceCustomerPaymentInvoiceViewModel.AppliedAmount = this.SourceCustomerPaymentInvoiceViewModel.Distributions.Sum(d => d.AppliedAmount);

            //When row is checked and applied amount is 0
            if (dist.Pay && AcctgMath.IsZero(dist.AppliedAmount))
            {
                //Set Applied amount to outstanding amount (this will cover not fully paying with what is left (will pay applied amount of 0 if left over is 0))
                //and will pay outstanding amount if less than what is left (this will allow there to be a left over amount at the bottom as well).
                if (SourceCustomerPaymentsViewModel.InvoicesPaymentSelected)
                {
                    // In invoices mode, a newly checked row simply takes its full outstanding
                    // amount.
                    dist.AppliedAmount = dist.OutstandingAmount;
                }
                else
                {
                    if (AcctgMath.IsGreaterThan(dist.OutstandingAmount, 0.0))
                    {
                        // A positive row is capped by what remains. Example: remaining 40 and
                        // outstanding 100 give 40. A negative remaining does not cap the row,
                        // which then takes its full outstanding.
                        dist.AppliedAmount = AcctgMath.IsGreaterThanOrEqual(RemainingAmount, 0.0) ? AcctgMath.Min(RemainingAmount, dist.OutstandingAmount) : dist.OutstandingAmount;
                    }
                    else
                    {
                        // This mirrors the positive case for negative rows. Example: remaining -10
                        // and outstanding -30 give -10. A positive remaining lets the row take its
                        // full outstanding.
                        dist.AppliedAmount = AcctgMath.IsLessThanOrEqual(RemainingAmount, 0.0) ? AcctgMath.Max(RemainingAmount, dist.OutstandingAmount) : dist.OutstandingAmount;
                    }

                    //If amount to pay equates to 0 (for example, previous lines have exhausted the remaining amount to pay)
                    if (AcctgMath.IsZero(dist.AppliedAmount))
                    {
                        // A zero result means nothing is left to apply, for example a remaining of
                        // 0 with a positive outstanding. The row is unchecked and the method
                        // returns before the totals are recomputed.
                        if (ue != null)
                        {
                            dist.Pay = false;
                            this.ShowMessage(Resources.IDS_SPS_APPLIEDAMOUNT_EXCEEDS_REMAINING);
                        }
                        else
                        {
                            dist.Pay = false;
                            this.ShowMessage(Resources.IDS_SPS_APPLIEDAMOUNT_EXCEEDS_REMAINING);
                        }
                        return;
                    }
                }
            }
            //If applied amount is not equal to 0
            else if (AcctgMath.IsNotZero(dist.AppliedAmount))
            {
                //Reports any errors that might exist for the distribution's applied amount.
                string message = string.Empty;
                // A non-zero amount is first validated by the row itself. Only then is the
                // specified cap checked.
                message = dist.DistributionAmountCheck();
                if (!string.IsNullOrEmpty(message))
                {
                    if (ue != null)
                    {
                        ue.ErrorMessage = message;
                        return;
                    }
                    else
                    {
                        this.ShowMessage(message);
                        dist.AppliedAmount = 0.0;
                        return;
                    }
                }
                //Reports if applied amount exceeds what is specified to be paid when there is remaining specified.
                if(SourceCustomerPaymentsViewModel.SpecifiedPaymentSelected)
                {
                    // The cap is the dialog's current applied plus remaining totals. The change is
                    // rejected when all selected invoices together apply more than that.
                    double specifiedAppliedAmounts = this.AppliedAmount + this.RemainingAmount;
                    if(AcctgMath.IsGreaterThan(this.SourceCustomerPaymentsViewModel.SelectedCustomerInvoices.Sum(inv => inv.AppliedAmount), specifiedAppliedAmounts))
                    {
                        if (ue != null)
                        {
                            ue.ErrorMessage = Resources.IDS_SPS_NOTENOUGH_REMAININGAMOUNT;
                            return;
                        }
                        else
                        {
                            this.ShowMessage(Resources.IDS_SPS_NOTENOUGH_REMAININGAMOUNT);
                            dist.AppliedAmount = 0.0;
                            return;
                        }

                    }
                }
            }


            // With this invoice's own amount taken back out, this is the other invoices' total.
            // Example: specified 500, others 300 and rows summing to 120 give AppliedAmount 420
            // and RemainingAmount 80.
            double invoiceSum = this.SourceCustomerPaymentsViewModel.SelectedCustomerInvoices.Sum(i => i.AppliedAmount) - this.SourceCustomerPaymentInvoiceViewModel.AppliedAmount;
            this.AppliedAmount = this.Distributions.Sum(d => d.AppliedAmount) + invoiceSum;

            this.RemainingAmount = this.SourceCustomerPaymentsViewModel.SpecifiedPaymentSelected ? this.SourceCustomerPaymentsViewModel.SpecifiedAmount - this.AppliedAmount : 0.0;
            this.UpdateViewAllocations();
        }
        /// <summary>
        /// Every property change also calls RaiseCanExecuteChanged on each command in commandList,
        /// so bound buttons re-evaluate their enabled state.
        /// </summary>
        protected override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
            foreach (RelayCommand cmd in commandList)
            {
                cmd.RaiseCanExecuteChanged();
            }
        }

        public override bool HasError
        {
            get
            {
                // Any row in error also blocks the dialog's save.
                return base.HasError || this.Distributions.Any(dist => dist.HasError);
            }
        }

        private bool AllowAllocation
        {
            get
            {
                // Requires a non-zero opening amount, a bank account chosen on the parent and a
                // selected customer. It gates allocate and save.
                return AcctgMath.IsNotZero(_originalSpecifiedAmount) &&
                           !string.IsNullOrEmpty(SourceCustomerPaymentsViewModel.SelectedBankAccount) &&
                           !string.IsNullOrEmpty(this.SelectedCustomer);
            }
        }

        public event EventHandler<GenericEventArgs<bool>> IsBusy;
        private void OnBusy(bool flag)
        {
            // The handler is copied to a local before the null check, so an unsubscribe between
            // the check and the call cannot leave a null delegate to invoke.
            EventHandler<GenericEventArgs<bool>> isBusyEvent = IsBusy;
            if (isBusyEvent != null)
            {
                isBusyEvent(this, new GenericEventArgs<bool>(flag));
            }
        }
    }
}
