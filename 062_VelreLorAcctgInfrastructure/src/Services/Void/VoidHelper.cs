/*
 * Builds the XML text of a void request. The nested classes describe the request graph that
 * XmlSerializer writes: a Request_v1 root with an Application block of client credentials and a
 * Payments block whose PaymentType carries merchant, transaction, customer and vault sections.
 * VoidHelper.PopulateData fills only the merchant credentials and the transaction ID, type and VAN
 * reference from a VoidObject. It then serializes the graph into memory, returns it as a string
 * and, if a path is given, logs the stream through XMLLogger. These types share names with the
 * TransactionStatus request classes but live in their own namespace, so the two Request_v1 classes
 * never clash.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using System.Text;
using VelreLor.AcctgInfrastructure.Resources;

namespace VelreLor.AcctgInfrastructure.Services.Void
{
    public class Request_v1
    {
        /// <summary>
        /// Public fields become child elements named Application and Payments; a null field is left
        /// out of the XML.
        /// </summary>
        public Application_ Application;
        public Payments_ Payments;
        #region Constructors
        public Request_v1()
        {
        }
        #endregion
    }

    public class Application_
    {
        /// <summary>
        /// Initializers run for each new Application_, so every request reads the current values
        /// from Helper and Resource.
        /// </summary>
        public string ApplicationID = Helper.GetApplicationID();
        public string LanguageID = Resource.LanguageID;
        public string ClientID = Helper.GetApplicationID();
        public string ClientKey = Helper.GetClientKey();
        #region Constructors
        public Application_()
        {
        }
        #endregion
    }

    public class Payments_
    {
        public Payment_Type PaymentType;
        #region Constructors
        public Payments_()
        {
        }
        #endregion
    }

    /// <summary>
    /// PopulateData never sets Customer or VaultStorage, so both stay null and XmlSerializer omits
    /// them from the void request.
    /// </summary>
    public class Payment_Type
    {
        public Merchant_ Merchant;
        public Transaction_Base TransactionBase;
        public Customer_ Customer;
        public Vault_Storage VaultStorage;
        #region Constructors
        public Payment_Type()
        {
        }
        #endregion
    }

    public class Merchant_
    {
        public string MerchantID { get; set; }
        public string MerchantKey { get; set; }
        #region Constructors
        public Merchant_()
        {
        }
        #endregion
    }

    /// <summary>
    /// Amount is a string, and PopulateData does not set it, so a void request produced here
    /// carries no Amount element.
    /// </summary>
    public class Transaction_Base
    {
        public string TransactionID { get; set; }
        public string TransactionType { get; set; }
        public string VANReference { get; set; }
        public string Amount { get; set; }
        #region Constructors
        public Transaction_Base()
        {
        }
        #endregion
    }

    public class Customer_
    {
        public CustomerName Name;
        public CustomerAddress Address;
        #region Constructors
        public Customer_()
        {
        }
        #endregion
    }

    public class CustomerName
    {
        public string FirstName { get; set; }
        public string MI { get; set; }
        public string LastName { get; set; }
        #region Constructors
        public CustomerName()
        {
        }
        #endregion
    }

    public class CustomerAddress
    {
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string Country { get; set; }
        public string EmailAddress { get; set; }
        public string Telephone { get; set; }
        public string Fax { get; set; }
        #region Constructors
        public CustomerAddress()
        {
        }
        #endregion
    }

    public class Vault_Storage
    {
        public string Service { get; set; }
        public string GUID { get; set; }
        #region Constructors
        public Vault_Storage()
        {
        }
        #endregion
    }

    public class VoidHelper 
    {
        /// <summary>
        /// Returns the serialized void request; xmlLogPath must not be null, and an empty path
        /// turns logging off.
        /// </summary>
        public string PopulateData(VoidObject voidObj, string xmlLogPath)
        {
            string sVoidRequest = String.Empty;

            // create Request_v1 serializer
            XmlSerializer serializer = new XmlSerializer(typeof(Request_v1));
            // Indented UTF-16 output, so the XML declaration names utf-16 as its encoding.
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = Encoding.Unicode;

            using (MemoryStream mem = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(mem, settings))
                {
                    //Populate data
                    Request_v1 v1 = new Request_v1();
                    v1.Application = new Application_();
                    v1.Payments = new Payments_();
                    v1.Payments.PaymentType = new Payment_Type();
                    v1.Payments.PaymentType.Merchant = new Merchant_();
                    v1.Payments.PaymentType.Merchant.MerchantID = voidObj.MerchantID;
                    v1.Payments.PaymentType.Merchant.MerchantKey = voidObj.MerchantKey;
                    v1.Payments.PaymentType.TransactionBase = new Transaction_Base();
                    v1.Payments.PaymentType.TransactionBase.TransactionID = voidObj.TransactionID;
                    // TransactionType and VANReference are copied from voidObj as given, with no
                    // check, so null values simply drop those elements from the request.
                    v1.Payments.PaymentType.TransactionBase.TransactionType = voidObj.TransactionType;
                    v1.Payments.PaymentType.TransactionBase.VANReference = voidObj.VANReference;
                    serializer.Serialize(writer, v1);
                    
                    // Rewind after serializing; otherwise the reader starts at the end and returns
                    // an empty string.
                    mem.Position = 0;
                    using (StreamReader stmReader = new System.IO.StreamReader(mem))
                    {
                        sVoidRequest = stmReader.ReadToEnd();

                        // Logging is attempted only for a non-empty path.
                        if (xmlLogPath.Length > 0)
                        {
                            XMLLogger.LogXML(xmlLogPath, mem);
                        }
                    
                    }   //using StreamReader
                }   //using XmlWriter
            }   //using MemoryStream

            return sVoidRequest;
        }   //PopulateData
    }   //class
}
