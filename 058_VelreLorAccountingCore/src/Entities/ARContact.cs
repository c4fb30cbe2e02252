namespace VelreLor.AccountingCore.Entities
{
    using VelreLor.AccountingCore.Metadata;
    using System;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Represents a AR Contact entity
    /// </summary>
    public class ARContact : EntityBase<string>
    {
        #region [ Fields ]
        /// <summary>
        /// Data structure for storing <see cref="ARContact"/> properties
        /// </summary>
        private struct ARContactData
        {
            // The field to store o the value of <see cref="Contact"/> property
            internal string _Contact;
            // The field to store o the value of <see cref="ContactName"/> property
            internal string _ContactName;
            // The field to store o the value of <see cref="ContactType"/> property
            internal string _ContactType;
            // The field to store o the value of <see cref="Customer"/> property
            internal string _Customer;
            // The field to store o the value of <see cref="Title"/> property
            internal string _Title;
            // The field to store o the value of <see cref="Department"/> property
            internal string _Department;
            // The field to store o the value of <see cref="Company"/> property
            internal string _Company;
            // The field to store o the value of <see cref="Address1"/> property
            internal string _Address1;
            // The field to store o the value of <see cref="Address2"/> property
            internal string _Address2;
            // The field to store o the value of <see cref="Address3"/> property
            internal string _Address3;
            // The field to store o the value of <see cref="Address4"/> property
            internal string _Address4;
            // The field to store o the value of <see cref="City"/> property
            internal string _City;
            // The field to store o the value of <see cref="State"/> property
            internal string _State;
            // The field to store o the value of <see cref="ZIPCode"/> property
            internal string _ZIPCode;
            // The field to store o the value of <see cref="Telephone"/> property
            internal string _Telephone;
            // The field to store o the value of <see cref="Fax"/> property
            internal string _Fax;
            // The field to store o the value of <see cref="Cellular"/> property
            internal string _Cellular;
            // The field to store o the value of <see cref="Pager"/> property
            internal string _Pager;
            // The field to store o the value of <see cref="ABN"/> property
            internal string _ABN;
            // The field to store o the value of <see cref="EmailAddress"/> property
            internal string _EmailAddress;
            // The field to store o the value of <see cref="ABPersonID"/> property
            internal string _ABPersonID;
            // The field to store o the value of <see cref="ABCompanyID"/> property
            internal string _ABCompanyID;
            // The field to store o the value of <see cref="OperatorStamp"/> property
            internal string _OperatorStamp;
            // The field to store o the value of <see cref="DateTimeStamp"/> property
            internal DateTime _DateTimeStamp;
        }

        // The property values of this entity
        private ARContactData _data;
        #endregion

        #region [ Properties ]
        /// <summary>
        /// Gets or sets the unique <see cref="ARContact"/> entity identifier
        /// </summary>
        public override string PrimaryKey
        {
            // The key is the same _Contact field that Contact uses, so setting either one changes
            // both.
            get => this._data._Contact;
            set
            {
                // Only a "PrimaryKey" notice is raised here, although Contact also changes;
                // listeners bound only to Contact are not told.
                this._data._Contact = value;
                this.OnPropertyChanged("PrimaryKey");
            }
        }

        /// <summary>
        /// Gets or sets the Contact.
        /// </summary>
        /// <value>
        /// The Contact.
        /// </value>
        [Required]
        public string Contact
        {
            // Shares its storage with PrimaryKey; see that property.
            get => this._data._Contact;
            set
            {
                // Only a "Contact" notice is raised here, although PrimaryKey also changes;
                // listeners bound only to PrimaryKey are not told.
                this._data._Contact = value;
                this.OnPropertyChanged("Contact");
            }
        }

        /// <summary>
        /// Gets or sets the ContactName.
        /// </summary>
        /// <value>
        /// The ContactName.
        /// </value>
        [ReadOnlyField]
        public string ContactName
        {
            // ReadOnlyField is a marker for other code; this setter still accepts and stores any
            // value and raises a notice.
            get => this._data._ContactName;
            set
            {
                this._data._ContactName = value;
                this.OnPropertyChanged("ContactName");
            }
        }

        /// <summary>
        /// Gets or sets the ContactType.
        /// </summary>
        /// <value>
        /// The ContactType.
        /// </value>
        public string ContactType
        {
            get => this._data._ContactType;
            set
            {
                this._data._ContactType = value;
                this.OnPropertyChanged("ContactType");
            }
        }

        /// <summary>
        /// Gets or sets the Customer.
        /// </summary>
        /// <value>
        /// The Customer.
        /// </value>
        [Required]
        public string Customer
        {
            // Required: a contact must name its customer before validation passes.
            get => this._data._Customer;
            set
            {
                this._data._Customer = value;
                this.OnPropertyChanged("Customer");
            }
        }

        /// <summary>
        /// Gets or sets the Title.
        /// </summary>
        /// <value>
        /// The Title.
        /// </value>
        public string Title
        {
            get => this._data._Title;
            set
            {
                this._data._Title = value;
                this.OnPropertyChanged("Title");
            }
        }

        /// <summary>
        /// Gets or sets the Department.
        /// </summary>
        /// <value>
        /// The Department.
        /// </value>
        public string Department
        {
            get => this._data._Department;
            set
            {
                this._data._Department = value;
                this.OnPropertyChanged("Department");
            }
        }

        /// <summary>
        /// Gets or sets the Company.
        /// </summary>
        /// <value>
        /// The Company.
        /// </value>
        public string Company
        {
            get => this._data._Company;
            set
            {
                this._data._Company = value;
                this.OnPropertyChanged("Company");
            }
        }

        /// <summary>
        /// Gets or sets the Address1.
        /// </summary>
        /// <value>
        /// The Address1.
        /// </value>
        public string Address1
        {
            get => this._data._Address1;
            set
            {
                this._data._Address1 = value;
                this.OnPropertyChanged("Address1");
            }
        }

        /// <summary>
        /// Gets or sets the Address2.
        /// </summary>
        /// <value>
        /// The Address2.
        /// </value>
        public string Address2
        {
            get => this._data._Address2;
            set
            {
                this._data._Address2 = value;
                this.OnPropertyChanged("Address2");
            }
        }

        /// <summary>
        /// Gets or sets the Address3.
        /// </summary>
        /// <value>
        /// The Address3.
        /// </value>
        public string Address3
        {
            get => this._data._Address3;
            set
            {
                this._data._Address3 = value;
                this.OnPropertyChanged("Address3");
            }
        }

        /// <summary>
        /// Gets or sets the Address4.
        /// </summary>
        /// <value>
        /// The Address4.
        /// </value>
        public string Address4
        {
            get => this._data._Address4;
            set
            {
                this._data._Address4 = value;
                this.OnPropertyChanged("Address4");
            }
        }

        /// <summary>
        /// Gets or sets the City.
        /// </summary>
        /// <value>
        /// The City.
        /// </value>
        public string City
        {
            get => this._data._City;
            set
            {
                this._data._City = value;
                this.OnPropertyChanged("City");
            }
        }

        /// <summary>
        /// Gets or sets the State.
        /// </summary>
        /// <value>
        /// The State.
        /// </value>
        public string State
        {
            get => this._data._State;
            set
            {
                this._data._State = value;
                this.OnPropertyChanged("State");
            }
        }

        /// <summary>
        /// Gets or sets the ZIPCode.
        /// </summary>
        /// <value>
        /// The ZIPCode.
        /// </value>
        public string ZIPCode
        {
            get => this._data._ZIPCode;
            set
            {
                this._data._ZIPCode = value;
                this.OnPropertyChanged("ZIPCode");
            }
        }

        /// <summary>
        /// Gets or sets the Telephone.
        /// </summary>
        /// <value>
        /// The Telephone.
        /// </value>
        public string Telephone
        {
            get => this._data._Telephone;
            set
            {
                this._data._Telephone = value;
                this.OnPropertyChanged("Telephone");
            }
        }

        /// <summary>
        /// Gets or sets the Fax.
        /// </summary>
        /// <value>
        /// The Fax.
        /// </value>
        public string Fax
        {
            get => this._data._Fax;
            set
            {
                this._data._Fax = value;
                this.OnPropertyChanged("Fax");
            }
        }

        /// <summary>
        /// Gets or sets the Cellular.
        /// </summary>
        /// <value>
        /// The Cellular.
        /// </value>
        public string Cellular
        {
            get => this._data._Cellular;
            set
            {
                this._data._Cellular = value;
                this.OnPropertyChanged("Cellular");
            }
        }

        /// <summary>
        /// Gets or sets the Pager.
        /// </summary>
        /// <value>
        /// The Pager.
        /// </value>
        public string Pager
        {
            get => this._data._Pager;
            set
            {
                this._data._Pager = value;
                this.OnPropertyChanged("Pager");
            }
        }

        /// <summary>
        /// Gets or sets the ABN.
        /// </summary>
        /// <value>
        /// The ABN.
        /// </value>
        public string ABN
        {
            get => this._data._ABN;
            set
            {
                this._data._ABN = value;
                this.OnPropertyChanged("ABN");
            }
        }

        /// <summary>
        /// Gets or sets the EmailAddress.
        /// </summary>
        /// <value>
        /// The EmailAddress.
        /// </value>
        public string EmailAddress
        {
            get => this._data._EmailAddress;
            set
            {
                this._data._EmailAddress = value;
                this.OnPropertyChanged("EmailAddress");
            }
        }

        /// <summary>
        /// Gets or sets the ABPersonID.
        /// </summary>
        /// <value>
        /// The ABPersonID.
        /// </value>
        public string ABPersonID
        {
            get => this._data._ABPersonID;
            set
            {
                this._data._ABPersonID = value;
                this.OnPropertyChanged("ABPersonID");
            }
        }

        /// <summary>
        /// Gets or sets the ABCompanyID.
        /// </summary>
        /// <value>
        /// The ABCompanyID.
        /// </value>
        public string ABCompanyID
        {
            get => this._data._ABCompanyID;
            set
            {
                this._data._ABCompanyID = value;
                this.OnPropertyChanged("ABCompanyID");
            }
        }

        /// <summary>
        /// Gets or sets the OperatorStamp.
        /// </summary>
        /// <value>
        /// The OperatorStamp.
        /// </value>
        public string OperatorStamp
        {
            // Not Required, so it may stay null.
            get => this._data._OperatorStamp;
            set
            {
                this._data._OperatorStamp = value;
                this.OnPropertyChanged("OperatorStamp");
            }
        }

        /// <summary>
        /// Gets or sets the DateTimeStamp.
        /// </summary>
        /// <value>
        /// The DateTimeStamp.
        /// </value>
        [Required]
        public override DateTime DateTimeStamp
        {
            // Overrides the base member; reads as DateTime.MinValue until set, so Required does
            // not catch a missing stamp.
            get => this._data._DateTimeStamp;
            set
            {
                this._data._DateTimeStamp = value;
                this.OnPropertyChanged("DateTimeStamp");
            }
        }
        #endregion
    }
}
