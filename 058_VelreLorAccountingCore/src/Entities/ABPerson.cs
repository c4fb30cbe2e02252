using System;
using System.Collections;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
    public class ABPerson : EntityBaseNotesAndAttachments<ABPersonKey>
    {
        #region Constructors
        public ABPerson()
        {
        }
        #endregion

        #region Private Struct
        /// <summary>
        /// All person fields are kept in this struct; each string starts as null, Send_Via as 0 and
        /// Inactive as false.
        /// </summary>
        private struct ABPersonData
        {
            internal string Contact_ID;
            internal string Person_Name;
            internal string Sort_As;
            internal string Job_Title;
            internal string Department;
            internal string Business_Phone;
            internal string Business_Fax;
            internal string Mobile_Phone;
            internal string Pager;
            internal string Person_Phone_1;
            internal string Person_Phone_2;
            internal string Email_Address;
            internal string Web_Address;
            internal short Send_Via;
            internal string Company_Contact_ID;
            internal string Company_Sort_As;
            internal bool Inactive;
            internal string Business_Extension;
            internal string Operator_Stamp;
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        }
        #endregion
        #region Private Fields
        private ABPersonData _data;

        /// <summary>
        /// The dictionary mapping object property names to the corresponding descriptive property field
        /// documented in the Accounting Help guide.
        /// </summary>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string> { { "Contact_ID", "Contact ID" }, { "Person_Name", "Person Name" }, { "Sort_As", "Sort As" }, { "Job_Title", "Job Title" }, { "Department", "Department" }, { "Business_Phone", "Business Phone" }, { "Business_Fax", "Business Fax" }, { "Mobile_Phone", "Mobile Phone" }, { "Pager", "Pager" }, { "Person_Phone_1", "Person Phone 1" }, { "Person_Phone_2", "Person Phone 2" }, { "Email_Address", "E-mail Address" }, { "Web_Address", "Web Address" }, { "Send_Via", "Send Via" }, { "Company_Contact_ID", "Company Contact ID" }, { "Company_Sort_As", "Company Sort As" }, { "Inactive", "Inactive" }, { "Business_Extension", "Business Extension" }, { "Operator_Stamp", "Operator Stamp" }, { "Row_ID", "Row ID" }, { "Row_Version", "Row Version" } };

        /// <summary>
        /// Provides a mapping between the object property fields and the corresponding description in the Accounting
        /// Help guide.
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public static string GetHumanReadableDescription(string propertyName)
        {
            // A null name is rejected because the dictionary lookup would otherwise throw a less
            // specific error.
            if (propertyName == null)
            {
                throw new ArgumentNullException(nameof(propertyName));
            }

            // An unknown name is not an error: TryGetValue leaves value null, so the caller
            // receives null, for example for "DateTimeStamp".
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out var value);

            return value;
        }
        #endregion

        #region Public Override Properties
        /// <summary>
        /// The unique id of the underlying record in Sage 300 ERP.
        /// </summary>
        public override ABPersonKey PrimaryKey
        {
            get
            {
                // A new key object is built on every read, so changing the returned key does not
                // change this entity.
                return new ABPersonKey {Contact_ID = this.Contact_ID};
            }

            // A null key value throws NullReferenceException before Contact_ID is changed.
            set
            {
                // Going through the Contact_ID property raises its notification as well, so
                // listeners see both Contact_ID and PrimaryKey change.
                this.Contact_ID = value.Contact_ID;
                this.OnPropertyChanged(nameof(PrimaryKey));
            }
        }
        #endregion

        #region Public Virtual Properties

        /// <summary>
        /// The Person's Contact ID.
        /// </summary>
        [PervasiveIdentifier("PCTID")]
        public string Contact_ID
        {
            get { return _data.Contact_ID; }
            set
            {
                _data.Contact_ID = value;
                OnPropertyChanged("Contact_ID");
            }
        }


        /// <summary>
        /// The Person's Name.
        /// </summary>
        [PervasiveIdentifier("PNAME")]
        public string Person_Name
        {
            get { return _data.Person_Name; }
            set
            {
                _data.Person_Name = value;
                OnPropertyChanged("Person_Name");
            }
        }


        /// <summary>
        /// The Sort As is the Name by which the Person's contact is sorted.
        /// </summary>
        [PervasiveIdentifier("PSORTAS")]
        public string Sort_As
        {
            get { return _data.Sort_As; }
            set
            {
                _data.Sort_As = value;
                OnPropertyChanged("Sort_As");
            }
        }


        /// <summary>
        /// The Person's Job Title.
        /// </summary>
        [PervasiveIdentifier("PJOBTTL")]
        public string Job_Title
        {
            get { return _data.Job_Title; }
            set
            {
                _data.Job_Title = value;
                OnPropertyChanged("Job_Title");
            }
        }


        /// <summary>
        /// The Person's Department.
        /// </summary>
        [PervasiveIdentifier("PDEPT")]
        public string Department
        {
            get { return _data.Department; }
            set
            {
                _data.Department = value;
                OnPropertyChanged("Department");
            }
        }


        /// <summary>
        /// The Business Phone number for the Person.
        /// </summary>
        [PervasiveIdentifier("PBUSPH")]
        public string Business_Phone
        {
            get { return _data.Business_Phone; }
            set
            {
                _data.Business_Phone = value;
                OnPropertyChanged("Business_Phone");
            }
        }


        /// <summary>
        /// The Business Fax number for the Person.
        /// </summary>
        [PervasiveIdentifier("PBUSFAX")]
        public string Business_Fax
        {
            get { return _data.Business_Fax; }
            set
            {
                _data.Business_Fax = value;
                OnPropertyChanged("Business_Fax");
            }
        }


        /// <summary>
        /// The Mobiel Phone number for the Person.
        /// </summary>
        [PervasiveIdentifier("PMOBPH")]
        public string Mobile_Phone
        {
            get { return _data.Mobile_Phone; }
            set
            {
                _data.Mobile_Phone = value;
                OnPropertyChanged("Mobile_Phone");
            }
        }


        /// <summary>
        /// The Pager Number for the Person.
        /// </summary>
        [PervasiveIdentifier("PPAGER")]
        public string Pager
        {
            get { return _data.Pager; }
            set
            {
                _data.Pager = value;
                OnPropertyChanged("Pager");
            }
        }


        /// <summary>
        /// Other Phone Number 1 for the Person.
        /// </summary>
        [PervasiveIdentifier("POTHPH1")]
        public string Person_Phone_1
        {
            get { return _data.Person_Phone_1; }
            set
            {
                _data.Person_Phone_1 = value;
                OnPropertyChanged("Person_Phone_1");
            }
        }


        /// <summary>
        /// Other Phone Number 2 for the Person.
        /// </summary>
        [PervasiveIdentifier("POTHPH2")]
        public string Person_Phone_2
        {
            get { return _data.Person_Phone_2; }
            set
            {
                _data.Person_Phone_2 = value;
                OnPropertyChanged("Person_Phone_2");
            }
        }


        /// <summary>
        /// The E-mail address for the Person.
        /// </summary>
        [PervasiveIdentifier("PEMAIL")]
        public string Email_Address
        {
            get { return _data.Email_Address; }
            set
            {
                _data.Email_Address = value;
                OnPropertyChanged("Email_Address");
            }
        }


        /// <summary>
        /// The Web Address for the Person.
        /// </summary>
        [PervasiveIdentifier("PWEB")]
        public string Web_Address
        {
            get { return _data.Web_Address; }
            set
            {
                _data.Web_Address = value;
                OnPropertyChanged("Web_Address");
            }
        }


        /// <summary>
        /// The Send Via setting defines what contact method to use when communicating with the Person.
        /// </summary>
        [PervasiveIdentifier("PSNDVIA")]
        public short Send_Via
        {
            get { return _data.Send_Via; }
            set
            {
                _data.Send_Via = value;
                OnPropertyChanged("Send_Via");
            }
        }


        /// <summary>
        /// The Company/Agency ID associated with the contact.
        /// </summary>
        [PervasiveIdentifier("PCCTID")]
        public string Company_Contact_ID
        {
            get { return _data.Company_Contact_ID; }
            set
            {
                _data.Company_Contact_ID = value;
                OnPropertyChanged("Company_Contact_ID");
            }
        }


        /// <summary>
        /// The Company/Agency Sort As associated with the contact.
        /// </summary>
        [PervasiveIdentifier("PCSORTA")]
        public string Company_Sort_As
        {
            get { return _data.Company_Sort_As; }
            set
            {
                _data.Company_Sort_As = value;
                OnPropertyChanged("Company_Sort_As");
            }
        }


        /// <summary>
        /// The Inactive flag determines if the Person is active or has been set to inactive.
        /// </summary>
        [PervasiveIdentifier("PINACTV")]
        public bool Inactive
        {
            // Inactive defaults to false, so a new person is active until it is set.
            get { return _data.Inactive; }
            set
            {
                _data.Inactive = value;
                OnPropertyChanged("Inactive");
            }
        }


        /// <summary>
        /// The extension number for the Person.
        /// </summary>
        [PervasiveIdentifier("PBUSEXT")]
        public string Business_Extension
        {
            get { return _data.Business_Extension; }
            set
            {
                _data.Business_Extension = value;
                OnPropertyChanged("Business_Extension");
            }
        }


        /// <summary>
        /// The last user to update the Person.
        /// </summary>
        [PervasiveIdentifier("POSTMP")]
        public string Operator_Stamp
        {
            get { return _data.Operator_Stamp; }
            set
            {
                _data.Operator_Stamp = value;
                OnPropertyChanged("Operator_Stamp");
            }
        }


        /// <summary>
        /// The Date Time the Person was last updated.
        /// </summary>
        [PervasiveIdentifier("PDSTMP")]
        public override DateTime DateTimeStamp
        {
            // DateTimeStamp defaults to DateTime.MinValue until it is set.
            get { return _data.DateTimeStamp; }
            set
            {
                _data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }
        }


        /// <summary>
        /// Unique Row ID for the Person's contact record.
        /// </summary>
        [PervasiveIdentifier("PRWID")]
        public override string Row_ID
        {
            get { return _data.Row_ID; }
            set
            {
                _data.Row_ID = value;
                OnPropertyChanged("Row_ID");
            }
        }


        /// <summary>
        /// Last Version or Stamp
        /// </summary>
        [PervasiveIdentifier("PRWVR")]
        public string Row_Version
        {
            get { return _data.Row_Version; }
            set
            {
                _data.Row_Version = value;
                OnPropertyChanged("Row_Version");
            }
        }
        #endregion

        #region Overrides of EntityBaseNotesAndAttachments

        /// <inheritdoc />
        /// <summary>
        /// An ArrayList of links associated to the entity.
        /// </summary>
        public override  ArrayList Links { get; set; }

        /// <inheritdoc />
        /// <summary>
        /// The notes associated with the entity.
        /// </summary>
        public override string Notes { get; set; }
        #endregion
    }

}
