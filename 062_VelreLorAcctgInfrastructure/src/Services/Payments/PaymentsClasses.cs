/*
 * Builds the XML text of a single-payment request and declares the element classes it is made of.
 * PaymentsHelper.PopulateData copies merchant, transaction, customer name and address values from
 * an IPaymentsObject into a Request_v1 tree. It adds UI settings that turn off the amount, tax and
 * shipping fields, serializes the tree with XmlSerializer to indented UTF-16 in memory, returns
 * the text and can pass the stream to XMLLogger. These request types share names with the account
 * query ones but are separate types in their own namespace, and Response_CustomerAddress is reused
 * as the request's customer address.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;

namespace VelreLor.AcctgInfrastructure.Services.Payments
{
    #region Request Object
    /// <summary>
    /// Element names come from the class and field names, since no XML attributes are set, so the
    /// root is written as Request_v1 with Application, Payments and UI children.
    /// </summary>
    public class Request_v1
    {
        public Application_ Application;
        public Payments_ Payments;
        public UI_Settings UI;
    }

    /// <summary>
    /// Initializers run on each construction, so every request picks up the Helper and resource
    /// values current at that time; ApplicationID and ClientID use the same Helper call.
    /// </summary>
    public class Application_
    {
        public string ApplicationID = Helper.GetApplicationID();
        public string LanguageID = Resources.Resource.LanguageID;
        public string ClientID = Helper.GetApplicationID();
        public string ClientKey = Helper.GetClientKey();
    }

    public class Payments_
    {
        public Payment_Type PaymentType;
    }

    /// <summary>
    /// Nested under Payments, with Merchant, TransactionBase, Customer and VaultStorage as the
    /// children of PaymentType.
    /// </summary>
    public class Payment_Type
    {
        public Merchant_ Merchant;
        public Transaction_Base TransactionBase;
        public Customer_ Customer;
        /// <summary>
        /// PopulateData never sets VaultStorage, so it stays null and XmlSerializer writes no
        /// VaultStorage element for it.
        /// </summary>
        public Vault_Storage VaultStorage;
    }
    public class Merchant_
    {
        public string MerchantID { set; get; }
        public string MerchantKey { set; get; }
    }
    public class Transaction_Base
    {
        public string TransactionID { set; get; }
        public string TransactionType { set; get; }
        public string Reference1 { set; get; }
        /// <summary>
        /// Amount is a string and is copied from the payments object unchanged, so any formatting
        /// of the number must already be done by the caller.
        /// </summary>
        public string Amount { set; get; }
    }
    public class Customer_
    {
        public Customer_Name Name;
        /// <summary>
        /// Typed as Response_CustomerAddress, but written under the element name Address, because
        /// the field name and not the class name names a nested element.
        /// </summary>
        public Response_CustomerAddress Address;
    }
    public class Customer_Name
    {
        public string FirstName { set; get; }
        public string MI { set; get; }
        public string LastName { set; get; }
    }
    public class Vault_Storage
    {
        public string Service { set; get; }
        public string GUID { set; get; }
    }

    /// <summary>
    /// SinglePayment is the only UI section, and it nests the per-field settings under
    /// TransactionBase.
    /// </summary>
    public class UI_Settings
    {
        public UI_Single_Payment SinglePayment;
    }
    public class UI_Single_Payment
    {
        public UI_Transaction_Base TransactionBase;      
    }
    /// <summary>
    /// Members left null, as Reference1 and AuthCode are in PopulateData, produce no element and
    /// are left out of the XML.
    /// </summary>
    public class UI_Transaction_Base
    {
        public UI_Reference1 Reference1;
        public UI_Amount Amount;
        public UI_TaxAmount TaxAmount;
        public UI_ShippingAmount ShippingAmount;
        public UI_AuthCode AuthCode;
    }
    public class UI_Reference1
    {
        /// <summary>
        /// Both flags are value types, so XmlSerializer always writes them; a flag that is never
        /// assigned goes out as false.
        /// </summary>
        public bool Enabled { set; get; }
        public bool Visible { set; get; }
    }
    public class UI_Amount
    {
        public bool Enabled { set; get; }
        public bool Visible { set; get; }
    }
    public class UI_TaxAmount
    {
        public bool Enabled { set; get; }
        public bool Visible { set; get; }
    }
    public class UI_ShippingAmount
    {
        public bool Enabled { set; get; }
        public bool Visible { set; get; }
    }
    public class UI_AuthCode
    {
        public bool Enabled { set; get; }
        public bool Visible { set; get; }
    }
    #endregion

    #region Response Object
    /// <summary>
    /// Each string property whose value is null is omitted on serialization, so an address lacking
    /// a line simply has no element for it.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Response_CustomerAddress
    {
        private string addressLine1Field;
        private string addressLine2Field;
        private string cityField;
        private string stateField;
        private string zipCodeField;
        private string countryField;
        private string emailAddressField;
        private string telephoneField;
        private string faxField;

        [System.Xml.Serialization.XmlElementAttribute()]
        public string AddressLine1
        {
            get
            {
                return this.addressLine1Field;
            }
            set
            {
                this.addressLine1Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string AddressLine2
        {
            get
            {
                return this.addressLine2Field;
            }
            set
            {
                this.addressLine2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string City
        {
            get
            {
                return this.cityField;
            }
            set
            {
                this.cityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string State
        {
            get
            {
                return this.stateField;
            }
            set
            {
                this.stateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string ZipCode
        {
            get
            {
                return this.zipCodeField;
            }
            set
            {
                this.zipCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string Country
        {
            get
            {
                return this.countryField;
            }
            set
            {
                this.countryField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string EmailAddress
        {
            get
            {
                return this.emailAddressField;
            }
            set
            {
                this.emailAddressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string Telephone
        {
            get
            {
                return this.telephoneField;
            }
            set
            {
                this.telephoneField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string Fax
        {
            get
            {
                return this.faxField;
            }
            set
            {
                this.faxField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Response_CustomerCompany
    {
        private string addressField;

        [System.Xml.Serialization.XmlElementAttribute()]
        public string Address
        {
            get
            {
                return this.addressField;
            }
            set
            {
                this.addressField = value;
            }
        }
    }

    /// <summary>
    /// Only AID carries an XmlElement attribute, but the other public properties still map to
    /// elements of their own names by default, so the attribute changes nothing here.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Response_EmvResponse
    {
        private string aidField;
        private string tvrField;
        private string iadField;
        private string tsiField;
        private string arcField;

        [System.Xml.Serialization.XmlElementAttribute()]
        public string AID
        {
            get
            {
                return this.aidField;
            }
            set
            {
                this.aidField = value;
            }
        }

        public string TVR
        {
            get
            {
                return this.tvrField;
            }
            set
            {
                this.tvrField = value;
            }
        }

        public string IAD
        {
            get
            {
                return this.iadField;
            }
            set
            {
                this.iadField = value;
            }
        }

        public string TSI
        {
            get
            {
                return this.tsiField;
            }
            set
            {
                this.tsiField = value;
            }
        }

        public string ARC
        {
            get
            {
                return this.arcField;
            }
            set
            {
                this.arcField = value;
            }
        }
    }

    #endregion

    #region Utilities
    public class PaymentsHelper
    {
        /// <summary>
        /// Builds and serializes the request for one payment from po and returns the XML text; an
        /// empty xmlLogPath skips logging, and a null one throws at the Length check after
        /// serialization.
        /// </summary>
        public string PopulateData(IPaymentsObject po, string xmlLogPath)
        {
            string xml = string.Empty;
            XmlSerializer serializer = new XmlSerializer(typeof(Request_v1));

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = Encoding.Unicode;

            using (MemoryStream ms = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(ms, settings))
                {
                    Request_v1 request = new Request_v1();

                    request.Application = new Application_();

                    // Only Amount, TaxAmount and ShippingAmount get UI entries, each with Enabled
                    // false and Visible left at its default false, so all three are written as
                    // Enabled false, Visible false.
                    request.UI = new UI_Settings()
                    {
                        SinglePayment = new UI_Single_Payment()
                        {
                            TransactionBase = new UI_Transaction_Base()
                            {
                                Amount = new UI_Amount()
                                {
                                    Enabled = false
                                },
                                TaxAmount = new UI_TaxAmount()
                                {
                                    Enabled = false
                                },
                                ShippingAmount = new UI_ShippingAmount()
                                {
                                    Enabled = false
                                }
                            }
                        }                        
                    };

                    // Values from po are copied without checks; any that are null are left out of
                    // the XML, while empty strings still produce empty elements.
                    request.Payments = new Payments_()
                    {
                        PaymentType = new Payment_Type()
                        {
                            Merchant = new Merchant_()
                            {
                                MerchantID = po.MerchantID,
                                MerchantKey = po.MerchantKey
                            },
                            TransactionBase = new Transaction_Base()
                            {
                                TransactionID = po.TransactionID,
                                TransactionType = po.TransactionType,
                                Reference1 = po.Reference1,
                                Amount = po.Amount
                            },
                            Customer = new Customer_()
                            {
                                Name = new Customer_Name()
                                {
                                    FirstName = po.FirstName,
                                    MI = po.MI,
                                    LastName = po.LastName
                                },
                                Address = new Response_CustomerAddress()
                                {
                                    AddressLine1 = po.AddressLine1,
                                    AddressLine2 = po.AddressLine2,
                                    City = po.City,
                                    State = po.State,
                                    ZipCode = po.ZipCode,
                                    Country = po.Country,
                                    EmailAddress = po.EmailAddress,
                                    Telephone = po.Telephone,
                                    Fax = po.Fax
                                }
                            }                            
                        }
                    };                   

                    serializer.Serialize(writer, request);
                    // The stream has to be rewound after serializing, since reading from its end
                    // would give an empty string.
                    ms.Position = 0;
                    // The reader detects the UTF-16 byte order mark written because of the Unicode
                    // setting above and decodes the text with it.
                    using (StreamReader sr = new StreamReader(ms))
                    {
                        xml = sr.ReadToEnd();

                        if (xmlLogPath.Length > 0)
                        {
                            // Runs while the reader, and so the stream, is still open, after
                            // ReadToEnd has left the stream positioned at its end.
                            XMLLogger.LogXML(xmlLogPath, ms);
                        }
                    }
                }
            }

            return xml;
        }
    }
    #endregion
}
