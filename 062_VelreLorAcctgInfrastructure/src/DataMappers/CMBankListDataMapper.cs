/*
 * Maps field names to properties of a CMBankList bank account entity for a generic data layer. The
 * field list, the single key and the load notifications follow the same pattern as the other data
 * mappers. SetField converts text columns leniently with a safe cast but unboxes the validity
 * flags strictly, so the two kinds of column react differently to a value of the wrong type.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class CMBankListDataMapper : IDataMapper
    {
        #region IDataMapper

        /// <summary>
        /// Calls BeginLoadData only on objects that implement INotifyLoadData and does nothing
        /// otherwise; EndLoadData below does the same.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData notify = dataObject as INotifyLoadData;
            if (notify != null)
            {
                notify.BeginLoadData();
            }
        }

        public void EndLoadData(object dataObject)
        {
            INotifyLoadData notify = dataObject as INotifyLoadData;
            if (notify != null)
            {
                notify.EndLoadData();
            }
        }

        public IEnumerable<string> GetFields()
        {
            return new List<string>
            {
                "BANKACC",
                "BDESC",
                "BSECID",
                "BPRVALD",
                "BRECVLD",
                "BAPVALD",
                "BPMVALD",
                "BRMVALD"
            };
        }

        /// <summary>
        /// The bank account number is the only key, under key number 0; any other number throws
        /// NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> fields = new List<string>();

            switch (keyNum)
            {
                case 0:
                    fields.Add("BANKACC");
                    break;
                default:
                    throw new NotImplementedException();
            }

            return fields;
        }

        /// <summary>
        /// A wrong entity type or an unknown field name is ignored without error.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            var entity = dataObject as CMBankList;
            if (entity != null)
            {
                // Computed once for every field; a non-string value turns into null here, so a
                // text column given, say, a number is cleared rather than raising an error.
                string stringvalue = value as string;
                switch (fieldName)
                {
                    case "BANKACC":
                        entity.BankAccount = stringvalue;
                        break;
                    case "BDESC":
                        entity.Description = stringvalue;
                        break;
                    case "BSECID":
                        entity.SecurityID = stringvalue;
                        break;
                    case "BPRVALD":
                        // Each flag column is unboxed directly, so a null or a non-bool value
                        // throws InvalidCastException or NullReferenceException, unlike the text
                        // columns.
                        entity.ValidPRBankAccount = (Boolean)value;
                        break;
                    case "BRECVLD":
                        entity.ValidRcvblsBankAcct = (Boolean)value;
                        break;
                    case "BAPVALD":
                        entity.ValidAPBankAccount = (Boolean)value;
                        break;
                    case "BPMVALD":
                        entity.ValidPMBankAccount = (Boolean)value;
                        break;
                    case "BRMVALD":
                        entity.ValidRMBankAccount = (Boolean)value;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the property as an object, with the flags boxed as bool; it returns null for an
        /// unknown name or a non-CMBankList object.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            object attrValue = null;
            var entity = dataObject as CMBankList;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "BANKACC":
                        attrValue = entity.BankAccount;
                        break;
                    case "BDESC":
                        attrValue = entity.Description;
                        break;
                    case "BSECID":
                        attrValue = entity.SecurityID;
                        break;
                    case "BPRVALD":
                        attrValue = entity.ValidPRBankAccount;
                        break;
                    case "BRECVLD":
                        attrValue = entity.ValidRcvblsBankAcct;
                        break;
                    case "BAPVALD":
                        attrValue = entity.ValidAPBankAccount;
                        break;
                    case "BPMVALD":
                        attrValue = entity.ValidPMBankAccount;
                        break;
                    case "BRMVALD":
                        attrValue = entity.ValidRMBankAccount;
                        break;
                }
            }

            return attrValue;
        }

        #endregion
    }
}
