/*
 * Records data changes for entities. Each DataChange pairs an entity name and an action kind with
 * a map of changed field values, set once in its constructor. ForeignID and LocalID read two fixed
 * keys from that map and return empty text when the key is absent or holds null. TransactionList
 * keeps these records in an ordered list that callers fill. Address supplies field-name strings in
 * two naming sets.
 */
using Sage.MINOVIO.WebServices.Framework;
using System;
using System.Collections.Generic;

namespace Sage.MINOVIO.WebServices.DataObjects
{
    public class DataChange
    {
        protected ERPTransactionActionEnum _changeType;
        /// <summary>
        /// Created empty and handed out by reference through ChangeList, so callers add entries
        /// straight into this map.
        /// </summary>
        protected Dictionary<string, object> _changeList = new Dictionary<string, object>();
        protected string _entityName = String.Empty;

        public DataChange(string entityName, ERPTransactionActionEnum changeType)
        {
            _entityName = entityName;
            _changeType = changeType;
        }

        public Dictionary<string, object> ChangeList
        {
            get { return _changeList; }
        }

        public ERPTransactionActionEnum ChangeType
        {
            get { return _changeType; }
        }

        public string Entity
        {
            get { return _entityName; }
        }

        /// <summary>
        /// Returns the text form of the value under the foreign-ID key, or empty when the key is
        /// missing or maps to null; for example, a stored 42 gives "42".
        /// </summary>
        public string ForeignID
        {
            get
            {
                if (ChangeList == null)
                {
                    return string.Empty;
                }
                if (!ChangeList.ContainsKey(SageStoDataWrapper.CHANGES_FOREIGNID))
                {
                    return string.Empty;
                }
                if (ChangeList[SageStoDataWrapper.CHANGES_FOREIGNID] == null)
                {
                    return string.Empty;
                }
                return ChangeList[SageStoDataWrapper.CHANGES_FOREIGNID].ToString();
            }
        }

        /// <summary>
        /// Uses the same lookup as ForeignID, with the local-ID key instead.
        /// </summary>
        public string LocalID
        {
            get
            {
                if (ChangeList == null)
                {
                    return string.Empty;
                }
                if (!ChangeList.ContainsKey(SageStoDataWrapper.CHANGES_LOCALID))
                {
                    return string.Empty;
                }
                if (ChangeList[SageStoDataWrapper.CHANGES_LOCALID] == null)
                {
                    return string.Empty;
                }
                return ChangeList[SageStoDataWrapper.CHANGES_LOCALID].ToString();
            }
        }
    }

    public class TransactionList
    {
        private List<DataChange> transactionsList = null;

        public TransactionList()
        {
            // Set only here, so TransactionsList always gives callers a list they can add to.
            transactionsList = new List<DataChange>();
        }

        public List<DataChange> TransactionsList
        {
            get { return transactionsList; }
        }
    }

    public class Address
    {
        /// <summary>
        /// The static fields are read each time they are used and can be reassigned, while the
        /// const values are copied into any code that references them.
        /// </summary>
        public static string CHANGE_PRIMARYKEY = "ID";
        public const string CHANGE_PRIMARYADDRESS = "PrimaryAddress";
        public const string CHANGE_ADDRESSTYPE = "Type";
        public static string CHANGE_ADDRESS1 = "AddressLine1";
        public static string CHANGE_ADDRESS2 = "AddressLine2";
        public static string CHANGE_ADDRESS3 = "AddressLine3";
        public static string CHANGE_ADDRESS4 = "AddressLine4";
        public static string CHANGE_ADDRESSCOUNTRY = "AddressCountry";
        public static string CHANGE_ADDRESSPOSTCODE = "AddressPostCode";
        public static string CHANGE_ADDRESSCITY = "AddressCity";
        public static string CHANGE_ADDRESSSTATE = "AddressState";
        public const string ADDRESS1 = "Address1";
        public const string ADDRESS2 = "Address2";
        public const string ADDRESS3 = "Address3";
        public const string ADDRESS4 = "Address4";
        public const string CITY = "City";
        public const string STATE = "State";
        public const string POSTAL_CODE = "PostalCode";
        public const string COUNTRY = "Country";
    }
}
