/*
 * Wraps one ARDepositItem for binding, reading each property from the model and writing each
 * change straight back, so the model object is edited in place. Most setters compare the new value
 * with the model's and raise PropertyChanged only on a real change, while the two money fields use
 * a 0.001 tolerance instead of exact equality. Linked is not stored but computed from
 * ElectronicPaymentID.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.MvvmInfrastructure.ViewModels;

namespace VelreLor.AccountingUI.ReceiveableElectronicPayments
{
    /// <QualityStandards Language="C#" CheckInDate="October 13, 2016">
    /// <QualityStandard Object="Class"/>
    /// </QualityStandards>
    public class DepositItemViewModel : ViewModelBase
    {
        /// <summary>
        /// The edited entity; it is readonly, so every property reflects the same object for the
        /// view model's lifetime.
        /// </summary>
        private readonly ARDepositItem _model;

        public DepositItemViewModel(ARDepositItem model)
        {
            _model = model;
        }
        /// <summary>
        /// Bank Account field
        /// </summary>
        public string BankAccount
        {
            get { return _model.BankAccount; }
            set
            {
                // Unlike the other setters, this one writes and raises the notification on every
                // assignment, even when the value is unchanged.
                _model.BankAccount = value;
                RaisePropertyChanged("BankAccount");
            }
        }
        /// <summary>
        /// Deposit Date field
        /// </summary>
        public DateTime DepositDate
        {
            get
            {
                return _model.DepositDate;
            }
            set
            {
                // DateTime inequality compares ticks, so changing only the time of day still
                // counts as a change and is announced.
                if (_model.DepositDate != value)
                {
                    _model.DepositDate = value;
                    RaisePropertyChanged("DepositDate");
                }
            }
        }
        /// <summary>
        /// Deposit Id field
        /// </summary>
        public string DepositId
        {
            get
            {
                return _model.DepositId;
            }
            set
            {
                // String inequality is ordinal and case-sensitive, so an edit from abc to ABC is a
                // change, and null is different from an empty string.
                if (_model.DepositId != value)
                {
                    _model.DepositId = value;
                    RaisePropertyChanged("DepositId");
                }
            }
        }
        /// <summary>
        /// Deposit Item field
        /// </summary>
        public ushort DepositItem
        {
            get
            {
                return _model.DepositItem;
            }
            set
            {
                // The ushort type limits this value to the range 0 to 65535.
                if (_model.DepositItem != value)
                {
                    _model.DepositItem = value;
                    RaisePropertyChanged("DepositItem");
                }
            }
        }        
        /// <summary>
        /// Dep Item Type field
        /// </summary>
        public ushort DepItemTypeNumber
        {
            get
            {
                return _model.DepItemTypeNumber;
            }
            set
            {
                // The numeric type and its description in DepItemType are separate model fields;
                // setting one does not update or announce the other.
                if (_model.DepItemTypeNumber != value)
                {
                    _model.DepItemTypeNumber = value;
                    RaisePropertyChanged("DepItemTypeNumber");
                }
            }
        }
        /// <summary>
        /// Dep Item Type Description field
        /// </summary>
        public string DepItemType
        {
            get
            {
                return _model.DepItemType;
            }
            set
            {
                if (_model.DepItemType != value)
                {
                    _model.DepItemType = value;
                    RaisePropertyChanged("DepItemType");
                }
            }
        }
        /// <summary>
        /// Customer field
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
                    RaisePropertyChanged("Customer");
                }
            }
        }
        /// <summary>
        /// Payer field
        /// </summary>
        public string Payer
        {
            get
            {
                return _model.Payer;
            }
            set
            {
                if (_model.Payer != value)
                {
                    _model.Payer = value;
                    RaisePropertyChanged("Payer");
                }
            }
        }
        /// <summary>
        /// Cash Receipt Id field
        /// </summary>
        public string CashReceiptId
        {
            get
            {
                return _model.CashReceiptId;
            }
            set
            {
                if (_model.CashReceiptId != value)
                {
                    _model.CashReceiptId = value;
                    RaisePropertyChanged("CashReceiptId");
                }
            }
        }
        /// <summary>
        /// Customer Cash Receipt Date field
        /// </summary>
        public DateTime? CustomerCashReceiptDate
        {
            get
            {
                return _model.CustomerCashReceiptDate;
            }
            set
            {
                // Lifted comparison on DateTime?: null to null is no change, while null to a date
                // or a date to null is a change.
                if (_model.CustomerCashReceiptDate != value)
                {
                    _model.CustomerCashReceiptDate = value;
                    RaisePropertyChanged("CustomerCashReceiptDate");
                }
            }
        }
        /// <summary>
        /// CustomerBankAccountCode field
        /// </summary>
        public string CustomerBankAccountCode
        {
            get
            {
                return _model.CustomerBankAccountCode;
            }
            set
            {
                if (_model.CustomerBankAccountCode != value)
                {
                    _model.CustomerBankAccountCode = value;
                    RaisePropertyChanged("CustomerBankAccountCode");
                }
            }
        }
        /// <summary>
        /// Reference field
        /// </summary>
        public string Reference
        {
            get
            {
                return _model.Reference;
            }
            set
            {
                if (_model.Reference != value)
                {
                    _model.Reference = value;
                    RaisePropertyChanged("Reference");
                }
            }
        }
        /// <summary>
        /// Description field
        /// </summary>
        public string Description
        {
            get
            {
                return _model.Description;
            }
            set
            {
                if (_model.Description != value)
                {
                    _model.Description = value;
                    RaisePropertyChanged("Description");
                }
            }
        }
        /// <summary>
        /// Miscellaneous CashReceipt field
        /// </summary>
        public bool MiscellaneousCashReceipt
        {
            get
            {
                return _model.MiscellaneousCashReceipt;
            }
            set
            {
                if (_model.MiscellaneousCashReceipt != value)
                {
                    _model.MiscellaneousCashReceipt = value;
                    RaisePropertyChanged("MiscellaneousCashReceipt");
                }
            }
        }
        /// <summary>
        /// Amount field
        /// </summary>
        public double Amount
        {
            get
            {
                return _model.Amount;
            }
            set
            {
                // Updates only when the new value differs by more than 0.001; with 10.00 stored,
                // 10.0005 is ignored and the model keeps 10.00 with no notification, while 10.002
                // is written and announced. Differences under the threshold are discarded, not
                // rounded.
                if (Math.Abs(_model.Amount - value) > .001)
                {
                    _model.Amount = value;
                    RaisePropertyChanged("Amount");
                }
            }
        }
        /// <summary>
        /// NSF Bank Charge Amount field
        /// </summary>
        public double NSFBankChargeAmount
        {
            get
            {
                return _model.NSFBankChargeAmount;
            }
            set
            {
                // Same 0.001 threshold as Amount, so a change of 0.0009 to the charge is dropped.
                if (Math.Abs(_model.NSFBankChargeAmount - value) > .001)
                {
                    _model.NSFBankChargeAmount = value;
                    RaisePropertyChanged("NSFBankChargeAmount");
                }
            }
        }
        public bool Linked
        {
            // True when the model carries any ElectronicPaymentID; null and empty both read as not
            // linked.
            get { return !string.IsNullOrEmpty(_model.ElectronicPaymentID); }
            // Assigning always throws, so a two-way binding that writes Linked fails; change
            // ElectronicPaymentID to alter it.
            set { throw new NotImplementedException("The 'Linked' field is read-only. Set the 'ElectronicPaymentID' field directly.");}
        }
        public string ElectronicPaymentID
        {
            get
            {
                return _model.ElectronicPaymentID;
            }
            set
            {
                // Only ElectronicPaymentID is announced here; Linked, which derives from it, gets
                // no notification of its own from this setter.
                if (_model.ElectronicPaymentID != value)
                {
                    _model.ElectronicPaymentID = value;
                    RaisePropertyChanged("ElectronicPaymentID");
                }
            }
        }
    }
}
