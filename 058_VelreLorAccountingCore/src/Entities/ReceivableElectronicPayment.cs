/*
 * Holds one electronic payment record keyed by its string ID. Every value is stored in a private
 * struct, and each setter writes the field and then calls OnPropertyChanged. Two groups of
 * properties are linked. Setting FirstName, MiddleInitial or LastName rebuilds PayerName, and
 * Attachments is a computed text form of Notes and Links that AttachmentsHelper formats on read
 * and parses on write.
 */
using System;
using System.Collections;

using VelreLor.AccountingCore.Attributes;

namespace VelreLor.AccountingCore.Entities
{
    
    public class ReceivableElectronicPayment : EntityBase<string>
    {
        private ReceivableElectronicPaymentData _data;
        
        /// <summary>
        /// Shares _ElectronicPaymentID with ElectronicPaymentID. This setter raises only
        /// "PrimaryKey" and the other raises only "ElectronicPaymentID", so each listener sees
        /// changes only through the property it watches.
        /// </summary>
        public override string PrimaryKey
        {
            get { return _data._ElectronicPaymentID; }
            set
            {
                _data._ElectronicPaymentID = value;
                OnPropertyChanged("PrimaryKey");
            }
        }

        public string ElectronicPaymentID
        {
            get { return _data._ElectronicPaymentID; }
			set
            {
                _data._ElectronicPaymentID = value;
                OnPropertyChanged("ElectronicPaymentID");
            }
        }

        public Boolean Linked
        {
            get { return _data._Linked; }
			set
            {
                _data._Linked = value;
                OnPropertyChanged("Linked");
            }
        }

        public Boolean Voided
        {
            get { return _data._Voided; }
			set
            {
                _data._Voided = value;
                OnPropertyChanged("Voided");
            }
        }

        public string BankAccount
        {
            get { return _data._BankAccount; }
			set
            {
                _data._BankAccount = value;
                OnPropertyChanged("BankAccount");
            }
        }

        public string Customer
        {
            get { return _data._Customer; }
			set
            {
                _data._Customer = value;
                OnPropertyChanged("Customer");
            }
        }

        /// <summary>
        /// Date and time are separate nullable values where null means unset, and nothing in this
        /// class combines the two.
        /// </summary>
        public Nullable<System.DateTime> PaymentDate
        {
            get { return _data._PaymentDate; }
			set
            {
                _data._PaymentDate = value;
                OnPropertyChanged("PaymentDate");
            }
        }

        public Nullable<System.DateTime> PaymentTime
        {
            get { return _data._PaymentTime; }
			set
            {
                _data._PaymentTime = value;
                OnPropertyChanged("PaymentTime");
            }
        }

        public string MerchantID
        {
            get { return _data._MerchantID; }
			set
            {
                _data._MerchantID = value;
                OnPropertyChanged("MerchantID");
            }
        }

        /// <summary>
        /// Stored and returned as plain text like the other merchant fields, with no change on get
        /// or set.
        /// </summary>
        public string MerchantKey
        {
            get { return _data._MerchantKey; }
			set
            {
                _data._MerchantKey = value;
                OnPropertyChanged("MerchantKey");
            }
        }

        public string AuthCode
        {
            get { return _data._AuthCode; }
			set
            {
                _data._AuthCode = value;
                OnPropertyChanged("AuthCode");
            }
        }

        public string AVSResult
        {
            get { return _data._AVSResult; }
			set
            {
                _data._AVSResult = value;
                OnPropertyChanged("AVSResult");
            }
        }

        public string CVVResult
        {
            get { return _data._CVVResult; }
			set
            {
                _data._CVVResult = value;
                OnPropertyChanged("CVVResult");
            }
        }

        public string VANReference
        {
            get { return _data._VANReference; }
			set
            {
                _data._VANReference = value;
                OnPropertyChanged("VANReference");
            }
        }

        public string TransactionID
        {
            get { return _data._TransactionID; }
			set
            {
                _data._TransactionID = value;
                OnPropertyChanged("TransactionID");
            }
        }

        /// <summary>
        /// Kept as a string, so leading zeros such as "0042" are preserved.
        /// </summary>
        public string AccountLastFour
        {
            get { return _data._AccountLastFour; }
			set
            {
                _data._AccountLastFour = value;
                OnPropertyChanged("AccountLastFour");
            }
        }

        public string PaymentDescription
        {
            get { return _data._PaymentDescription; }
			set
            {
                _data._PaymentDescription = value;
                OnPropertyChanged("PaymentDescription");
            }
        }

        /// <summary>
        /// Amount, TaxAmount and ShippingAmount are independent doubles. No property adds them
        /// together or checks one against another.
        /// </summary>
        public Double Amount
        {
            get { return _data._Amount; }
			set
            {
                _data._Amount = value;
                OnPropertyChanged("Amount");
            }
        }

        public string PaymentTypeID
        {
            get { return _data._PaymentTypeID; }
			set
            {
                _data._PaymentTypeID = value;
                OnPropertyChanged("PaymentTypeID");
            }
        }

        public string PaymentType
        {
            get { return _data._PaymentType; }
			set
            {
                _data._PaymentType = value;
                OnPropertyChanged("PaymentType");
            }
        }

        public Double TaxAmount
        {
            get { return _data._TaxAmount; }
			set
            {
                _data._TaxAmount = value;
                OnPropertyChanged("TaxAmount");
            }
        }

        public Double ShippingAmount
        {
            get { return _data._ShippingAmount; }
			set
            {
                _data._ShippingAmount = value;
                OnPropertyChanged("ShippingAmount");
            }
        }

        public string Reference1
        {
            get { return _data._Reference1; }
			set
            {
                _data._Reference1 = value;
                OnPropertyChanged("Reference1");
            }
        }

        public string Reference2
        {
            get { return _data._Reference2; }
			set
            {
                _data._Reference2 = value;
                OnPropertyChanged("Reference2");
            }
        }

        /// <summary>
        /// Recomputes PayerName from the three name parts on every part change. It goes through the
        /// PayerName setter, so a "PayerName" notification follows. How the parts are joined is
        /// left to StringExtensions.MakeNameFromParts.
        /// </summary>
        private void _SetPayerName()
        {
            PayerName = StringExtensions.MakeNameFromParts(FirstName, MiddleInitial, LastName);
        }

        public string FirstName
        {
            get { return _data._FirstName; }
			set
            {
                _data._FirstName = value;
                OnPropertyChanged("FirstName");
                // Runs after the "FirstName" notification, so a handler for FirstName still sees
                // the old PayerName. MiddleInitial and LastName keep the same order.
                _SetPayerName();
            }
        }

        public string MiddleInitial
        {
            get { return _data._MiddleInitial; }
			set
            {
                _data._MiddleInitial = value;
                OnPropertyChanged("MiddleInitial");
                _SetPayerName();
            }
        }

        public string LastName
        {
            get { return _data._LastName; }
			set
            {
                _data._LastName = value;
                OnPropertyChanged("LastName");
                _SetPayerName();
            }
        }

        /// <summary>
        /// Can be set directly, but the next change to any name part overwrites it with the rebuilt
        /// name.
        /// </summary>
        public string PayerName
        {
            get { return _data._PayerName; }
			set
            {
                _data._PayerName = value;
                OnPropertyChanged("PayerName");
            }
        }

        public string Address1
        {
            get { return _data._Address1; }
			set
            {
                _data._Address1 = value;
                OnPropertyChanged("Address1");
            }
        }

        public string Address2
        {
            get { return _data._Address2; }
			set
            {
                _data._Address2 = value;
                OnPropertyChanged("Address2");
            }
        }

        public string City
        {
            get { return _data._City; }
			set
            {
                _data._City = value;
                OnPropertyChanged("City");
            }
        }

        public string State
        {
            get { return _data._State; }
			set
            {
                _data._State = value;
                OnPropertyChanged("State");
            }
        }

        public string Zip
        {
            get { return _data._Zip; }
			set
            {
                _data._Zip = value;
                OnPropertyChanged("Zip");
            }
        }

        public string Country
        {
            get { return _data._Country; }
			set
            {
                _data._Country = value;
                OnPropertyChanged("Country");
            }
        }

        public string EmailAddress
        {
            get { return _data._EmailAddress; }
			set
            {
                _data._EmailAddress = value;
                OnPropertyChanged("EmailAddress");
            }
        }

        public string Telephone
        {
            get { return _data._Telephone; }
			set
            {
                _data._Telephone = value;
                OnPropertyChanged("Telephone");
            }
        }

        public string Fax
        {
            get { return _data._Fax; }
			set
            {
                _data._Fax = value;
                OnPropertyChanged("Fax");
            }
        }

        public string OperatorStamp
        {
            get { return _data._OperatorStamp; }
			set
            {
                _data._OperatorStamp = value;
                OnPropertyChanged("OperatorStamp");
            }
        }

        public override DateTime DateTimeStamp
        {
            get { return _data._DateTimeStamp; }
			set
            {
                _data._DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }
        }

        /// <summary>
        /// Not stored; each read formats Notes and Links afresh. With Links "a.pdf", "b.doc" and
        /// Notes "call back" the result is "a.pdf|b.doc||call back"; with both null it is "||".
        /// </summary>
        public string Attachments
        {
            get { return AttachmentsHelper.FormatAttachments(Notes, Links); }
            set
            {
                // ParseAttachments assigns both out parameters on every path that returns, so
                // these starting values never reach Notes or Links.
                string notes = string.Empty;
                ArrayList links = new ArrayList();
                // Input without "||" gives empty notes and links. Null input makes
                // ParseAttachments throw before Notes or Links are touched.
                AttachmentsHelper.ParseAttachments(value, out notes, out links);
                // Parsing "a.pdf|b.doc||call back" finds "||" at index 11, giving links "a.pdf"
                // and "b.doc" and notes "call back". Input "||" gives empty notes and no links, so
                // a round trip turns null Notes into an empty string. Links that contain "|" come
                // back split apart.
                Notes = notes;
                this.Links = links; 
                // Notifications fire in the order Notes, Links, Attachments, so an Attachments
                // handler sees both parts already updated.
                OnPropertyChanged("Attachments");
            }
        }

        public string Notes
        {
            get { return _data._Notes; }
			set
            {
                _data._Notes = value;
                OnPropertyChanged("Notes");
            }
        }

        /// <summary>
        /// ArrayList is a reference type, so the getter hands out the stored list itself. Adding or
        /// removing items through it changes this entity without any notification, and the change
        /// shows in the next Attachments read.
        /// </summary>
        public ArrayList Links
        {
            get { return _data._Links; }
			set
            {
                _data._Links = value;
                OnPropertyChanged("Links");
            }
        }

        /// <summary>
        /// Field names carry a leading underscore and map one to one to properties, except
        /// _ElectronicPaymentID, which backs both PrimaryKey and ElectronicPaymentID. Strings and
        /// _Links start null.
        /// </summary>
        private struct ReceivableElectronicPaymentData
        {
            internal string _ElectronicPaymentID;
            internal Boolean _Linked;
            internal Boolean _Voided;
            internal string _BankAccount;
            internal string _Customer;
            internal Nullable<System.DateTime> _PaymentDate;
            internal Nullable<System.DateTime> _PaymentTime;
            internal string _MerchantID;
            internal string _MerchantKey;
            internal string _AuthCode;
            internal string _AVSResult;
            internal string _CVVResult;
            internal string _VANReference;
            internal string _TransactionID;
            internal string _AccountLastFour;
            internal string _PaymentDescription;
            internal Double _Amount;
            internal string _PaymentTypeID;
            internal string _PaymentType;
            internal Double _TaxAmount;
            internal Double _ShippingAmount;
            internal string _Reference1;
            internal string _Reference2;
            internal string _FirstName;
            internal string _MiddleInitial;
            internal string _LastName;
            internal string _PayerName;
            internal string _Address1;
            internal string _Address2;
            internal string _City;
            internal string _State;
            internal string _Zip;
            internal string _Country;
            internal string _EmailAddress;
            internal string _Telephone;
            internal string _Fax;
            internal string _OperatorStamp;
            /// <summary>
            /// Non-nullable, unlike the payment date and time, so an unset stamp reads as
            /// DateTime.MinValue.
            /// </summary>
            internal System.DateTime _DateTimeStamp;
            internal string _Notes;
            internal ArrayList _Links;
        }

    }
    
}
