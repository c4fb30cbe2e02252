/*
 * Maps ICommitmentComboItem objects to and from the SUB, SDESC, SVENDOR and SCLOSED columns of a
 * record for the Sage.Data.CRE data layer. It offers two key layouts, one on SUB alone and one on
 * SVENDOR then SUB. Values are copied one column at a time through SetField and GetField, with
 * load notifications forwarded only to objects implementing INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using VelreLor.Accounting.Domain;

namespace VelreLor.Accounting.DAL
{
    public class CommitmentComboItemDataMapper : IDataMapper
    {
        #region IDataMapper Members

        /// <summary>
        /// Load notifications reach only objects that implement INotifyLoadData; any other object
        /// is ignored.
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

        public IEnumerable<string> GetFields()
        {
            List<string> fields = new List<string>()
            {
                "SUB",
                "SDESC",
                "SVENDOR",
				"SCLOSED"
            };
            return fields;
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> keyFields = new List<string>();
            // The Default key uses SUB alone.
            if (keyNum == (int)Globals.CommittmentKeys.Default)
            {
                keyFields.Add("SUB");
            }
            else if (keyNum == (int)Globals.CommittmentKeys.VendSub)
            {
                // VendSub lists SVENDOR before SUB, so the order of these two Add calls sets the
                // key order.
                keyFields.Add("SVENDOR");
                keyFields.Add("SUB");
            }
            else
            {
                // Any key number other than Default or VendSub throws NotImplementedException.
                throw new NotImplementedException();
            }
            return keyFields;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            // A dataObject of another type is ignored, and so is any field name without a case.
            var SDomainObj = dataObject as ICommitmentComboItem;
            if (SDomainObj != null)
            {
                switch (fieldName)
                {
                    case "SUB":
                        SDomainObj.Commitment = (string)value;
                        break;
                    case "SDESC":
                        SDomainObj.Description = (string)value;
                        break;
                    case "SVENDOR":
                        SDomainObj.Vendor = (string)value;
                        break;
                    case "SCLOSED":
                        // SCLOSED must arrive as a boxed bool; a DBNull value throws
                        // InvalidCastException.
                        SDomainObj.Closed = (bool)value;
                        break;
                    default:
                        break;
                }
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            var SDomainObj = dataObject as ICommitmentComboItem;
            // Null is returned for a non-matching object or an unknown name.
            object val = null;
            if (SDomainObj != null)
            {
                switch (fieldName)
                {
                    case "SUB":
                        val = SDomainObj.Commitment;
                        break;
                    case "SDESC":
                        val = SDomainObj.Description;
                        break;
                    case "SVENDOR":
                        val = SDomainObj.Vendor;
                        break;
                    case "SCLOSED":
                        // Closed comes back boxed as bool, the same type SetField unboxes, so the
                        // value round-trips.
                        val = SDomainObj.Closed;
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
