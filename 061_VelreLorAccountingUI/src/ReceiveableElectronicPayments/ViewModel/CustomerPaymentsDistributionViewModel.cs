/*
 * Wraps one AR invoice distribution as an editable row for applying a customer payment. The
 * constructor copies the distribution's fields, using its Amount as the outstanding amount, and
 * starts with nothing applied and Pay off. Pay and AppliedAmount are linked: clearing Pay zeroes
 * the applied amount, and any nonzero applied amount turns Pay on. Changes to either raise
 * Updated, and the message a handler returns becomes the AppliedAmount validation error. Clone and
 * CopyFrom set _suppressValidationErrors so that state can be copied without setting errors.
 */
using System;
using System.Runtime.CompilerServices;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingUI.Properties;
using VelreLor.MvvmInfrastructure.ViewModels;

namespace VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    public class CustomerPaymentsDistributionViewModel : ValidatableViewModelBase
    {
        #region Public event

        /// <summary>
        /// Raised through OnUpdated after Pay or AppliedAmount changes. A handler may fill
        /// ErrorMessage to report a problem with the applied amount.
        /// </summary>
        public event EventHandler<CustomerPaymentsUpdateEventArgs> Updated;

        #endregion
  
        #region Internal field

        /// <summary>
        /// While true, the Pay and AppliedAmount setters set no errors and AppliedAmount skips
        /// DistributionAmountCheck. Clone and CopyFrom turn it on only while copying.
        /// </summary>
        internal bool _suppressValidationErrors;

        #endregion

        #region Private fields

        private ARInvoiceDistribution _source;
        private bool _pay;
        private short _amountType;
        private string _contractItem;
        private string _job;
        private string _extra;
        private string _costCode;
        private string _creditAccountAccrual;
        private string _creditAccountCash;
        private double _outstandingAmount;
        private double _appliedAmount;

        #endregion

        #region Constructor

        public CustomerPaymentsDistributionViewModel(ARInvoiceDistribution distribution)
        {
            if (distribution == null)
            {
                throw new ArgumentNullException("distribution");
            }
          
            _source = distribution;
            // _pay is already false, so this setter finds no change and raises no Updated event.
            Pay = false;
            AmountType = Source.ARDistribution.AmountType;
          
            ContractItem = Source.ARDistribution.ContractItem;
            Job = Source.ARDistribution.Job;
            Extra = Source.ARDistribution.Extra;
            CostCode = Source.ARDistribution.CostCode;
            CreditAccountAccrual = Source.ARDistribution.CreditAccountAccrual;
            CreditAccountCash = Source.ARDistribution.CreditAccountCash;

            // No handler can be attached yet, so the Updated event raised by these setters reaches
            // nobody.
            OutstandingAmount = Source.ARDistribution.Amount;
            AppliedAmount = 0;
        }

        #endregion

        #region Public Properties

        public ARInvoiceDistribution Source
        {
            get { return _source; } 
        }

        public bool Pay
        {
            get { return _pay; }
            set
            {
                if (value != _pay)
                {
                    _pay = value;
                    RaisePropertyChanged("Pay");

                    // Unchecking Pay writes the field directly, so the AppliedAmount setter, with
                    // its range check and second Updated event, does not run.
                    if (!value)
                    {
                        _appliedAmount = 0;
                        RaisePropertyChanged("AppliedAmount");
                    }

                    // Updated is raised for both checking and unchecking. The returned message
                    // becomes an error only while an amount is still applied. After unchecking,
                    // the amount is zero, so the error is always cleared.
                    var errorMessage = OnUpdated();
                    if (AcctgMath.IsNotZero(_appliedAmount) && !_suppressValidationErrors)
                    {
                        SetError("AppliedAmount", errorMessage);
                    }
                    else
                    {
                        ClearError("AppliedAmount");
                    }              
                }
            }
        }

        public short AmountType
        {
            get { return _amountType; } 
            set
            {
                if (value != _amountType)
                {
                    _amountType = value;
                    RaisePropertyChanged("AmountType");
                }
            }
        }

        /// <summary>
        /// Plain auto-property that raises no change notification. The constructor leaves it unset,
        /// so only Clone and CopyFrom fill it.
        /// </summary>
        public string AmountTypeDescription { get; set; }

        public string ContractItem
        {
            get { return _contractItem; }  
            set
            {
                if (value != _contractItem)
                {
                    _contractItem = value;
                    RaisePropertyChanged("ContractItem");
                }
            }
        }

        public string Job
        {
            get { return _job; } 
            set
            {
                if (value != _job)
                {
                    _job = value;
                    RaisePropertyChanged("Job");
                }
            }
        }

        public string Extra
        {
            get { return _extra; } 
            set
            {
                if (value != _extra)
                {
                    _extra = value;
                    RaisePropertyChanged("Extra");
                }
            }
        }

        public string CostCode
        {
            get { return _costCode; } 
            set
            {
                if (value != _costCode)
                {
                    _costCode = value;
                    RaisePropertyChanged("CostCode");
                }
            }
        }

        public string CreditAccountCash
        {
            get { return _creditAccountCash; } 
            set
            {
                if (value != _creditAccountCash)
                {
                    _creditAccountCash = value;
                    RaisePropertyChanged("CreditAccountCash");
                }
            }
        }

        public string CreditAccountAccrual
        {
            get { return _creditAccountAccrual; } 
            set
            {
                if (value != _creditAccountAccrual)
                {
                    _creditAccountAccrual = value;
                    RaisePropertyChanged("CreditAccountAccrual");
                }
            }
        }

        public double OutstandingAmount
        {
            get { return _outstandingAmount; } 
            set
            {
                // Doubles are compared with AcctgMath.IsNotEqual instead of the != used for the
                // other fields.
                if (AcctgMath.IsNotEqual(value, _outstandingAmount))
                {
                    _outstandingAmount = value;
                    RaisePropertyChanged("OutstandingAmount");
                }
            }
        }

        public double AppliedAmount
        {
            get { return _appliedAmount; } 
            set
            {
                if (AcctgMath.IsNotEqual(value, _appliedAmount))
                {
                    _appliedAmount = value;
                    RaisePropertyChanged("AppliedAmount");

                    // Pay is set through its field to follow the amount, so the Pay setter's
                    // zeroing and Updated logic don't run. PropertyChanged for Pay fires even when
                    // its value is unchanged.
                    _pay = AcctgMath.IsNotZero(value);
                    RaisePropertyChanged("Pay");

                    // The old error is removed before revalidating. DistributionAmountCheck only
                    // ever sets errors and never clears them.
                    ClearError("AppliedAmount");

                    // An out-of-range amount keeps the error from DistributionAmountCheck and
                    // returns before Updated, so handlers only see amounts within range.
                    if (!_suppressValidationErrors && !String.IsNullOrEmpty(DistributionAmountCheck()))
                    {
                        return;
                    }

                    // No else branch is needed because the error was already cleared above.
                    var errorMessage = OnUpdated();
                    if (AcctgMath.IsNotZero(_appliedAmount) && !_suppressValidationErrors)
                    {
                        SetError("AppliedAmount", errorMessage);
                    }          
                }
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Builds a new view model over the same source. The initializer sets the flag first, so
        /// the later assignments set no errors. AppliedAmount comes after Pay, so the final Pay
        /// follows the copied amount. The clone has no Updated handlers yet, so OnUpdated returns
        /// an empty string during the copy.
        /// </summary>
        public CustomerPaymentsDistributionViewModel Clone()
        {
            CustomerPaymentsDistributionViewModel clonedObject = null;
            try
            {
                clonedObject = new CustomerPaymentsDistributionViewModel(_source)
                {
                    _suppressValidationErrors = true,
                    Pay = Pay,
                    AmountType = AmountType,
                    AmountTypeDescription = AmountTypeDescription,
                    ContractItem = ContractItem,
                    Job = Job,
                    Extra = Extra,
                    CostCode = CostCode,
                    CreditAccountCash = CreditAccountCash,
                    CreditAccountAccrual = CreditAccountAccrual,
                    OutstandingAmount = OutstandingAmount,
                    AppliedAmount = AppliedAmount
                };

                return clonedObject;
            }
            finally
            {
                // If the constructor or initializer throws, clonedObject is never assigned, and
                // nothing needs resetting.
                if (clonedObject != null)
                {
                    clonedObject._suppressValidationErrors = false;
                }
            }
        }

        /// <summary>
        /// Copies into an existing instance, so its Updated subscribers are notified by the Pay and
        /// AppliedAmount assignments, but no errors are set. For example, copying Pay true with an
        /// applied amount of 50 onto a row with Pay false and 0 raises Updated twice. The flag is
        /// reset to false afterwards, even if it was true before the call.
        /// </summary>
        public void CopyFrom(CustomerPaymentsDistributionViewModel src)
        {
            if (src == null)
            {
                throw new ArgumentNullException("src");
            }
            try
            {
                _suppressValidationErrors = true;

                Pay = src.Pay;
                AmountType = src.AmountType;
                AmountTypeDescription = src.AmountTypeDescription;
                ContractItem = src.ContractItem;
                Job = src.Job;
                Extra = src.Extra;
                CostCode = src.CostCode;
                CreditAccountCash = src.CreditAccountCash;
                CreditAccountAccrual = src.CreditAccountAccrual;
                OutstandingAmount = src.OutstandingAmount;
                AppliedAmount = src.AppliedAmount;
            }
            finally
            {
                _suppressValidationErrors = false;
            }
        }

        #endregion

        #region private methods
        /// <summary>
        /// The delegate is read once into a local before the null check. All handlers share one
        /// args object, so the last ErrorMessage written wins. If no handler sets it, the result is
        /// null; with no subscribers it is String.Empty.
        /// </summary>
        private string OnUpdated()
        {
            EventHandler<CustomerPaymentsUpdateEventArgs> handler = Updated;
            if (handler != null)
            {
                var args = new CustomerPaymentsUpdateEventArgs();
                handler(this, args);
                return args.ErrorMessage;
            }

            return String.Empty;
        }

        /// <summary>
        /// If the outstanding amount is negative (credit remains on account), then the applied amount must  
        /// be equal to or greater than the outstanding (i.e. closer to zero). Positive applied amounts are not expected in this case.
        /// Otherwise applied amounts must not be less than zero and must be equal to or less than the outstanding amount.
        /// </summary>
        public string DistributionAmountCheck()
        {
            // prevent thrown exceptions and error popups 
            // just set the error text and go on
            var errMessage = String.Empty;
            // Example with outstanding -100: an applied amount of -40 passes, while -120 or 10
            // fails. An outstanding amount of zero takes the else branch, where only zero is
            // valid.
            if (AcctgMath.IsLessThan(OutstandingAmount, 0))
            {
                if (AcctgMath.IsLessThan(AppliedAmount, OutstandingAmount) || AcctgMath.IsGreaterThan(AppliedAmount, 0))
                {
                    errMessage = String.Format(Resources.IDS_SPS_APPLIED_INVALID_COMPARED_TO_OUTSTANDING, OutstandingAmount);
                }
            }
            else
            {
                // Example with outstanding 100: an applied amount of 120 gives the "exceeds"
                // message, and -5 gives the "invalid" message.
                if (AcctgMath.IsGreaterThan(AppliedAmount, OutstandingAmount))
                {
                    errMessage = String.Format(Resources.IDS_SPS_APPLIED_EXCEEDS_OUTSTANDING, OutstandingAmount);
                }

                // This message replaces any earlier one. When the outstanding amount is not
                // negative, both conditions cannot hold at once.
                if (AcctgMath.IsLessThan(AppliedAmount, 0))
                {
                    errMessage = errMessage = String.Format(Resources.IDS_SPS_APPLIED_INVALID_COMPARED_TO_OUTSTANDING, OutstandingAmount);
                }
            }

            // Sets an error but never clears one, so callers must clear stale errors first, as the
            // AppliedAmount setter does.
            if (!String.IsNullOrEmpty(errMessage))
            {
                SetError("AppliedAmount", errMessage);
            }

            return errMessage;
        }
        #endregion
    }

    /// <summary>
    /// Carries an error message from Updated handlers back to the view model that raised the event.
    /// </summary>
    public class CustomerPaymentsUpdateEventArgs : EventArgs
    {
        public string ErrorMessage { get; set; }
    }
}
