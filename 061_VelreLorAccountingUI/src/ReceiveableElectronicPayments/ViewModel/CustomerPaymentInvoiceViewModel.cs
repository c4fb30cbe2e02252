/*
 * Presents one accounts receivable invoice as a row in a customer payment screen, where the user
 * decides whether to pay it and how much to apply. The constructor copies the invoice header into
 * local fields, looks up contract and job descriptions through the two services, and wraps each
 * distribution in its own view model. Pay and AppliedAmount are kept in step: clearing Pay zeroes
 * the applied amount, and editing the applied amount sets Pay to whether that amount is nonzero.
 * After such changes, the Updated event lets a subscriber return an error message, which becomes
 * the AppliedAmount error. Clone and CopyFrom copy state while validation errors are suppressed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingUI.Properties;
using VelreLor.MvvmInfrastructure.ViewModels;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;

namespace VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    public class CustomerPaymentInvoiceViewModel : ValidatableViewModelBase
    {
        /// <summary>
        /// While true, setters skip SetError calls; Clone and CopyFrom turn it on for the duration
        /// of a copy, and it is internal so other classes in the assembly can set it too.
        /// </summary>
        internal bool _suppressValidationErrors = false;

        private ARInvoice _source;
        private IJCJobDescriptionService _jcJobDescriptionService;
        private ICNContractDescriptionService _cnContractDescriptionService;
        private bool _pay;
        private string _invoice;
        private string _draw;
        private string _contract;
        private string _contractName;
        private string _job;
        private string _jobName;
        private string _status;
        private double _retainage;
        private double _financeCharge;
        private double _outstandingAmount;
        private double _appliedAmount;
        /// <summary>
        /// Holds the AppliedAmount value from before its most recent change; for example, changing
        /// 100 to 40 leaves AppliedAmt at 100.
        /// </summary>
        private double _appliedAmt;

        /// <summary>
        /// Subscribers may write an error message into the event args; OnUpdated returns that
        /// message to the Pay and AppliedAmount setters.
        /// </summary>
        public event EventHandler<CustomerPaymentsUpdateEventArgs> Updated;
        List<CustomerPaymentsDistributionViewModel> _distributions = new List<CustomerPaymentsDistributionViewModel>();

        public CustomerPaymentInvoiceViewModel(ARInvoice invoice, IJCJobDescriptionService jcJobDescriptionService, ICNContractDescriptionService cnContractDescriptionService)
        {
            if (invoice == null)
                throw new ArgumentNullException("invoice");
            if (jcJobDescriptionService == null)
                throw new ArgumentNullException("jcJobDescriptionService");
            if (cnContractDescriptionService == null)
                throw new ArgumentNullException("cnContractDescriptionService");

            _source = invoice;
            _jcJobDescriptionService = jcJobDescriptionService;
            _cnContractDescriptionService = cnContractDescriptionService;

            Pay = false;
            // The numeric status is cast to ARStatus.StatusValues and shown by name; a value with
            // no matching member converts to its number as text.
            var status = ((ARStatus.StatusValues)invoice.Invoice.Status).ToString();
            
            Invoice = invoice.Invoice.Invoice;
            Draw = invoice.Invoice.Draw;
            Contract = invoice.Invoice.Contract;
            // Only an empty string skips the description lookup, so a null contract code is passed
            // to the service; the job lookup below works the same way.
            ContractName = Contract == String.Empty ? String.Empty : cnContractDescriptionService.GetContractDescriptionByContract(Contract);
            Job = invoice.Invoice.Job;
            JobName = Job == String.Empty ? String.Empty : jcJobDescriptionService.GetJobDescriptionByJob(Job);
            Status = status;
            Retainage = invoice.Invoice.RetainageHeld;
            FinanceCharge = invoice.Invoice.FinanceCharge;
            OutstandingAmount = invoice.Invoice.OutstandingAmount;
            AppliedAmount = 0;

			// Each distribution is wrapped in a new view model, replacing the empty list the field
			// was initialized with.
			Distributions = invoice.Distributions.Select(dist => new CustomerPaymentsDistributionViewModel(dist)).ToList();
        }

        #region Public Properties
        public ARInvoice Source
        {
            get { return _source; }
        }

        public bool Pay
        {
            get
            {
                return _pay;
            }
            set
            {
                if (value != _pay)
                {
                    _pay = value;
                    RaisePropertyChanged(() => Pay);

                    // If un-checking the pay checkbox, set the applied to zero; 
                    // otherwise, leave application as is; user may increase it afterward or let the logic do it.
                    if (!value)
                    {
                        // The field is written directly rather than through AppliedAmount, so
                        // AppliedAmt is not updated and the outstanding-amount check does not run.
                        _appliedAmount = 0;
                        RaisePropertyChanged(() => this.AppliedAmount);
                    }

                    // Subscribers are notified after the Pay change whether it was checked or
                    // unchecked.
                    string customError = OnUpdated();

                    // The subscriber's message becomes the error only while an amount is still
                    // applied; unchecking leaves zero applied, so the error is cleared.
                    if (AcctgMath.IsNotZero(_appliedAmount) && (!_suppressValidationErrors))
                        SetError("AppliedAmount", customError);
                    else
                        ClearError("AppliedAmount");
                }
            }
        }
        public string Invoice
        {
            get
            {
                return _invoice;
            }
            set
            {
                if (value != _invoice)
                {
                    _invoice = value;
                    RaisePropertyChanged(() => this.Invoice);
                }
            }
        }
        public string Draw
        {
            get
            {
                return _draw;
            }
            set
            {
                if (value != _draw)
                {
                    _draw = value;
                    RaisePropertyChanged(() => this.Draw);
                }
            }
        }
        public string Contract
        {
            get
            {
                return _contract;
            }
            set
            {
                if (value != _contract)
                {
                    _contract = value;
                    RaisePropertyChanged(() => this.Contract);
                }
            }
        }
        public string ContractName
        {
            get
            {
                return _contractName;
            }
            set
            {
                if (value != _contractName)
                {
                    _contractName = value;
                    RaisePropertyChanged(() => this.ContractName);
                }
            }
        }
        public string Job
        {
            get
            {
                return _job;
            }
            set
            {
                if (value != _job)
                {
                    _job = value;
                    RaisePropertyChanged(() => this.Job);
                }
            }
        }
        public string JobName
        {
            get
            {
                return _jobName;
            }
            set
            {
                if (value != _jobName)
                {
                    _jobName = value;
                    RaisePropertyChanged(() => this.JobName);
                }
            }
        }
        public string Status
        {
            get
            {
                return _status;
            }
            set
            {
                if (value != _status)
                {
                    _status = value;
                    RaisePropertyChanged(() => this.Status);
                }
            }
        }
        public double Retainage
        {
            get
            {
                // The getter reports the magnitude, so a RetainageHeld of -50 displays as 50;
                // copying through Clone or CopyFrom stores that 50, so the copy's field can differ
                // in sign from the invoice while showing the same value.
                return Math.Abs(_retainage);
            }
            set
            {
                if (AcctgMath.IsNotEqual(value, _retainage))
                {
                    _retainage = value;
                    RaisePropertyChanged(() => this.Retainage);
                }
            }
        }
        public double FinanceCharge
        {
            get
            {
                return _financeCharge;
            }
            set
            {
                if (AcctgMath.IsNotEqual(value, _financeCharge))
                {
                    _financeCharge = value;
                    RaisePropertyChanged(() => this.FinanceCharge);
                }
            }
        }
        public double OutstandingAmount
        {
            get
            {
                return _outstandingAmount;
            }
            set
            {
                if (AcctgMath.IsNotEqual(value, _outstandingAmount))
                {
                    _outstandingAmount = value;
                    RaisePropertyChanged(() => this.OutstandingAmount);
                }
            }
        }
        public double AppliedAmt
        {
            get
            {
                return _appliedAmt;
            }
            set
            {
                // Writing AppliedAmt directly raises no notification and does not change
                // AppliedAmount.
                _appliedAmt = value;
            }
        }
        public double AppliedAmount
        {
            get
            {
                return _appliedAmount;
            }
            set
            {
                if (AcctgMath.IsNotEqual(value, _appliedAmount))
                {
                    // The previous amount is kept in AppliedAmt before the new one replaces it.
                    _appliedAmt = _appliedAmount;
                    _appliedAmount = value;
                    RaisePropertyChanged(() => this.AppliedAmount);

                    // Manual changes to the AppliedAmount will automatically check or uncheck the corresponding Pay checkbox.
                    _pay = AcctgMath.IsNotZero(value);
                    // Pay's field is set directly instead of through its setter, which would zero
                    // the amount when it is unchecked and raise Updated a second time.
                    RaisePropertyChanged(() => this.Pay);

                    // Is new value greater than OutstandingAmount?
                    if (AcctgMath.IsGreaterThan(value, _outstandingAmount) && (!_suppressValidationErrors))
                    {
                        // For example, an outstanding amount of 250 and an applied amount of 300
                        // set this error and return before Updated is raised; with errors
                        // suppressed, execution continues to the code below.
                        SetError("AppliedAmount", String.Format(Resources.IDS_SPS_APPLIED_EXCEEDS_OUTSTANDING, _outstandingAmount));
                        return;
                    }

                    // Reached when the amount is within the outstanding amount or errors are
                    // suppressed; an earlier error on AppliedAmount is removed before subscribers
                    // are asked.
                    ClearError("AppliedAmount");

                    // Updated is still raised during Clone and CopyFrom; only SetError is skipped
                    // there.
                    var customError = OnUpdated();
                    if (AcctgMath.IsNotZero(_appliedAmount) && !_suppressValidationErrors)
                        SetError("AppliedAmount", customError);
                }
            }

        }
        public List<CustomerPaymentsDistributionViewModel> Distributions
        {
            get
            {
                return _distributions;
            }
            // Only the constructor, Clone and CopyFrom replace the list; other callers can change
            // its contents but not swap the list itself.
            private set
            {
                _distributions = value;
            }
        }
        #endregion
        /// <summary>
        /// Returns an inactive clone of this instance (use CopyFrom to make it active).
        /// </summary>
        /// <returns>Inactive clone.</returns>
        public CustomerPaymentInvoiceViewModel Clone()
        {
            // Declared outside the try block so the finally block can reset suppression on the
            // instance the initializer produced.
            CustomerPaymentInvoiceViewModel clone = null;
            try
            {
                // The constructor runs first, so descriptions are looked up again; the initializer
                // then sets suppression before any other member, because initializer assignments
                // run in written order.
                clone = new CustomerPaymentInvoiceViewModel(_source, _jcJobDescriptionService, _cnContractDescriptionService)
                {
                    _suppressValidationErrors = true,
                    Pay = this.Pay,
                    Invoice = this.Invoice,
                    Draw = this.Draw,
                    Contract = this.Contract,
                    ContractName = this.ContractName,
                    Job = this.Job,
                    JobName = this.JobName,
                    Status = this.Status,
                    Retainage = this.Retainage,
                    FinanceCharge = this.FinanceCharge,
                    OutstandingAmount = this.OutstandingAmount,
                    AppliedAmount = this.AppliedAmount,
                    Distributions = this.Distributions.Select(d => d.Clone()).ToList()
                };
                return clone;
            }
            finally
            {
                // The clone is returned with validation active again; the new clone has no Updated
                // subscribers, so the copy produced no subscriber errors.
                if (clone != null)
                    clone._suppressValidationErrors = false;
            }
        }

        /// <summary>
        /// Leaves this activated (as opposed to Clone()).
        /// </summary>
        /// <param name="src">The instance to copy from.</param>
        public void CopyFrom(CustomerPaymentInvoiceViewModel src)
        {
            if (src == null)
                throw new ArgumentNullException("src");

            try
            {
                // Suppression is set before the copy so the setters below do not record errors;
                // this instance's Updated subscribers are still raised by them.
                _suppressValidationErrors = true;

                this.Pay = src.Pay;
                this.Invoice = src.Invoice;
                this.Draw = src.Draw;
                this.Contract = src.Contract;
                this.ContractName = src.ContractName;
                this.Job = src.Job;
                this.JobName = src.JobName;
                this.Status = src.Status;
                this.Retainage = src.Retainage;
                this.FinanceCharge = src.FinanceCharge;
                this.OutstandingAmount = src.OutstandingAmount;
                this.AppliedAmount = src.AppliedAmount;

                // When the counts differ, the list is replaced with clones; otherwise each
                // existing distribution view model is updated in place, keeping the same objects.
                if (Distributions.Count != src.Distributions.Count)
                    Distributions = src.Distributions.Select(d => d.Clone()).ToList();
                else
                    for (var i = 0; i < Distributions.Count; i++)
                        Distributions[i].CopyFrom(src.Distributions[i]);
            }
            finally
            {
                // The flag is always set back to false, not to whatever it held before the copy
                // began.
                _suppressValidationErrors = false;
            }
        }

        public override bool HasError
        {
            get
            {
                if (base.HasError)
                    return true;

                // An error on any distribution row also makes the invoice row report an error.
                return Distributions.Any(dist => dist.HasError);
            }
        }

        private string OnUpdated()
        {
            // The delegate is read into a local once, so the null check and the call use the same
            // value.
            var handler = this.Updated;
            if (handler != null)
            {
                // A fresh args object is created for each call; all subscribers share it, so the
                // message returned is whatever the last writer stored.
                var args = new CustomerPaymentsUpdateEventArgs();
                handler(this, args);
                return args.ErrorMessage;
            }

            // With no subscribers the result is string.Empty, which the setters then pass to
            // SetError if an amount is applied.
            return string.Empty;
        }
    }
}
