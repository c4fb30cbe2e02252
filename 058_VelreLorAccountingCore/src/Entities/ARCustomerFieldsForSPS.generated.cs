using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;


namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// ARCustomerFieldsForSPS
    /// </summary>
    public class ARCustomerFieldsForSPS : EntityBase<string>
    {

        /// <summary>
        /// All field values live in this private struct and start as null strings.
        /// </summary>
        private struct ARCustomerFieldsForSPSData
        {
            internal string _Customer;
            internal string _Name;
            internal string _Address1;
            internal string _Address2;
            internal string _City;
            internal string _State;
            internal string _ZIPCode;
            internal string _Telephone;
            internal string _Fax;
            internal string _EmailAddress;
            internal string _GLPrefix;
            internal string _BillingAddress1;
            internal string _BillingAddress2;
            internal string _BillingCity;
            internal string _BillingState;
            internal string _BillingZIPCode;
            internal string _BillingEmailAddress;
            internal string _SMInvoiceFormat;
            internal string _OperatorStamp;
            internal DateTime _DateTimeStamp;
        }

        /// <summary>
        /// Starts zeroed, so every field is null until it is set, and DateTimeStamp starts at
        /// DateTime.MinValue.
        /// </summary>
        private ARCustomerFieldsForSPSData _data;

        /// <summary>
        /// Primary Key build from one or more fields of class.
        ///</summary>
        public override string PrimaryKey
        {
            // The key is the Customer value itself, so PrimaryKey and Customer always return the
            // same string.
            get
            {
                return _data._Customer;
            }
            // Writes the field directly and raises no notification, while setting Customer also
            // raises "Customer"; pick the Customer setter when bindings must see the change.
            set
            {
                _data._Customer = value;
            }
        }

        /// <summary>
        /// Unique customer/vendor identification.
        /// </summary>
        public string Customer
        {
            get
            {
                return _data._Customer;
            }
            set
            {
                // Because this field also backs PrimaryKey, changing it also changes the record's
                // key.
                _data._Customer = value;
                OnPropertyChanged("Customer");
            }
        }

        /// <summary>
        /// Name of the customer.
        /// </summary>
        public string Name
        {
            get
            {
                return _data._Name;
            }
            set
            {
                _data._Name = value;
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Customer address where item(s) can be shipped.
        /// </summary>
        public string Address1
        {
            get
            {
                return _data._Address1;
            }
            set
            {
                _data._Address1 = value;
                OnPropertyChanged("Address1");
            }
        }

        /// <summary>
        /// Second customer address where item(s) can be shipped.
        /// </summary>
        public string Address2
        {
            get
            {
                return _data._Address2;
            }
            set
            {
                _data._Address2 = value;
                OnPropertyChanged("Address2");
            }
        }

        /// <summary>
        /// Customer city where item(s) can be shipped.
        /// </summary>
        public string City
        {
            get
            {
                return _data._City;
            }
            set
            {
                _data._City = value;
                OnPropertyChanged("City");
            }
        }

        /// <summary>
        /// Customer state where item(s) can be shipped.
        /// </summary>
        public string State
        {
            get
            {
                return _data._State;
            }
            set
            {
                _data._State = value;
                OnPropertyChanged("State");
            }
        }

        /// <summary>
        /// Customer zip code where item(s) can be shipped.
        /// </summary>
        public string ZIPCode
        {
            get
            {
                return _data._ZIPCode;
            }
            set
            {
                _data._ZIPCode = value;
                OnPropertyChanged("ZIPCode");
            }
        }

        /// <summary>
        /// Customer telephone number.
        /// </summary>
        public string Telephone
        {
            get
            {
                return _data._Telephone;
            }
            set
            {
                _data._Telephone = value;
                OnPropertyChanged("Telephone");
            }
        }

        /// <summary>
        /// Customer fax number.
        /// </summary>
        public string Fax
        {
            get
            {
                return _data._Fax;
            }
            set
            {
                _data._Fax = value;
                OnPropertyChanged("Fax");
            }
        }

        /// <summary>
        /// Customer email address.
        /// </summary>
        public string EmailAddress
        {
            get
            {
                return _data._EmailAddress;
            }
            set
            {
                _data._EmailAddress = value;
                OnPropertyChanged("EmailAddress");
            }
        }

        /// <summary>
        /// Prefix for the general ledger.
        /// </summary>
        public string GLPrefix
        {
            get
            {
                return _data._GLPrefix;
            }
            set
            {
                _data._GLPrefix = value;
                OnPropertyChanged("GLPrefix");
            }
        }

        /// <summary>
        /// Billing address for the customer.
        /// </summary>
        public string BillingAddress1
        {
            get
            {
                return _data._BillingAddress1;
            }
            set
            {
                _data._BillingAddress1 = value;
                OnPropertyChanged("BillingAddress1");
            }
        }

        /// <summary>
        /// Second billing address for the customer.
        /// </summary>
        public string BillingAddress2
        {
            get
            {
                return _data._BillingAddress2;
            }
            set
            {
                _data._BillingAddress2 = value;
                OnPropertyChanged("BillingAddress2");
            }
        }

        /// <summary>
        /// Billing city for the customer.
        /// </summary>
        public string BillingCity
        {
            get
            {
                return _data._BillingCity;
            }
            set
            {
                _data._BillingCity = value;
                OnPropertyChanged("BillingCity");
            }
        }

        /// <summary>
        /// Billing state for the customer.
        /// </summary>
        public string BillingState
        {
            get
            {
                return _data._BillingState;
            }
            set
            {
                _data._BillingState = value;
                OnPropertyChanged("BillingState");
            }
        }

        /// <summary>
        /// Billing zip code for the customer.
        /// </summary>
        public string BillingZIPCode
        {
            get
            {
                return _data._BillingZIPCode;
            }
            set
            {
                _data._BillingZIPCode = value;
                OnPropertyChanged("BillingZIPCode");
            }
        }

        /// <summary>
        /// Billing email address for the customer.
        /// </summary>
        public string BillingEmailAddress
        {
            get
            {
                return _data._BillingEmailAddress;
            }
            set
            {
                _data._BillingEmailAddress = value;
                OnPropertyChanged("BillingEmailAddress");
            }
        }

        /// <summary>
        /// Format for service invoices.
        /// </summary>
        public string SMInvoiceFormat
        {
            get
            {
                return _data._SMInvoiceFormat;
            }
            set
            {
                _data._SMInvoiceFormat = value;
                OnPropertyChanged("SMInvoiceFormat");
            }
        }

        /// <summary>
        /// General field that identifies the operator who created the record or made the last change to it.
        /// </summary>
        public string OperatorStamp
        {
            get
            {
                return _data._OperatorStamp;
            }
            set
            {
                _data._OperatorStamp = value;
                OnPropertyChanged("OperatorStamp");
            }
        }

        /// <summary>
        /// General date/time field that is updated to indicate the date and time the record was last changed.
        /// </summary>
        public override DateTime DateTimeStamp
        {
            get
            {
                return _data._DateTimeStamp;
            }
            // Unlike the deposit records, this stamp setter does raise a change notification.
            set
            {
                _data._DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }
        }

    }
}
