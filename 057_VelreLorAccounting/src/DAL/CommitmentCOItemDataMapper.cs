/*
 * Moves values between ICommitmentCOItem objects and the named columns of a record for the
 * Sage.Data.CRE data layer. GetFields names the columns, GetKeyFields supplies the three-part key,
 * and SetField and GetField copy one column at a time through a switch on its name. No value is
 * checked for DBNull, so every column must arrive already boxed as its property's type.
 * BeginLoadData and EndLoadData only forward to objects implementing INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using VelreLor.Accounting.Domain;

namespace VelreLor.Accounting.DAL
{
    public class CommitmentCOItemDataMapper : IDataMapper
    {

        #region IDataMapper Members

        /// <summary>
        /// Objects that do not implement INotifyLoadData skip the notification without error.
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
                "UISUB",
                "UISCO",
                "UITEM",
                "UIJOB",
                "UIEXTRA",
                "UIPHASE",
                "UICAT",
                "UIUNITS",
                "UITXAMT",
                "UIAMT",
                "UICOR",
                "UIQTAMT"
            };
            return fields;
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> keyFields = new List<string>();
            // The Default key is UISUB, UISCO and UITEM, in that order; other key numbers throw
            // NotImplementedException.
            if (keyNum == (int)Globals.CCOItemKey.Default)
            {
                keyFields.Add("UISUB");
                keyFields.Add("UISCO");
                keyFields.Add("UITEM");
            }
            else
            {
                throw new NotImplementedException();
            }
            return keyFields;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            // A null or differently typed dataObject never reaches the switch, so nothing is set.
            var COITEMDomainObj = dataObject as ICommitmentCOItem;
            if (COITEMDomainObj != null)
            {
                switch (fieldName)
                {
                    case "UISUB":
                        COITEMDomainObj.CommitmentKey = (string)value;
                        break;
                    case "UISCO":
                        COITEMDomainObj.CommitmentCOKey = (string)value;
                        break;
                    case "UITEM":
                        // Unboxing requires a boxed short, so an item number boxed as int throws
                        // InvalidCastException.
                        COITEMDomainObj.ItemNumber = (short)value;
                        break;
                    case "UIJOB":
                        COITEMDomainObj.Job = (string)value;
                        break;
                    case "UIEXTRA":
                        COITEMDomainObj.Extra = (string)value;
                        break;
                    case "UIPHASE":
                        // UIPHASE feeds CostCode and UITXAMT feeds Tax, so column names and
                        // property names do not line up one to one.
                        COITEMDomainObj.CostCode = (string)value;
                        break;
                    case "UICAT":
                        COITEMDomainObj.Category = (string)value;
                        break;
                    case "UIUNITS":
                        // Units and the three amounts must be boxed doubles; DBNull or a decimal
                        // throws InvalidCastException.
                        COITEMDomainObj.Units = (double)value;
                        break;
                    case "UITXAMT":
                        COITEMDomainObj.Tax = (double)value;
                        break;
                    case "UIAMT":
                        COITEMDomainObj.Amount = (double)value;
                        break;
                    case "UIQTAMT":
                        COITEMDomainObj.QuoteAmount = (double)value;
                        break;
                    // Any name without a case, whether or not GetFields lists it, is ignored here.
                    default:
                        break;
                }
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            var COITEMDomainObj = dataObject as ICommitmentCOItem;
            // Remains null for a non-matching object or an unhandled name, so null does not by
            // itself mean the property was null.
            object val = null;
            if (COITEMDomainObj != null)
            {
                switch (fieldName)
                {
                    case "UISUB":
                        val = COITEMDomainObj.CommitmentKey;
                        break;
                    case "UISCO":
                        val = COITEMDomainObj.CommitmentCOKey;
                        break;
                    case "UITEM":
                        // Returns ItemNumber boxed as short, the same type SetField expects, so a
                        // value read here can be written back unchanged.
                        val = COITEMDomainObj.ItemNumber;
                        break;
                    case "UIJOB":
                        val = COITEMDomainObj.Job;
                        break;
                    case "UIEXTRA":
                        val = COITEMDomainObj.Extra;
                        break;
                    case "UIPHASE":
                        val = COITEMDomainObj.CostCode;
                        break;
                    case "UICAT":
                        val = COITEMDomainObj.Category;
                        break;
                    case "UIUNITS":
                        val = COITEMDomainObj.Units;
                        break;
                    case "UITXAMT":
                        val = COITEMDomainObj.Tax;
                        break;
                    case "UIAMT":
                        val = COITEMDomainObj.Amount;
                        break;
                    case "UIQTAMT":
                        val = COITEMDomainObj.QuoteAmount;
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
