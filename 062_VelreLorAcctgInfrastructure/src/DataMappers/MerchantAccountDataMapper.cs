/*
 * Maps a MerchantAccount to six columns. Four are plain strings, and a date column and a time
 * column both feed the single DateTimeStamp property. Key 0 is MAID and key 4 is MABANK. SetField
 * merges each stamp column into its own half of DateTimeStamp and keeps the other half, so the two
 * columns can be applied in either order. GetField returns the whole DateTimeStamp for both stamp
 * columns, and unknown names or other object types are ignored on set and give null on get.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class MerchantAccountDataMapper : IDataMapper
    {
        public void BeginLoadData(object dataObject)
        {
            (dataObject as INotifyLoadData)?.BeginLoadData();
        }

        public void EndLoadData(object dataObject)
        {
            (dataObject as INotifyLoadData)?.EndLoadData();
        }

        public IEnumerable<string> GetFields()
        {
            return new List<string>
            {
                "MAID",
                "MASPSID",
                "MASPSKY",
                "MABANK",
                "MADSTMP",
                "MATSTMP"
            };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var fields = new List<string>();

            // Only 0 and 4 are handled; 1 to 3 and every other number fall to the default and
            // throw NotImplementedException.
            switch (keyNum)
            {
                case 0: //Primary Key
                    fields.Add("MAID");
                    break;
                case 4: //Index
                    fields.Add("MABANK");
                    break;
                default:
                    throw new NotImplementedException();
            }

            return fields;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            var item = dataObject as MerchantAccount;
            if (item != null)
            {
                switch (fieldName)
                {
                    case "MAID":
                        // The string columns accept only a string or null; the cast performs no
                        // conversion.
                        item.MerchantAccountID = (string)value;
                        break;
                    case "MASPSID":
                        item.SPSMerchantID = (string)value;
                        break;
                    case "MASPSKY":
                        item.SPSMerchantKey = (string)value;
                        break;
                    case "MABANK":
                        item.BankAccount = (string)value;
                        break;
                    case "MADSTMP":
                        // Takes Year, Month and Day from value and keeps the current Hour, Minute
                        // and Second. For example, a stamp at 14:30:05 given a date value at
                        // midnight moves to the new day and stays at 14:30:05. Fractional seconds
                        // are dropped and Kind becomes Unspecified, because the six-argument
                        // constructor is used. The value must be a boxed DateTime.
                        var dto = (DateTime)value;
                        item.DateTimeStamp = new DateTime(dto.Year, dto.Month, dto.Day, item.DateTimeStamp.Hour, item.DateTimeStamp.Minute, item.DateTimeStamp.Second);
                        break;
                    case "MATSTMP":
                        // This is the mirror of MADSTMP: the current date stays and only Hour,
                        // Minute and Second come from value. Applying MADSTMP then MATSTMP, or the
                        // reverse, gives the same combined stamp.
                        var tto = (DateTime)value;
                        item.DateTimeStamp = new DateTime(item.DateTimeStamp.Year, item.DateTimeStamp.Month, item.DateTimeStamp.Day, tto.Hour, tto.Minute, tto.Second);
                        break;
                }
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            // Stays null for unknown names or when dataObject is not a MerchantAccount.
            object value = null;

            var item = dataObject as MerchantAccount;
            if (item != null)
            {
                switch (fieldName)
                {
                    case "MAID":
                        value = item.MerchantAccountID;
                        break;
                    case "MASPSID":
                        value = item.SPSMerchantID;
                        break;
                    case "MASPSKY":
                        value = item.SPSMerchantKey;
                        break;
                    case "MABANK":
                        value = item.BankAccount;
                        break;
                    case "MADSTMP":
                        // Both stamp columns return the complete DateTimeStamp, date and time
                        // together, not only the half that SetField writes for that column.
                        value = item.DateTimeStamp;
                        break;
                    case "MATSTMP":
                        value = item.DateTimeStamp;
                        break;
                }
            }

            return value;
        }
    }
}
