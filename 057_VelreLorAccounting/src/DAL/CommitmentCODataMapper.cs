/*
 * Copies change-order header values between ICommitmentCO objects and the named columns of a
 * record for the Sage.Data.CRE data layer. GetFields supplies the column list, GetKeyFields gives
 * the composite key, and SetField and GetField move one column at a time through a switch on the
 * name. On the way in, three date columns turn DBNull into a null DateTime?, while every other
 * column is cast straight to its property type. BeginLoadData and EndLoadData forward to the
 * object only when it implements INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using VelreLor.Accounting.Domain;

namespace VelreLor.Accounting.DAL
{
    /// <summary>
    /// Maps ICommitmentCO objects; UCOR is listed as a field but has no case in SetField or
    /// GetField, so it is never written to the object and always reads back as null.
    /// </summary>
    public class CommitmentCODataMapper : IDataMapper
    {
        #region IDataMapper Members

        /// <summary>
        /// Forwards the start of a load so that an object implementing INotifyLoadData can react to
        /// it; any other object is left untouched.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData loadData = dataObject as INotifyLoadData;
            if (loadData != null)
                loadData.BeginLoadData();
        }

        public void EndLoadData(object dataObject)
        {
            INotifyLoadData loadData = dataObject as INotifyLoadData;
            if (loadData != null)
                loadData.EndLoadData();
        }

        /// <summary>
        /// A new list is built on each call, so a caller that changes the returned list does not
        /// affect later calls.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            List<string> fields = new List<string>()
            {
                "USUB",
                "USCO",
                "UDESC",
                "UPRNTED",
                "UDATE",
                "UTYPE",
                "USCOPE",
				"USTATUS",
				"UTAXAMT",
				"UAMT",
				"UQTAMT",
				"UPREPBY",
				"UVGIVEN",
				"UVGVNTO",
				"UVGVNDT",
				"UWGIVEN",
				"UWGVNTO",
				"UWGVNDT",
				"UJOB",
				"UEXTRA",
				"UCOR",
				"UCO"
            };
            return fields;
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> keyFields = new List<string>();
            // The Default key is the pair USUB then USCO, in that order; any other key number
            // throws NotImplementedException rather than returning an empty list.
            if (keyNum == (int)Globals.CommitmentCOKeys.Default)
            {
                keyFields.Add("USUB");
                keyFields.Add("USCO");
            }
            else
            {
                throw new NotImplementedException();
            }
            return keyFields;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            // The as cast yields null for an object of another type, and then no field is set and
            // no error is raised.
            var commCODomainObj = dataObject as ICommitmentCO;
            if (commCODomainObj != null)
            {
                switch (fieldName)
                {
                    case "USUB":
                        commCODomainObj.CommitmentKey = (string)value;
                        break;
                    case "USCO":
                        commCODomainObj.CommitmentCOKey = (string)value;
                        break;
                    case "UDESC":
                        commCODomainObj.Description = (string)value;
                        break;
                    case "UDATE":
                        // DBNull is checked before the cast because unboxing DBNull.Value to
                        // DateTime? throws InvalidCastException; a plain null value instead makes
                        // GetType throw NullReferenceException.
                        if (value.GetType() == typeof(DBNull))
                        { commCODomainObj.Date = null; }
                        else
                        { commCODomainObj.Date = (DateTime?)value; }
                        break;
                    case "UTYPE":
                        commCODomainObj.Type = (string)value;
                        break;
                    case "USCOPE":
                        commCODomainObj.ScopeOfWork = (string)value;
                        break;
                    case "USTATUS":
                        // Unboxing needs the exact stored type, so a status boxed as int rather
                        // than short throws InvalidCastException.
                        commCODomainObj.Status = (short)value;
                        break;
                    case "UQTAMT":
                        // The three amount columns must arrive boxed as double; a decimal or
                        // DBNull value throws InvalidCastException here.
                        commCODomainObj.QuoteAmount = (double)value;
                        break;
                    case "UTAXAMT":
                        commCODomainObj.TaxAmount = (double)value;
                        break;
                    case "UAMT":
                        commCODomainObj.Amount = (double)value;
                        break;
                    case "UPRNTED":
                        // Printed and the two notice flags must arrive as boxed bool; a DBNull in
                        // these columns throws InvalidCastException.
                        commCODomainObj.Printed = (bool)value;
                        break;
                    case "UPREPBY":
                        commCODomainObj.PreparedBy = (string)value;
                        break;
                    case "UVGIVEN":
                        commCODomainObj.VerbalNoticeReceived = (bool)value;
                        break;
                    case "UVGVNTO":
                        commCODomainObj.VerbalNoticeReceivedFrom = (string)value;
                        break;
                    case "UVGVNDT":
                        // Same DBNull handling as UDATE, so a missing verbal-notice date becomes
                        // null instead of failing the cast.
                        if (value.GetType() == typeof(DBNull))
                        { commCODomainObj.VerbalNoticeReceivedDate = null; }
                        else
                        { commCODomainObj.VerbalNoticeReceivedDate = (DateTime?)value; }
                        break;
                    case "UWGIVEN":
                        commCODomainObj.WrittenNoticeReceived = (bool)value;
                        break;
                    case "UWGVNTO":
                        commCODomainObj.WrittenNoticeReceivedFrom = (string)value;
                        break;
                    case "UWGVNDT":
                        // Same DBNull handling as UDATE, applied to the written-notice date.
                        if (value.GetType() == typeof(DBNull))
                        { commCODomainObj.WrittenNoticeReceivedDate = null; }
                        else
                        { commCODomainObj.WrittenNoticeReceivedDate = (DateTime?)value; }
                        break;
                    case "UJOB":
                        commCODomainObj.Job = (string)value;
                        break;
                    case "UEXTRA":
                        commCODomainObj.Extra = (string)value;
                        break;
                    case "UCO":
                        commCODomainObj.ChangeOrder = (string)value;
                        break;
                    // Names with no case, including unknown ones, fall through here and leave the
                    // object unchanged.
                    default:
                        break;
                }
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            var commCODomainObj = dataObject as ICommitmentCO;
            // Stays null when the object is of another type or the name has no case, so a null
            // result does not by itself mean the property was null.
            object val = null;
            if (commCODomainObj != null)
            {
                switch (fieldName)
                {
                    case "USUB":
                        val = commCODomainObj.CommitmentKey;
                        break;
                    case "USCO":
                        val = commCODomainObj.CommitmentCOKey;
                        break;
                    case "UDESC":
                        val = commCODomainObj.Description;
                        break;
                    case "UDATE":
                        // Boxing a DateTime? that has no value yields null, so a date read in as
                        // DBNull comes back as null, not as DBNull.Value.
                        val = commCODomainObj.Date;
                        break;
                    case "UTYPE":
                        val = commCODomainObj.Type;
                        break;
                    case "USCOPE":
                        val = commCODomainObj.ScopeOfWork;
                        break;
                    case "USTATUS":
                        // Value-type properties such as Status and the amounts are boxed here, so
                        // callers get a short, double or bool object back, the same types SetField
                        // unboxes.
                        val = commCODomainObj.Status;
                        break;
                    case "UQTAMT":
                        val = commCODomainObj.QuoteAmount;
                        break;
                    case "UTAXAMT":
                        val = commCODomainObj.TaxAmount;
                        break;
                    case "UAMT":
                        val = commCODomainObj.Amount;
                        break;
                    case "UPRNTED":
                        val = commCODomainObj.Printed;
                        break;
                    case "UPREPBY":
                        val = commCODomainObj.PreparedBy;
                        break;
                    case "UVGIVEN":
                        val = commCODomainObj.VerbalNoticeReceived;
                        break;
                    case "UVGVNTO":
                        val = commCODomainObj.VerbalNoticeReceivedFrom;
                        break;
                    case "UVGVNDT":
                        val = commCODomainObj.VerbalNoticeReceivedDate;
                        break;
                    case "UWGIVEN":
                        val = commCODomainObj.WrittenNoticeReceived;
                        break;
                    case "UWGVNTO":
                        val = commCODomainObj.WrittenNoticeReceivedFrom;
                        break;
                    case "UWGVNDT":
                        val = commCODomainObj.WrittenNoticeReceivedDate;
                        break;
                    case "UJOB":
                        val = commCODomainObj.Job;
                        break;
                    case "UEXTRA":
                        val = commCODomainObj.Extra;
                        break;
                    case "UCO":
                        val = commCODomainObj.ChangeOrder;
                        break;
                    default:
                        break;
                }
            }
            return val;
        }


        #endregion
    }
}
