/*
 * Copies a deposit record's twelve D-prefixed fields to and from an ARDeposit, one field name at a
 * time, for the IDataMapper interface. GetFields lists every name that SetField and GetField
 * handle, and GetKeyFields gives the field order of key 0. Unlike the customer list mapper,
 * SetField uses strict casts, so each value must arrive boxed as the exact type its property
 * takes. DDSTAMP and DTSTAMP are two halves of the single DateTimeStamp property and are merged as
 * they are set.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Mappings from Entity <-> Business Object Field Names for ARDeposit Entity.
    /// </summary>
    public class ARDepositDataMapper : IDataMapper
    {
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
            // A new list is built on each call, so a caller may change the returned list without
            // affecting later calls.
            return new List<string>() { "DBANK", "DDATE", "DID", "DDTYPEN", "DDTYPEA", "DITEMS", "DAMT", "DITMENT", "DAMTENT", "DPSTSTA", "DDSTAMP", "DTSTAMP" };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> keyFieldNames = new List<string>();
            // Key 0 is the three-part key bank, date and id, in that order; every other key number
            // throws NotImplementedException.
            switch (keyNum)
            {
                case 0:
                    keyFieldNames.Add("DBANK");
                    keyFieldNames.Add("DDATE");
                    keyFieldNames.Add("DID");
                    break;
                default:
                    throw new NotImplementedException();
            }

            return keyFieldNames;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            // A null or non-ARDeposit object, or an unknown field name, is ignored silently.
            var arDeposit = dataObject as ARDeposit;
            if (arDeposit != null)
            {
                switch (fieldName)
                {
                    case "DBANK":
                        arDeposit.BankAccount = (string)value;
                        break;
                    case "DDATE":
                        arDeposit.DepositDate = (DateTime)value;
                        break;
                    case "DID":
                        arDeposit.DepositId = (string)value;
                        break;
                    case "DDTYPEN":
                        // Unboxing needs an exact type match, so only a boxed UInt16 is accepted
                        // and a boxed int holding 5 throws InvalidCastException. A null or DBNull
                        // value throws for every value-typed field.
                        arDeposit.DepositTypeNumber = (UInt16)value;
                        break;
                    case "DDTYPEA":
                        arDeposit.DepositType = (string)value;
                        break;
                    case "DITEMS":
                        arDeposit.NumberOfItems = (UInt16)value;
                        break;
                    case "DAMT":
                        arDeposit.Amount = (double)value;
                        break;
                    case "DITMENT":
                        arDeposit.ItemsEntered = (UInt16)value;
                        break;
                    case "DAMTENT":
                        arDeposit.AmountEntered = (double)value;
                        break;
                    case "DPSTSTA":
                        // PostStatus takes a boxed Int16; a UInt16 or an int fails this cast.
                        arDeposit.PostStatus = (short)value;
                        break;
                    case "DDSTAMP":
                        // Keeps the existing time of day and takes only the date from the value: a
                        // stamp at 10:15:30 set with a value for day D becomes day D at 10:15:30.
                        // Because each half keeps the other, DDSTAMP and DTSTAMP can be set in
                        // either order.
                        DateTime dDateValue = (DateTime)value;
                        arDeposit.DateTimeStamp = new DateTime(dDateValue.Year, dDateValue.Month, dDateValue.Day, arDeposit.DateTimeStamp.Hour, arDeposit.DateTimeStamp.Minute, arDeposit.DateTimeStamp.Second);
                        break;
                    case "DTSTAMP":
                        DateTime dTimeValue = (DateTime)value;
                        // Keeps the existing date and takes only hours, minutes and seconds from
                        // the value; this constructor drops any milliseconds and leaves Kind as
                        // Unspecified.
                        arDeposit.DateTimeStamp = new DateTime(arDeposit.DateTimeStamp.Year, arDeposit.DateTimeStamp.Month, arDeposit.DateTimeStamp.Day, dTimeValue.Hour, dTimeValue.Minute, dTimeValue.Second);
                        break;
                }
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            var arDeposit = dataObject as ARDeposit;
            // Returns null for a wrong object type or an unknown field; value-typed properties
            // come back boxed in the same types that SetField expects.
            object retValue = null;
            if (arDeposit != null)
            {
                switch (fieldName)
                {
                    case "DBANK":
                        retValue = arDeposit.BankAccount;
                        break;
                    case "DDATE":
                        retValue = arDeposit.DepositDate;
                        break;
                    case "DID":
                        retValue = arDeposit.DepositId;
                        break;
                    case "DDTYPEN":
                        retValue = arDeposit.DepositTypeNumber;
                        break;
                    case "DDTYPEA":
                        retValue = arDeposit.DepositType;
                        break;
                    case "DITEMS":
                        retValue = arDeposit.NumberOfItems;
                        break;
                    case "DAMT":
                        retValue = arDeposit.Amount;
                        break;
                    case "DITMENT":
                        retValue = arDeposit.ItemsEntered;
                        break;
                    case "DAMTENT":
                        retValue = arDeposit.AmountEntered;
                        break;
                    case "DPSTSTA":
                        retValue = arDeposit.PostStatus;
                        break;
                    case "DDSTAMP":
                    // Both stamp names return the whole combined DateTimeStamp, so a caller that
                    // wants only the date or only the time must take that part itself.
                    case "DTSTAMP":
                        retValue = arDeposit.DateTimeStamp;
                        break;
                }
            }

            return retValue;
        }

    }
}
