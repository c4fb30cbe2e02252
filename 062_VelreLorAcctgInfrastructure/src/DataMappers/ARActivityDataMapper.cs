/*
 * Maps the named columns of an AR activity record to and from the properties of an ARActivity
 * entity, so that a generic loader can fill or read it through IDataMapper. GetFields lists the
 * columns and GetKeyFields gives the key columns. SetField and GetField move one column at a time,
 * matching the column name in a string switch. BeginLoadData and EndLoadData bracket a load by
 * passing the call on to the entity when it implements INotifyLoadData; otherwise they do nothing.
 * The date-stamp and time-stamp columns share one DateTime property, each writing only its own
 * half, so loading both rebuilds the full stamp in either order.
 */
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using System;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class ARActivityDataMapper : IDataMapper
    {
        /// <summary>
        /// Called before a run of SetField calls on the same object, and paired with EndLoadData
        /// afterwards; the cast with `as` makes a null or non-notifying object a silent no-op
        /// rather than an error.
        /// </summary>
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
        /// A new list is built on each call, so a caller may change the returned list without
        /// affecting later calls. Each of the 41 names here has a matching case in both SetField
        /// and GetField; adding a column means updating all three, or the column is silently
        /// ignored on write and read back as null.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string>()
      {
        "ACUST",
        "ASTYPE",
        "ADATE",
        "ASSEQ",
        "ASEQ",
        "ATYPE",
        "ASTAT",
        "AINV",
        "ADRAW",
        "AINVDAT",
        "ADUEDAT",
        "ADISDAT",
        "AACTDAT",
        "APMTTYP",
        "APMT",
        "APMTBNK",
        "APMTDDT",
        "APMTDID",
        "APMTDIM",
        "AADJACT",
        "AADJDAT",
        "AADJTA",
        "AADJTYN",
        "AADJTYA",
        "AADJ",
        "ACNTRT",
        "ACNTRTI",
        "AJOB",
        "AEXTRA",
        "APHASE",
        "AREF",
        "ADESC",
        "AAMT",
        "AFCAMT",
        "ARETHLD",
        "ARETBLD",
        "APPAMT",
        "ADISAMT",
        "AOSTAMP",
        "ADSTAMP",
        "ATSTAMP"
      };
        }

        /// <summary>
        /// Only key number 0 is defined and any other number throws NotImplementedException. Its
        /// five columns are the same as the first five names in GetFields and appear in the same
        /// order.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> stringList = new List<string>();
            if (keyNum == 0)
            {
                stringList.Add("ACUST");
                stringList.Add("ASTYPE");
                stringList.Add("ADATE");
                stringList.Add("ASSEQ");
                stringList.Add("ASEQ");
            }
            else
                throw new NotImplementedException();
            return stringList;
        }

        /// <summary>
        /// Each value is unboxed straight to the property's type, so the caller must pass exactly
        /// that boxed type. For example, a boxed int for ASTYPE fails, because the cast is to
        /// short, and a boxed int for ASSEQ fails because the cast is to ushort. Only the date
        /// columns accept DBNull.Value; for any other column it fails the cast. An unknown field
        /// name, or an object that is not an ARActivity, leaves the entity unchanged without an
        /// error.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            ARActivity arActivity = dataObject as ARActivity;
            if (arActivity == null)
                return;
            switch (fieldName)
            {
                case "ACUST":
                    arActivity.Customer = (string)value;
                    break;
                case "AADJ":
                    arActivity.Adjustment = (string)value;
                    break;
                case "ADESC":
                    arActivity.Description = (string)value;
                    break;
                case "AAMT":
                    arActivity.Amount = (double)value;
                    break;
                case "ARETHLD":
                    arActivity.RetainageHeld = (double)value;
                    break;
                case "ARETBLD":
                    arActivity.RetainageBilled = (double)value;
                    break;
                case "APPAMT":
                    arActivity.Reserved = (double)value;
                    break;
                case "ADISAMT":
                    arActivity.Discount = (double)value;
                    break;
                case "AJOB":
                    arActivity.Job = (string)value;
                    break;
                case "AEXTRA":
                    arActivity.Extra = (string)value;
                    break;
                case "APHASE":
                    arActivity.CostCode = (string)value;
                    break;
                case "AREF":
                    arActivity.Reference = (string)value;
                    break;
                case "ASTYPE":
                    arActivity.StatusType = (short)value;
                    break;
                case "ADATE":
                    // Database nulls arrive as DBNull.Value, which cannot be cast to DateTime?, so
                    // they are turned into an empty nullable first. A boxed DateTime passes the
                    // cast below unchanged. The same pattern repeats for each nullable date
                    // column.
                    if (value.GetType() == typeof(DBNull))
                    {
                        arActivity.StatusDate = new DateTime?();
                        break;
                    }
                    arActivity.StatusDate = (DateTime?)value;
                    break;
                case "ASSEQ":
                    arActivity.StatusSeq = (ushort)value;
                    break;
                case "ASEQ":
                    arActivity.ActvtySeq = (ushort)value;
                    break;
                case "ATYPE":
                    arActivity.ActivityType = (short)value;
                    break;
                case "ASTAT":
                    arActivity.ActivityStatus = (short)value;
                    break;
                case "AINV":
                    arActivity.Invoice = (string)value;
                    break;
                case "ADRAW":
                    arActivity.Draw = (string)value;
                    break;
                case "AINVDAT":
                    if (value.GetType() == typeof(DBNull))
                    {
                        arActivity.InvoiceDate = new DateTime?();
                        break;
                    }
                    arActivity.InvoiceDate = (DateTime?)value;
                    break;
                case "ADUEDAT":
                    if (value.GetType() == typeof(DBNull))
                    {
                        arActivity.DueDate = new DateTime?();
                        break;
                    }
                    arActivity.DueDate = (DateTime?)value;
                    break;
                case "ADISDAT":
                    if (value.GetType() == typeof(DBNull))
                    {
                        arActivity.DiscountDate = new DateTime?();
                        break;
                    }
                    arActivity.DiscountDate = (DateTime?)value;
                    break;
                case "AACTDAT":
                    if (value.GetType() == typeof(DBNull))
                    {
                        arActivity.ActivityDate = new DateTime?();
                        break;
                    }
                    arActivity.ActivityDate = (DateTime?)value;
                    break;
                case "APMTTYP":
                    arActivity.CashReceiptType = (short)value;
                    break;
                case "APMT":
                    arActivity.CashReceipt = (string)value;
                    break;
                case "APMTBNK":
                    arActivity.BankAccount = (string)value;
                    break;
                case "APMTDDT":
                    if (value.GetType() == typeof(DBNull))
                    {
                        arActivity.DepositDate = new DateTime?();
                        break;
                    }
                    arActivity.DepositDate = (DateTime?)value;
                    break;
                case "APMTDID":
                    arActivity.DepositId = (string)value;
                    break;
                case "APMTDIM":
                    arActivity.DepositItem = (ushort)value;
                    break;
                case "AADJACT":
                    arActivity.AdjustmentActivity = (bool)value;
                    break;
                case "AADJDAT":
                    if (value.GetType() == typeof(DBNull))
                    {
                        arActivity.AdjustmentDate = new DateTime?();
                        break;
                    }
                    arActivity.AdjustmentDate = (DateTime?)value;
                    break;
                case "AADJTA":
                    arActivity.TypeAdjusted = (short)value;
                    break;
                case "AADJTYN":
                    arActivity.AdjustmentTypeNumber = (ushort)value;
                    break;
                case "AADJTYA":
                    arActivity.AdjustmentType = (string)value;
                    break;
                case "ACNTRT":
                    arActivity.Contract = (string)value;
                    break;
                case "ACNTRTI":
                    arActivity.ContractItem = (string)value;
                    break;
                case "AFCAMT":
                    arActivity.FinanceChargeAmount = (double)value;
                    break;
                case "AOSTAMP":
                    arActivity.OperatorStamp = (string)value;
                    break;
                case "ADSTAMP":
                    // Takes only the date part of the value and keeps the hour, minute and second
                    // already in the stamp. For example, if the stamp holds 14:30:05 and the value
                    // is date D at midnight, the result is D at 14:30:05. Milliseconds are
                    // dropped, and the new value's Kind is Unspecified.
                    DateTime dateTime1 = (DateTime)value;
                    arActivity.DateTimeStamp = new DateTime(dateTime1.Year, dateTime1.Month, dateTime1.Day, arActivity.DateTimeStamp.Hour, arActivity.DateTimeStamp.Minute, arActivity.DateTimeStamp.Second);
                    break;
                case "ATSTAMP":
                    // The mirror of ADSTAMP: it keeps the stamp's current year, month and day and
                    // takes the value's hour, minute and second. After one call of each kind, the
                    // stamp holds the ADSTAMP value's date and the ATSTAMP value's time, whichever
                    // call ran first. If only ATSTAMP is loaded, the date stays whatever the
                    // entity already held.
                    DateTime dateTime2 = (DateTime)value;
                    arActivity.DateTimeStamp = new DateTime(arActivity.DateTimeStamp.Year, arActivity.DateTimeStamp.Month, arActivity.DateTimeStamp.Day, dateTime2.Hour, dateTime2.Minute, dateTime2.Second);
                    break;
            }
        }

        /// <summary>
        /// Returns the property boxed as object, with its own type (short, ushort, double, bool,
        /// string or DateTime?). An empty nullable date boxes to null, not DBNull. A null result
        /// can mean an unknown field name, an object that is not an ARActivity, or a property that
        /// is simply null, and a caller cannot tell these apart.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            ARActivity arActivity = dataObject as ARActivity;
            object obj = null;
            if (arActivity != null)
            {
                switch (fieldName)
                {
                    case "ACUST":
                        obj = arActivity.Customer;
                        break;
                    case "AADJ":
                        obj = arActivity.Adjustment;
                        break;
                    case "ADESC":
                        obj = arActivity.Description;
                        break;
                    case "AAMT":
                        obj = arActivity.Amount;
                        break;
                    case "ARETHLD":
                        obj = arActivity.RetainageHeld;
                        break;
                    case "ARETBLD":
                        obj = arActivity.RetainageBilled;
                        break;
                    case "APPAMT":
                        obj = arActivity.Reserved;
                        break;
                    case "ADISAMT":
                        obj = arActivity.Discount;
                        break;
                    case "AJOB":
                        obj = arActivity.Job;
                        break;
                    case "AEXTRA":
                        obj = arActivity.Extra;
                        break;
                    case "APHASE":
                        obj = arActivity.CostCode;
                        break;
                    case "AREF":
                        obj = arActivity.Reference;
                        break;
                    case "ASTYPE":
                        obj = arActivity.StatusType;
                        break;
                    case "ADATE":
                        obj = arActivity.StatusDate;
                        break;
                    case "ASSEQ":
                        obj = arActivity.StatusSeq;
                        break;
                    case "ASEQ":
                        obj = arActivity.ActvtySeq;
                        break;
                    case "ATYPE":
                        obj = arActivity.ActivityType;
                        break;
                    case "ASTAT":
                        obj = arActivity.ActivityStatus;
                        break;
                    case "AINV":
                        obj = arActivity.Invoice;
                        break;
                    case "ADRAW":
                        obj = arActivity.Draw;
                        break;
                    case "AINVDAT":
                        obj = arActivity.InvoiceDate;
                        break;
                    case "ADUEDAT":
                        obj = arActivity.DueDate;
                        break;
                    case "ADISDAT":
                        obj = arActivity.DiscountDate;
                        break;
                    case "AACTDAT":
                        obj = arActivity.ActivityDate;
                        break;
                    case "APMTTYP":
                        obj = arActivity.CashReceiptType;
                        break;
                    case "APMT":
                        obj = arActivity.CashReceipt;
                        break;
                    case "APMTBNK":
                        obj = arActivity.BankAccount;
                        break;
                    case "APMTDDT":
                        obj = arActivity.DepositDate;
                        break;
                    case "APMTDID":
                        obj = arActivity.DepositId;
                        break;
                    case "APMTDIM":
                        obj = arActivity.DepositItem;
                        break;
                    case "AADJACT":
                        obj = arActivity.AdjustmentActivity;
                        break;
                    case "AADJDAT":
                        obj = arActivity.AdjustmentDate;
                        break;
                    case "AADJTA":
                        obj = arActivity.TypeAdjusted;
                        break;
                    case "AADJTYN":
                        obj = arActivity.AdjustmentTypeNumber;
                        break;
                    case "AADJTYA":
                        obj = arActivity.AdjustmentType;
                        break;
                    case "ACNTRT":
                        obj = arActivity.Contract;
                        break;
                    case "ACNTRTI":
                        obj = arActivity.ContractItem;
                        break;
                    case "AFCAMT":
                        obj = arActivity.FinanceChargeAmount;
                        break;
                    case "AOSTAMP":
                        obj = arActivity.OperatorStamp;
                        break;
                    // Both stamp columns return the whole combined DateTime, and the consumer
                    // picks the part it needs. Passing that value back through SetField for each
                    // column rebuilds the same stamp to the second.
                    case "ADSTAMP":
                    case "ATSTAMP":
                        obj = arActivity.DateTimeStamp;
                        break;
                }
            }
            return obj;
        }
    }
}
