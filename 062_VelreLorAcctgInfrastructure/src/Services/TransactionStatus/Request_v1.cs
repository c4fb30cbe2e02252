/*
 * Object graph that XmlSerializer turns into a transaction status query. It has a Request_v1 root
 * with an Application block of client credentials and a TransactionStatusQueries block naming the
 * merchant and the transaction to look up. TransactionStatusQueryHelper builds and fills it.
 */
using System.Xml.Serialization;
using VelreLor.AcctgInfrastructure.Resources;

namespace VelreLor.AcctgInfrastructure.Services.TransactionStatus
{
    public class Request_v1
    {
        /// <summary>
        /// Public fields are serialized as child elements named after the field; a field left null
        /// is omitted from the XML.
        /// </summary>
        public Application_ Application;
        public TransactionStatus_Queries TransactionStatusQueries;
        #region Constructors
        public Request_v1()
        {
        }
        #endregion
    }

    public class Application_
    {
        /// <summary>
        /// These initializers run on every new Application_, so each request picks up the values
        /// Helper and Resource return at that moment.
        /// </summary>
        public string ApplicationID = Helper.GetApplicationID();
        public string LanguageID = Resource.LanguageID;
        public string ClientID = Helper.GetApplicationID();                            // the client id should be the same as the application id
        public string ClientKey = Helper.GetClientKey(); 
        #region Constructors
        public Application_()
        {
        }
        #endregion
    }

    public class TransactionStatus_Queries
    {
        public TransactionStatus_QueryType TransactionStatusQueryType;
        #region Constructors
        public TransactionStatus_Queries()
        {
        }
        #endregion
    }

    public class TransactionStatus_QueryType
    {
        public Merchant_ Merchant;
        public string TransactionID;
        #region Constructors
        public TransactionStatus_QueryType()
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
}
