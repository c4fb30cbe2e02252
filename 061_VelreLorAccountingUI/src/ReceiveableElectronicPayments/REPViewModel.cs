/*
 * Wraps a single receivable electronic payment entity so it can be bound to a view, exposing its
 * fields as notifying properties. Every property reads from and writes to the wrapped entity
 * directly, and setters raise a change notification only when the new value differs. Replacing the
 * whole entity through Model re-raises notifications for every wrapper property in one pass, so
 * bound controls re-read all values. Payer is the only read-only property.
 */
using System;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using VelreLor.MvvmInfrastructure.ViewModels;

namespace VelreLor.AccountingUI.ReceiveableElectronicPayments
{
    public class REPViewModel : ViewModelBase
    {
        /// <summary>
        /// The wrapped entity; the view model keeps no copies of its fields, so each getter
        /// reflects the entity's current state.
        /// </summary>
        private ReceivableElectronicPayment _model;

        /// <summary>
        /// The constructor stores the entity without raising notifications, since nothing can have
        /// subscribed to an object still under construction.
        /// </summary>
        public REPViewModel(ReceivableElectronicPayment payment)
        {
            _model = payment;
        }
        #region Model

        /// <summary>
        /// The <see cref="ReceivableElectronicPayment" /> Model that this viewmodel class wraps.
        /// </summary>
        public ReceivableElectronicPayment Model
        {
            get { return _model; }
            set
            {
                // Assigning a model equal to the current one does nothing, so no notifications are
                // raised.
                if (_model != value)
                {
                    _model = value;
                    // Swapping the entity changes what every wrapper property returns, so each one
                    // must be re-announced for bound controls to pick up the new values.
                    RefreshAllProperties();
                }
            }
        }
        /// <summary>
        /// Raises the INotifyPropertyChanged.PropertyChanged event for all the properties on this ViewModel (except the Model property).
        /// Use this if the _model changes.
        /// </summary>
        public void RefreshAllProperties()
        {
            // This list has to name every wrapper property; a property added to the class but not
            // listed here would keep showing the old entity's value after Model is replaced.
            RaisePropertyChanged(() => ElectronicPaymentID);
            RaisePropertyChanged(() => BankAccount);
            RaisePropertyChanged(() => PaymentDate);
            RaisePropertyChanged(() => TransactionID);
            RaisePropertyChanged(() => PaymentTypeID);
            RaisePropertyChanged(() => PaymentType);
            RaisePropertyChanged(() => Customer);
            RaisePropertyChanged(() => Payer);
            RaisePropertyChanged(() => Reference1);
            RaisePropertyChanged(() => Amount);
            RaisePropertyChanged(() => Voided);
            RaisePropertyChanged(() => Linked);
            RaisePropertyChanged(() => MerchantID);
            RaisePropertyChanged(() => MerchantKey);
            RaisePropertyChanged(() => VanReference);

        }
        #endregion
        /// <summary>
        /// The Electronic payment ID
        /// </summary>
        public string ElectronicPaymentID
        {
            get
            {
                return _model.ElectronicPaymentID;
            }
            set
            {
                // Each string setter follows the same pattern: compare with the entity's current
                // value, write through, and notify only on a real change, so a binding that writes
                // back an unchanged value raises no event.
                if (_model.ElectronicPaymentID != value)
                {
                    _model.ElectronicPaymentID = value;
                    RaisePropertyChanged(() => ElectronicPaymentID);
                }
            }
        }

        /// <summary>
        /// The Bank account
        /// </summary>
        public string BankAccount
        {
            get
            {
                return _model.BankAccount;
            }
            set
            {
                if (_model.BankAccount != value)
                {
                    _model.BankAccount = value;
                    RaisePropertyChanged(() => BankAccount);
                }
            }
        }

        /// <summary>
        /// The date of the payment
        /// </summary>
        public Nullable<DateTime> PaymentDate
        {
            get
            {
                return _model.PaymentDate;
            }
            set
            {
                // Nullable comparison is lifted, so null to null counts as equal and raises
                // nothing, while null to a date or a date to null counts as a change.
                if (_model.PaymentDate != value)
                {
                    _model.PaymentDate = value;
                    RaisePropertyChanged(() => PaymentDate);
                }
            }
        }

        /// <summary>
        /// The transaction ID.
        /// </summary>
        public string TransactionID
        {
            get
            {
                return _model.TransactionID;
            }
            set
            {
                if (_model.TransactionID != value)
                {
                    _model.TransactionID = value;
                    RaisePropertyChanged(() => TransactionID);
                }
            }
        }

        /// <summary>
        /// The Payment Type ID
        /// </summary>
        public string PaymentTypeID
        {
            get
            {
                return _model.PaymentTypeID;
            }
            set
            {
                if (_model.PaymentTypeID != value)
                {
                    _model.PaymentTypeID = value;
                    RaisePropertyChanged(() => PaymentTypeID);
                }
            }
        }

        /// <summary>
        /// The payment type 
        /// </summary>
        public string PaymentType
        {
            get
            {
                return _model.PaymentType;
            }
            set
            {
                if (_model.PaymentType != value)
                {
                    _model.PaymentType = value;
                    RaisePropertyChanged(() => PaymentType);
                }
            }
        }

        /// <summary>
        /// The customer making the payment
        /// </summary>
        public string Customer
        {
            get
            {
                return _model.Customer;
            }
            set
            {
                if (_model.Customer != value)
                {
                    _model.Customer = value;
                    RaisePropertyChanged(() => Customer);
                }
            }
        }
        /// <summary>
        /// The name of the payer
        /// </summary>
        public string Payer
        {
            get
            {
                // Payer has no setter and reads the entity's PayerName, so a binding cannot edit
                // it; it is still re-announced by RefreshAllProperties.
                return _model.PayerName;
            }
        }
        /// <summary>
        /// The first reference of the payment
        /// </summary>
        public string Reference1
        {
            get
            {
                return _model.Reference1;
            }
            set
            {
                if (_model.Reference1 != value)
                {
                    _model.Reference1 = value;
                    RaisePropertyChanged(() => Reference1);
                }
            }
        }
        /// <summary>
        /// The amount
        /// </summary>
        public double Amount
        {
            get
            {
                return _model.Amount;
            }
            set
            {
                // Amount is a double, so the change test uses AcctgMath.IsNotEqual instead of the
                // plain != used by the other setters.
                if (AcctgMath.IsNotEqual(_model.Amount, value))
                {
                    _model.Amount = value;
                    RaisePropertyChanged(() => Amount);
                }
            }
        }
        /// <summary>
        /// If true, then the payment was voided
        /// </summary>
        public bool Voided
        {
            get
            {
                return _model.Voided;
            }
            set
            {
                if (_model.Voided != value)
                {
                    _model.Voided = value;
                    RaisePropertyChanged(() => Voided);
                }
            }
        }
        /// <summary>
        /// If True,then the payment is linked to a deposit
        /// </summary>
        public bool Linked
        {
            get
            {
                return _model.Linked;
            }
            set
            {
                if (_model.Linked != value)
                {
                    // Writing Linked only changes the flag on the entity; nothing in this class
                    // links or unlinks a deposit.
                    _model.Linked = value;
                    RaisePropertyChanged(() => Linked);
                }
            }
        }

        /// <summary>
        /// The Merchant ID
        /// </summary>
        public string MerchantID
        {
            get
            {
                return _model.MerchantID;
            }
            set
            {
                if (_model.MerchantID != value)
                {
                    _model.MerchantID = value;
                    RaisePropertyChanged(() => MerchantID);
                }
            }
        }
        /// <summary>
        /// The Merchant key
        /// </summary>
        public string MerchantKey
        {
            get
            {
                return _model.MerchantKey;
            }
            set
            {
                if (_model.MerchantKey != value)
                {
                    _model.MerchantKey = value;
                    RaisePropertyChanged(() => MerchantKey);
                }
            }
        }
        /// <summary>
        /// The VAN reference
        /// </summary>
        public string VanReference
        {
            get
            {
                // The view model member is spelled VanReference while the entity's is
                // VANReference; bindings must use the view model's spelling.
                return _model.VANReference;
            }
            set
            {
                if (_model.VANReference != value)
                {
                    _model.VANReference = value;
                    RaisePropertyChanged(() => VanReference);
                }
            }
        }
    }
}
