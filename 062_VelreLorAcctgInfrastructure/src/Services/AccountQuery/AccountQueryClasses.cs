/*
 * Builds the XML text of an account query request and declares the classes that a reply is read
 * into. PopulateData places the merchant ID and key from an AccountQueryObject into a Request_v1.
 * Its Application_ part fills itself from Helper and resource values when constructed. The request
 * is serialized with XmlSerializer to indented UTF-16 in memory, and that text is returned, with
 * the stream optionally passed to XMLLogger. Response_v1 is the XML root for replies and nests
 * Response_AccountQueryResponse, which carries the status block, merchant, service names and an
 * active flag.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Text;

namespace VelreLor.AcctgInfrastructure.Services.AccountQuery
{
    #region Request Object
    /// <summary>
    /// Without XmlRoot or XmlElement attributes, XmlSerializer takes element names from the class
    /// and field names, so the root is written as Request_v1 and renaming a field changes the XML
    /// sent.
    /// </summary>
    public class Request_v1
    {
        public Application_ Application;
        public Account_Query AccountQuery;
    }

    public class Application_
    {
        /// <summary>
        /// Field initializers run on every new Application_, so each request reads these values at
        /// that moment; ApplicationID and ClientID both come from Helper.GetApplicationID.
        /// </summary>
        public string ApplicationID = Helper.GetApplicationID();
        public string LanguageID = Resources.Resource.LanguageID;
        public string ClientID = Helper.GetApplicationID();
        public string ClientKey = Helper.GetClientKey();
    }

    public class Account_Query
    {
        public Merchant_ Merchant;
    }

    public class Merchant_
    {
        public string MerchantID { set; get; }
        public string MerchantKey { set; get; }
    }
    #endregion

    #region Response Object
    /// <summary>
    /// The root element is expected as Response_v1, taken from the class name because the attribute
    /// sets no ElementName, and with no namespace, since Namespace is empty.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Response_v1
    {

        private Response_AccountQueryResponse accountQueryResponseField;

        [System.Xml.Serialization.XmlElementAttribute("AccountQueryResponse")]
        public Response_AccountQueryResponse AccountQueryResponse
        {
            get
            {
            return this.accountQueryResponseField;
        }
        set
        {
            this.accountQueryResponseField = value;
        }
    }
}

[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class Response_Response
{

    private string responseIndicatorField;

    private string responseCodeField;

    private string responseMessageField;

    [System.Xml.Serialization.XmlElementAttribute()]
    public string ResponseIndicator
    {
        get
        {
            return this.responseIndicatorField;
        }
        set
        {
            this.responseIndicatorField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute()]
    public string ResponseCode
    {
        get
        {
            return this.responseCodeField;
        }
        set
        {
            this.responseCodeField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute()]
    public string ResponseMessage
    {
        get
        {
            return this.responseMessageField;
        }
        set
        {
            this.responseMessageField = value;
        }
    }
}

[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class Response_AccountQueryResponse
{

    private Response_Response responseField;

    private Response_Merchant merchantField;

    private string[] servicesField;

    private bool activeField;

    [System.Xml.Serialization.XmlElementAttribute()]
    public Response_Response Response
    {
        get
        {
            return this.responseField;
        }
        set
        {
            this.responseField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute()]
    public Response_Merchant Merchant
    {
        get
        {
            return this.merchantField;
        }
        set
        {
            this.merchantField = value;
        }
    }

    /// <summary>
    /// With no XmlElement attribute, this array maps by XmlSerializer defaults to a Services
    /// element holding one child element per string, each named string.
    /// </summary>
    public string[] Services
    {
        get
        {
            return this.servicesField;
        }
        set
        {
            this.servicesField = value;
        }
    }

    /// <summary>
    /// Read as xs:boolean, so the element text must be true, false, 1 or 0; a missing element
    /// leaves false.
    /// </summary>
    public bool Active
    {
        get
        {
            return this.activeField;
        }
        set
        {
            this.activeField = value;
        }
    }
}

[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class Response_Merchant
{

    private string merchantIDField;

    private string merchantKeyField;

    [System.Xml.Serialization.XmlElementAttribute()]
    public string MerchantID
    {
        get
        {
            return this.merchantIDField;
        }
        set
        {
            this.merchantIDField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute()]
    public string MerchantKey
    {
        get
        {
            return this.merchantKeyField;
        }
        set
        {
            this.merchantKeyField = value;
        }
    }
}

[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class Response_Services
{
}
#endregion

#region Utilities

public class AccountQueryHelper
    {
        /// <summary>
        /// Returns the request XML as a string; an empty xmlLogPath skips logging, while a null one
        /// throws NullReferenceException at the Length check after serialization has already
        /// happened.
        /// </summary>
        public string PopulateData(AccountQueryObject aqo, string xmlLogPath)
        {
            string xml = string.Empty;
            XmlSerializer serializer = new XmlSerializer(typeof(Request_v1));

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            // Encoding.Unicode makes the writer emit UTF-16 with a byte order mark, which the
            // StreamReader below detects, so the returned text decodes correctly and its
            // declaration names utf-16.
            settings.Encoding = Encoding.Unicode;

            using (MemoryStream ms = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(ms, settings))
                {
                    Request_v1 request = new Request_v1();

                    request.Application = new Application_();

                    request.AccountQuery = new Account_Query()
                    {
                        Merchant = new Merchant_()
                        {
                            MerchantID = aqo.MerchantID,
                            MerchantKey = aqo.MerchantKey
                        }
                    };

                    serializer.Serialize(writer, request);
                    // Serializing leaves the stream at its end, so without rewinding ReadToEnd
                    // would return an empty string.
                    ms.Position = 0;
                    using (StreamReader sr = new StreamReader(ms))
                    {
                        xml = sr.ReadToEnd();

                        if (xmlLogPath.Length > 0)
                        {
                            // Called inside the reader's using block, so the stream is still open
                            // here, with ReadToEnd having moved its position to the end.
                            XMLLogger.LogXML(xmlLogPath, ms);
                        }
                    }
                }
            }

            return xml;
        }
    }

    // Helper Class used to keep ePayments Account Query values separate from API details
    public class AccountQueryObject
    {
        /// <summary>
        /// Empty-string defaults mean an unset ID or key is serialized as an empty element instead
        /// of being left out, as a null string would be.
        /// </summary>
        public string MerchantID = string.Empty;
        public string MerchantKey = string.Empty;
    }

    // Helper Class
    public class AccountQueryResponseObject
    {
        public string ResponseCode = string.Empty;
        public string ResponseMessage = string.Empty;
        public bool IsActive = false;
        public bool HasCreditCardService = false;
        public bool HasVirtualCheckService = false;
        public bool UnexpectedError = false;
        public int StatusCode;
        public string StatusDescription = string.Empty;
    }
    #endregion

}
