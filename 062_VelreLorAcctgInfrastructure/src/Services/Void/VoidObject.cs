/*
 * Holds the fields of a void request, which SPSRequestor fills before passing it to the
 * Communicator.
 */
using System;
using System.Xml.Serialization;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;

namespace VelreLor.AcctgInfrastructure.Services.Void
{
    public class VoidObject : IVoidObject
    {
        /// <summary>
        /// Every field starts as an empty string, so fields left unset read as empty rather than
        /// null.
        /// </summary>
        public VoidObject()
        {
            MerchantID = string.Empty;
            MerchantKey = string.Empty;
            TransactionID = string.Empty;
            TransactionType = string.Empty;
            VANReference = string.Empty;
        }

        public string MerchantID { get; set; }

        public string MerchantKey { get; set; }

        public string TransactionID { get; set; }

        public string TransactionType { get; set; }

        public string VANReference { get; set; }

    }
}
