/*
 * Holds the outcome of one ERP transaction (status, action, entity name, message, foreign and ERP
 * IDs) and a tree of nested results. Callers add children with AddSubResult and read them back
 * with GetSubResults; the properties store values as given, with no checks.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Sage.MINOVIO.WebServices.Framework;

namespace Sage.MINOVIO.WebServices.DataObjects
{
    /// <summary>
    /// The object to be returned to the caller as a result of a create, update, or delete event.
    /// </summary>
    public class ERPTransactionResult
    {
        ERPTransactionStatusEnum transactionStatus;
        string entityName;
        string messageField;
        ERPTransactionActionEnum transactionAction;
        string foreignID;
        string erpID;
        /// <summary>
        /// Created with the object, so HasSubResults and AddSubResult never meet a null list; a
        /// null child is still accepted.
        /// </summary>
        List<ERPTransactionResult> subResults = new List<ERPTransactionResult>();

        public ERPTransactionStatusEnum Status { get=>transactionStatus; set=>transactionStatus = value; }

        public string Name { get => entityName; set => entityName = value; }

        public string Message { get=>messageField; set=>messageField = value; }

        public ERPTransactionActionEnum Action { get=>transactionAction; set=>transactionAction = value; }
        
        public string ForeignID { get=>foreignID; set=>foreignID = value; }
        
        public string ERPID { get=>erpID; set=>erpID = value; }

        public bool HasSubResults { get { return subResults.Count > 0; } }
        
        public ERPTransactionResult()
        {
        }

        public void AddSubResult(ERPTransactionResult result)
        {
            subResults.Add(result);
        }

        public ERPTransactionResult[] GetSubResults()
        {
            // ToArray builds a new array on each call, so changing the array does not change this
            // list.
            return subResults.ToArray();
        }
    }
}
