/*
 * Maps the named columns of an AR batch record to and from the properties of an ARBatch entity
 * through IDataMapper. It lists the columns and the key columns, then converts one column at a
 * time by name in SetField and GetField. BeginLoadData and EndLoadData forward to the entity only
 * when it implements INotifyLoadData. As with the activity mapper, the date-stamp and time-stamp
 * columns split one DateTime between them, so a full load rebuilds the stamp in either order.
 */
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using System;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class ARBatchDataMapper : IDataMapper
    {
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData dataObject1 = dataObject as INotifyLoadData;
            if (dataObject1 == null)
                return;
            dataObject1.BeginLoadData();
        }

        public void EndLoadData(object dataObject)
        {
            INotifyLoadData dataObject1 = dataObject as INotifyLoadData;
            if (dataObject1 == null)
                return;
            dataObject1.EndLoadData();
        }

        /// <summary>
        /// A new list is built on each call. Each of these 18 names has a case in both SetField and
        /// GetField; a name missing from either switch would be silently skipped on write and read
        /// back as null.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string>()
      {
        "BAPPL",
        "BATCH",
        "BSOURCE",
        "BDPLOC",
        "BSDESC",
        "BTYPE",
        "BDESC",
        "BDATE",
        "BTRAN",
        "BAMT",
        "BTRPST",
        "BAMTPST",
        "BBANK",
        "BDDATE",
        "BDID",
        "BOSTAMP",
        "BDSTAMP",
        "BTSTAMP"
      };
        }

        /// <summary>
        /// Only key 0 exists, made of the first three columns of GetFields in the same order. Any
        /// other key number throws NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> stringList = new List<string>();
            if (keyNum == 0)
            {
                stringList.Add("BAPPL");
                stringList.Add("BATCH");
                stringList.Add("BSOURCE");
            }
            else
                throw new NotImplementedException();
            return stringList;
        }

        /// <summary>
        /// Values are unboxed straight to the property type, so BSOURCE and BTYPE need a boxed
        /// short, and BTRAN and BTRPST need a boxed uint. A boxed int for any of these fails the
        /// cast. DBNull.Value is accepted only for the two date columns. An unknown name or a
        /// non-ARBatch object is ignored without an error.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            ARBatch arBatch = dataObject as ARBatch;
            if (arBatch == null)
                return;
            switch (fieldName)
            {
                case "BAPPL":
                    arBatch.ApplicationofOrigin = (string)value;
                    break;
                case "BATCH":
                    arBatch.Batch = (string)value;
                    break;
                case "BSOURCE":
                    arBatch.BatchSource = (short)value;
                    break;
                case "BDPLOC":
                    arBatch.DPOriginalLocation = (string)value;
                    break;
                case "BSDESC":
                    arBatch.SourceDescription = (string)value;
                    break;
                case "BTYPE":
                    arBatch.BatchType = (short)value;
                    break;
                case "BDESC":
                    arBatch.BatchDescription = (string)value;
                    break;
                case "BDATE":
                    // Turns a database null into an empty nullable, because DBNull.Value cannot be
                    // cast to DateTime?; BDDATE below follows the same rule.
                    if (value.GetType() == typeof(DBNull))
                    {
                        arBatch.BatchDate = new DateTime?();
                        break;
                    }
                    arBatch.BatchDate = (DateTime?)value;
                    break;
                case "BTRAN":
                    arBatch.Entries = (uint)value;
                    break;
                case "BAMT":
                    arBatch.Amount = (double)value;
                    break;
                case "BTRPST":
                    arBatch.EntriesPosted = (uint)value;
                    break;
                case "BAMTPST":
                    arBatch.AmountPosted = (double)value;
                    break;
                case "BBANK":
                    arBatch.BankAccount = (string)value;
                    break;
                case "BDDATE":
                    if (value.GetType() == typeof(DBNull))
                    {
                        arBatch.DepositDate = new DateTime?();
                        break;
                    }
                    arBatch.DepositDate = (DateTime?)value;
                    break;
                case "BDID":
                    arBatch.DepositId = (string)value;
                    break;
                case "BOSTAMP":
                    arBatch.OperatorStamp = (string)value;
                    break;
                case "BDSTAMP":
                    // Keeps the stamp's current hour, minute and second and replaces only the
                    // date, dropping any milliseconds. BTSTAMP does the reverse, so the pair
                    // rebuilds the full stamp whatever order they arrive in.
                    DateTime dateTime1 = (DateTime)value;
                    arBatch.DateTimeStamp = new DateTime(dateTime1.Year, dateTime1.Month, dateTime1.Day, arBatch.DateTimeStamp.Hour, arBatch.DateTimeStamp.Minute, arBatch.DateTimeStamp.Second);
                    break;
                case "BTSTAMP":
                    DateTime dateTime2 = (DateTime)value;
                    arBatch.DateTimeStamp = new DateTime(arBatch.DateTimeStamp.Year, arBatch.DateTimeStamp.Month, arBatch.DateTimeStamp.Day, dateTime2.Hour, dateTime2.Minute, dateTime2.Second);
                    break;
            }
        }

        /// <summary>
        /// Returns the boxed property value, or null for an unknown name, a non-ARBatch object or
        /// an empty property. An empty nullable date comes back as null, not DBNull.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            ARBatch arBatch = dataObject as ARBatch;
            object obj = null;
            if (arBatch != null)
            {
                switch (fieldName)
                {
                    case "BAPPL":
                        obj = arBatch.ApplicationofOrigin;
                        break;
                    case "BATCH":
                        obj = arBatch.Batch;
                        break;
                    case "BSOURCE":
                        obj = arBatch.BatchSource;
                        break;
                    case "BDPLOC":
                        obj = arBatch.DPOriginalLocation;
                        break;
                    case "BSDESC":
                        obj = arBatch.SourceDescription;
                        break;
                    case "BTYPE":
                        obj = arBatch.BatchType;
                        break;
                    case "BDESC":
                        obj = arBatch.BatchDescription;
                        break;
                    case "BDATE":
                        obj = arBatch.BatchDate;
                        break;
                    case "BTRAN":
                        obj = arBatch.Entries;
                        break;
                    case "BAMT":
                        obj = arBatch.Amount;
                        break;
                    case "BTRPST":
                        obj = arBatch.EntriesPosted;
                        break;
                    case "BAMTPST":
                        obj = arBatch.AmountPosted;
                        break;
                    case "BBANK":
                        obj = arBatch.BankAccount;
                        break;
                    case "BDDATE":
                        obj = arBatch.DepositDate;
                        break;
                    case "BDID":
                        obj = arBatch.DepositId;
                        break;
                    case "BOSTAMP":
                        obj = arBatch.OperatorStamp;
                        break;
                    // Both stamp columns return the whole DateTime. Feeding it back through
                    // SetField under each name reproduces the same stamp to the second.
                    case "BDSTAMP":
                    case "BTSTAMP":
                        obj = arBatch.DateTimeStamp;
                        break;
                }
            }
            return obj;
        }
    }
}
