/*
 * Copies a deposit item record's nineteen P-prefixed fields to and from an ARDepositItem for the
 * IDataMapper interface, following the same pattern as the deposit mapper. The item's bank,
 * deposit date and deposit id fill the same BankAccount, DepositDate and DepositId properties that
 * an ARDeposit has. PDEPSEQ, stored in DepositItem, is the fourth part of the primary key.
 * SetField uses strict casts except for PCUSDAT, the only field that accepts DBNull, which it
 * stores as a null date. PDSTAMP and PTSTAMP split the single DateTimeStamp into a date half and a
 * time half.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Mappings from Entity <-> Business Object Field Names for the ARDepositItem Entity
    /// </summary>
    public class ARDepositItemDataMapper : IDataMapper
    {

        /// <summary>
        /// Forwards to INotifyLoadData only when the object implements it; any other object passes
        /// through untouched.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            if (dataObject is INotifyLoadData)
            {
                (dataObject as INotifyLoadData).BeginLoadData();
            }
        }

        public void EndLoadData(object dataObject)
        {
            if (dataObject is INotifyLoadData)
            {
                (dataObject as INotifyLoadData).EndLoadData();
            }
        }

        public IEnumerable<string> GetFields()
        {
            // A new list is built on each call; it names every field that SetField and GetField
            // recognise.
            return new List<string>() { "PBANK", "PDEPDAT", "PDEPID", "PDEPSEQ", "PPTYPEN", "PPTYPEA", "PCUST", "PCONT", "PAYMENT", "PCUSDAT", "PBNKCDE", "PREF", "PDESC", "PMISC", "PAMT", "PNSFCHG", "PPMTID", "PDSTAMP", "PTSTAMP" };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> keyFieldNames = new List<string>();
            // Key 0 lists bank, deposit date, deposit id and PDEPSEQ in that order, and key 18 is
            // customer then amount. Other numbers throw NotImplementedException, so supporting
            // another key means adding a case here with its fields in order.
            switch (keyNum)
            {
                case 0:
                    keyFieldNames.Add("PBANK");
                    keyFieldNames.Add("PDEPDAT");
                    keyFieldNames.Add("PDEPID");
                    keyFieldNames.Add("PDEPSEQ");
                    break;
                case 18:
                    keyFieldNames.Add("PCUST");
                    keyFieldNames.Add("PAMT");
                    break;
                default:
                    throw new NotImplementedException();
            }

            return keyFieldNames;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            // A null or non-ARDepositItem object, or an unknown field name, is ignored silently.
            var arDepositItem = dataObject as ARDepositItem;
            if (arDepositItem != null)
            {
                switch (fieldName)
                {
                    case "PBANK":
                        arDepositItem.BankAccount = (string)value;
                        break;
                    case "PDEPDAT":
                        arDepositItem.DepositDate = (DateTime)value;
                        break;
                    case "PDEPID":
                        arDepositItem.DepositId = (string)value;
                        break;
                    case "PDEPSEQ":
                        // Value-typed fields must arrive boxed as the exact type cast here, UInt16
                        // in this case; a boxed int, null or DBNull throws.
                        arDepositItem.DepositItem = (UInt16)value;
                        break;
                    case "PPTYPEN":
                        arDepositItem.DepItemTypeNumber = (UInt16)value;
                        break;
                    case "PPTYPEA":
                        arDepositItem.DepItemType = (string)value;
                        break;
                    case "PCUST":
                        arDepositItem.Customer = (string)value;
                        break;
                    case "PCONT":
                        arDepositItem.Payer = (string)value;
                        break;
                    case "PAYMENT":
                        arDepositItem.CashReceiptId = (string)value;
                        break;
                    case "PCUSDAT":
                        // DBNull is checked by type before the cast, so a missing date becomes
                        // null; the value must be DBNull rather than a null reference, since
                        // GetType is called on it.
                        if (value.GetType().Equals(typeof(System.DBNull)))
                        {
                            arDepositItem.CustomerCashReceiptDate = null;
                        }
                        else
                        {
                            // Unboxing a boxed DateTime to DateTime? gives a date that has a
                            // value.
                            arDepositItem.CustomerCashReceiptDate = (DateTime?)value;
                        }
                        break;
                    case "PBNKCDE":
                        arDepositItem.CustomerBankAccountCode = (string)value;
                        break;
                    case "PREF":
                        arDepositItem.Reference = (string)value;
                        break;
                    case "PDESC":
                        arDepositItem.Description = (string)value;
                        break;
                    case "PMISC":
                        // PMISC needs a boxed bool; any other type throws.
                        arDepositItem.MiscellaneousCashReceipt = (bool)value;
                        break;
                    case "PAMT":
                        arDepositItem.Amount = (double)value;
                        break;
                    case "PNSFCHG":
                        arDepositItem.NSFBankChargeAmount = (double)value;
                        break;
                    case "PPMTID":
                        arDepositItem.ElectronicPaymentID = (string)value;
                        break;
                    case "PDSTAMP":
                        // Sets only the date half of DateTimeStamp and keeps its current hours,
                        // minutes and seconds, so a stamp at 08:05:00 given a value for day D
                        // becomes day D at 08:05:00.
                        DateTime pDateValue = (DateTime)value;
                        arDepositItem.DateTimeStamp = new DateTime(pDateValue.Year, pDateValue.Month, pDateValue.Day, arDepositItem.DateTimeStamp.Hour, arDepositItem.DateTimeStamp.Minute, arDepositItem.DateTimeStamp.Second);
                        break;
                    case "PTSTAMP":
                        // Sets only the time half and keeps the current date. Any milliseconds are
                        // dropped, and because each half keeps the other, setting both halves in
                        // either order gives the same stamp.
                        DateTime pTimeValue = (DateTime)value;
                        arDepositItem.DateTimeStamp = new DateTime(arDepositItem.DateTimeStamp.Year, arDepositItem.DateTimeStamp.Month, arDepositItem.DateTimeStamp.Day, pTimeValue.Hour, pTimeValue.Minute, pTimeValue.Second);
                        break;
                }
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            var arDepositItem = dataObject as ARDepositItem;
            // Returns null for a wrong object type or an unknown field name.
            object retValue = null;
            if (arDepositItem != null)
            {
                switch (fieldName)
                {
                    case "PBANK":
                        retValue = arDepositItem.BankAccount;
                        break;
                    case "PDEPDAT":
                        retValue = arDepositItem.DepositDate;
                        break;
                    case "PDEPID":
                        retValue = arDepositItem.DepositId;
                        break;
                    case "PDEPSEQ":
                        retValue = arDepositItem.DepositItem;
                        break;
                    case "PPTYPEN":
                        retValue = arDepositItem.DepItemTypeNumber;
                        break;
                    case "PPTYPEA":
                        retValue = arDepositItem.DepItemType;
                        break;
                    case "PCUST":
                        retValue = arDepositItem.Customer;
                        break;
                    case "PCONT":
                        retValue = arDepositItem.Payer;
                        break;
                    case "PAYMENT":
                        retValue = arDepositItem.CashReceiptId;
                        break;
                    case "PCUSDAT":
                        // An empty CustomerCashReceiptDate boxes to null, not DBNull, so the value
                        // read back differs from the DBNull that SetField accepts for it.
                        retValue = arDepositItem.CustomerCashReceiptDate;
                        break;
                    case "PBNKCDE":
                        retValue = arDepositItem.CustomerBankAccountCode;
                        break;
                    case "PREF":
                        retValue = arDepositItem.Reference;
                        break;
                    case "PDESC":
                        retValue = arDepositItem.Description;
                        break;
                    case "PMISC":
                        retValue = arDepositItem.MiscellaneousCashReceipt;
                        break;
                    case "PAMT":
                        retValue = arDepositItem.Amount;
                        break;
                    case "PNSFCHG":
                        retValue = arDepositItem.NSFBankChargeAmount;
                        break;
                    case "PPMTID":
                        retValue = arDepositItem.ElectronicPaymentID;
                        break;
                    case "PDSTAMP":
                    // Both stamp names return the whole DateTimeStamp; the caller picks the date
                    // or time part.
                    case "PTSTAMP":
                        retValue = arDepositItem.DateTimeStamp;
                        break;
                }
            }

            return retValue;
        }

    }
}
