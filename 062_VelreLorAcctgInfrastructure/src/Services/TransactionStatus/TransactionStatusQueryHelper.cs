/*
 * Builds the XML text of a transaction status query. PopulateData copies the merchant ID, key and
 * transaction ID from a TransactionStatusObject into a new Request_v1 graph, whose Application
 * block fills itself through field initializers. It then serializes the graph into memory, reads
 * it back as a string and, if a path is given, passes the stream to XMLLogger.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using System.Text;

namespace VelreLor.AcctgInfrastructure.Services.TransactionStatus
{
    public class TransactionStatusQueryHelper
    {
        public string PopulateData(TransactionStatusObject tso, string xmlLogPath) 
        {
            string sTransactionStatusRequest = String.Empty;

            // create Request_v1 serializer
            XmlSerializer serializer = new XmlSerializer(typeof(Request_v1));
            // Output is indented UTF-16 (Encoding.Unicode), so the XML declaration that is written
            // names utf-16 as its encoding.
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
                    v1.TransactionStatusQueries = new TransactionStatus_Queries();
                    v1.TransactionStatusQueries.TransactionStatusQueryType = new TransactionStatus_QueryType();
                    v1.TransactionStatusQueries.TransactionStatusQueryType.Merchant = new Merchant_();
                    v1.TransactionStatusQueries.TransactionStatusQueryType.Merchant.MerchantID = tso.MerchantID;
                    v1.TransactionStatusQueries.TransactionStatusQueryType.Merchant.MerchantKey = tso.MerchantKey;
                    v1.TransactionStatusQueries.TransactionStatusQueryType.TransactionID = tso.TransactionID;
                    
                    serializer.Serialize(writer, v1);
                    
                    // Serializing leaves the stream positioned at its end; rewinding to 0 is
                    // needed, or ReadToEnd would return an empty string.
                    mem.Position = 0;
                    using (StreamReader stmReader = new System.IO.StreamReader(mem))
                    {
                        sTransactionStatusRequest = stmReader.ReadToEnd();

                        // An empty xmlLogPath skips logging; a null one would throw here, so
                        // callers must pass at least an empty string.
                        if (xmlLogPath.Length > 0)
                        {
                            XMLLogger.LogXML(xmlLogPath, mem);
                        }

                    }   //using StreamReader
                }   //using XmlWriter
            }   //using MemoryStream


            // Returns the serialized request text, or the initial empty string if nothing was
            // read.
            return sTransactionStatusRequest;
        }   //PopulateData

    }   //class TransactionStatusQueryHelper
}
