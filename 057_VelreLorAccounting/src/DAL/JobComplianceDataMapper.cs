/*
 * Translates between flat record fields, each named by a short code, and the properties of an
 * IJobCompliance object, in both directions. A loader brackets a record with BeginLoadData and
 * EndLoadData and pushes each raw value through SetField, while values are read back out through
 * GetField. GetFields and GetKeyFields tell the caller which codes exist and which single key
 * layout is supported. The two stamp codes share one DateTimeStamp property, so SetField merges
 * the date part from one code and the time part from the other. Objects of any other type are
 * ignored on set and yield null on get.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using VelreLor.Accounting.Domain;

namespace VelreLor.Accounting.DAL
{
    /// <summary>
    /// Class JobComplianceDataMapper
    /// </summary>
    public class JobComplianceDataMapper : IDataMapper
    {
        #region IDataMapper Members
        ///<summary>Code that is executed before load operations are performed.</summary>
        ///<param name="dataObject">the object being populated.</param>
        public void BeginLoadData(object dataObject)
        {
            // The as cast yields null rather than throwing for objects that do not implement
            // INotifyLoadData, so such objects are skipped and no notification is sent.
            INotifyLoadData obj = dataObject as INotifyLoadData;
            if (obj != null)
                obj.BeginLoadData();
        }

        ///<summary>Code that is executed after load operations are performed.</summary>
        ///<param name="dataObject">the object being populated.</param>
        public void EndLoadData(object dataObject)
        {
            // Only INotifyLoadData objects are told that loading has finished; any other object is
            // left untouched.
            INotifyLoadData obj = dataObject as INotifyLoadData;
            if (obj != null)
                obj.EndLoadData();
        }

        ///<summary>Map collection of fields recognized by this mapper.</summary>
        ///<returns>List of fields</returns>
        public IEnumerable<string> GetFields()
        {
            // A fresh list is built on every call, so a caller may change the returned collection
            // without affecting later calls. It holds each code that SetField and GetField switch
            // on, including both halves of the stamp.
            return new List<string> {
                "JOB",
                "JACTSD",
                "JCLDOM",
                "JCLWCTD",
                "JCLWUTD",
                "JCJUR",
                "JCMCTOL",
                "JCRSCR",
                "JCRPCR",
                "JCROCR",
                "JCRECR",
                "JCDWEND",
                "JCPSLW",
                "JCUSCLA",
                "JCMLSCA",
                "JCMLWSA",
                "JCRSMA",
                "JCPPLW",
                "JCUPCLA",
                "JCMLPCA",
                "JCMLWPA",
                "JCRPMA",
                "JCPOLW",
                "JCUOCLA",
                "JCMLOCA",
                "JCMLWOA",
                "JCROMA",
                "JCPELW",
                "JCUECLA",
                "JCMLECA",
                "JCMLWEA",
                "JCREMA",
                "JDSTAMP",
                "JTSTAMP"//LAST
            };
        }

        ///<summary>Map collection of key fields for specified key number recognized by this mapper.</summary>
        ///<param name="keyNum">the key number.</param>
        ///<returns>List of key fields</returns>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> keyList = new List<string>();
            // Only key number 0 is defined, and it consists of the single JOB field; any other
            // number reaches the default branch.
            switch (keyNum)
            {
                case 0: //JOB
                    keyList.Add("JOB");
                    break;
                default:
                    // An unsupported key number throws NotImplementedException instead of
                    // returning an empty list, so the failure surfaces at the call site.
                    throw new NotImplementedException();
            }

            return keyList;
        }

        ///<summary>Load field from db into memberVar of specified data object.</summary>
        ///<param name="dataObject">the object being populated.</param>
        ///<param name="fieldName">the name of the record field.</param>
        ///<param name="value">the value to load.</param>
        ///<returns>Void</returns>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // When dataObject does not implement IJobCompliance, the whole switch is skipped and
            // the call does nothing, without error.
            IJobCompliance del = dataObject as IJobCompliance;
            if (del != null)
            {
                // Each cast below unboxes, so the value must arrive as exactly the boxed type
                // shown; a boxed int for a short field, for instance, throws InvalidCastException.
                // Field names not listed fall through to the default branch and are ignored.
                switch (fieldName)
                {
                    case "JOB":
                        del.Job = (string)value;
                        break;
                    case "JACTSD":
                        // Only this field and JCJUR test for DBNull; DBNull maps to a null
                        // property, and any other value must be a boxed DateTime.
                        if (value.GetType() == typeof(System.DBNull))
                            del.ActualStartDate = null;
                        else
                            del.ActualStartDate = (DateTime?)value;
                        break;
                    case "JCLDOM":
                        // Unboxing needs a boxed byte here; a DBNull or a wider integer type would
                        // throw InvalidCastException.
                        del.LastDayofMonth = (byte)value;
                        break;
                    case "JCLWCTD":
                        del.LWConditionalThruDate = (short)value;
                        break;
                    case "JCLWUTD":
                        del.LWUncondThruDate = (short)value;
                        break;
                    case "JCJUR":
                        // A DBNull jurisdiction becomes null instead of failing the string cast.
                        if (value.GetType() == typeof(System.DBNull))
                            del.Jurisdiction = null;
                        else
                            del.Jurisdiction = (string)value;
                        break;
                    case "JCMCTOL":
                        // The tolerance and all the minimum amounts below are unboxed as double,
                        // so a decimal or float value would not convert.
                        del.MasterCmplncTolerance = (double)value;
                        break;
                    case "JCRSCR":
                        del.ReqSubcntrctrCrtfdRpts = (bool)value;
                        break;
                    case "JCRPCR":
                        del.ReqSupplierCertifdRpts = (bool)value;
                        break;
                    case "JCROCR":
                        del.ReqOtherCertifiedRpts = (bool)value;
                        break;
                    case "JCRECR":
                        del.ReqEqpSupplrCrtfdRpts = (bool)value;
                        break;
                    case "JCDWEND":
                        // Stored as a plain short, like the two thru-date fields above, not as an
                        // enum or DayOfWeek.
                        del.DayofWeekEndCertRpt = (short)value;
                        break;
                    case "JCPSLW":
                        del.ProduceSubcntrctrLnWvr = (bool)value;
                        break;
                    case "JCUSCLA":
                        del.UseSbcntrctrCommLWAmn = (bool)value;
                        break;
                    case "JCMLSCA":
                        del.MinSbcntrctrCommLWAmn = (double)value;
                        break;
                    case "JCMLWSA":
                        del.MinSubcontractorLWAmnt = (double)value;
                        break;
                    case "JCRSMA":
                        del.ReqSbcntrctrMstrApprvl = (bool)value;
                        break;
                    case "JCPPLW":
                        del.ProduceSupplierLienWvr = (bool)value;
                        break;
                    case "JCUPCLA":
                        del.UseSupplrCommtmnLWAmn = (bool)value;
                        break;
                    case "JCMLPCA":
                        del.MinSupplrCommtmnLWAmn = (double)value;
                        break;
                    case "JCMLWPA":
                        del.MinSupplierLWAmount = (double)value;
                        break;
                    case "JCRPMA":
                        del.ReqSupplierMastrApprvl = (bool)value;
                        break;
                    case "JCPOLW":
                        del.ProduceOtherLienWaiver = (bool)value;
                        break;
                    case "JCUOCLA":
                        del.UseOthrCommtmntLWAmnt = (bool)value;
                        break;
                    case "JCMLOCA":
                        del.MinOthrCommtmntLWAmnt = (double)value;
                        break;
                    case "JCMLWOA":
                        del.MinOtherLWAmount = (double)value;
                        break;
                    case "JCROMA":
                        del.ReqOtherMasterApproval = (bool)value;
                        break;
                    case "JCPELW":
                        del.ProduceEqpSupplrLnWvr = (bool)value;
                        break;
                    case "JCUECLA":
                        del.UseEqpSupplrComLWAmn = (bool)value;
                        break;
                    case "JCMLECA":
                        del.MinEqpSupplrComLWAmn = (double)value;
                        break;
                    case "JCMLWEA":
                        del.MinEquipSupplrLWAmunt = (double)value;
                        break;
                    case "JCREMA":
                        del.ReqEqpSupplrMstrApprv = (bool)value;
                        break;
                    case "JDSTAMP":
                        // JDSTAMP supplies only the calendar date: year, month and day come from
                        // the incoming value, while hour, minute and second are kept from the
                        // current DateTimeStamp.
                        DateTime date = (DateTime)value;
                        // Rebuilding through the six-part constructor drops milliseconds and
                        // leaves Kind as Unspecified. For example, if the stamp currently shows
                        // 14:30:05, the result has the new day at 14:30:05, whatever time the
                        // incoming value carried.
                        del.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, del.DateTimeStamp.Hour, del.DateTimeStamp.Minute, del.DateTimeStamp.Second);
                        break;
                    case "JTSTAMP":
                        // JTSTAMP is the counterpart: only hour, minute and second come from the
                        // value, and the stored date is kept.
                        DateTime time = (DateTime)value;
                        // Because each half keeps the other, the two codes can arrive in either
                        // order and the stamp ends up with the date from JDSTAMP and the time from
                        // JTSTAMP. If only one of them arrives, the other half stays whatever
                        // DateTimeStamp held before.
                        del.DateTimeStamp = new DateTime(del.DateTimeStamp.Year, del.DateTimeStamp.Month, del.DateTimeStamp.Day, time.Hour, time.Minute, time.Second);
                        break;
                    default:
                        break;
                }
            }
        }

        ///<summary>Get value of field from memberVar of specified data object field name</summary>
        ///<param name="dataObject">the object being serialized.</param>
        ///<param name="fieldName">the name of the record field.</param>
        ///<returns>the field value</returns>
        public Object GetField(object dataObject, string fieldName)
        {
            // A null or non-IJobCompliance dataObject leaves result null, so it cannot be told
            // apart from a field whose value is null.
            IJobCompliance del = dataObject as IJobCompliance;
            Object result = null;

            if (del != null)
            {
                switch (fieldName)
                {
                    case "JOB":
                        result = del.Job;
                        break;
                    case "JACTSD":
                        // A nullable DateTime with no value boxes to a null reference, so an empty
                        // start date comes back as null rather than DBNull.
                        result = del.ActualStartDate;
                        break;
                    case "JCLDOM":
                        result = del.LastDayofMonth;
                        break;
                    case "JCLWCTD":
                        result = del.LWConditionalThruDate;
                        break;
                    case "JCLWUTD":
                        result = del.LWUncondThruDate;
                        break;
                    case "JCJUR":
                        result = del.Jurisdiction;
                        break;
                    case "JCMCTOL":
                        result = del.MasterCmplncTolerance;
                        break;
                    case "JCRSCR":
                        result = del.ReqSubcntrctrCrtfdRpts;
                        break;
                    case "JCRPCR":
                        result = del.ReqSupplierCertifdRpts;
                        break;
                    case "JCROCR":
                        result = del.ReqOtherCertifiedRpts;
                        break;
                    case "JCRECR":
                        result = del.ReqEqpSupplrCrtfdRpts;
                        break;
                    case "JCDWEND":
                        result = del.DayofWeekEndCertRpt;
                        break;
                    case "JCPSLW":
                        result = del.ProduceSubcntrctrLnWvr;
                        break;
                    case "JCUSCLA":
                        result = del.UseSbcntrctrCommLWAmn;
                        break;
                    case "JCMLSCA":
                        result = del.MinSbcntrctrCommLWAmn;
                        break;
                    case "JCMLWSA":
                        result = del.MinSubcontractorLWAmnt;
                        break;
                    case "JCRSMA":
                        result = del.ReqSbcntrctrMstrApprvl;
                        break;
                    case "JCPPLW":
                        result = del.ProduceSupplierLienWvr;
                        break;
                    case "JCUPCLA":
                        result = del.UseSupplrCommtmnLWAmn;
                        break;
                    case "JCMLPCA":
                        result = del.MinSupplrCommtmnLWAmn;
                        break;
                    case "JCMLWPA":
                        result = del.MinSupplierLWAmount;
                        break;
                    case "JCRPMA":
                        result = del.ReqSupplierMastrApprvl;
                        break;
                    case "JCPOLW":
                        result = del.ProduceOtherLienWaiver;
                        break;
                    case "JCUOCLA":
                        result = del.UseOthrCommtmntLWAmnt;
                        break;
                    case "JCMLOCA":
                        result = del.MinOthrCommtmntLWAmnt;
                        break;
                    case "JCMLWOA":
                        result = del.MinOtherLWAmount;
                        break;
                    case "JCROMA":
                        result = del.ReqOtherMasterApproval;
                        break;
                    case "JCPELW":
                        result = del.ProduceEqpSupplrLnWvr;
                        break;
                    case "JCUECLA":
                        result = del.UseEqpSupplrComLWAmn;
                        break;
                    case "JCMLECA":
                        result = del.MinEqpSupplrComLWAmn;
                        break;
                    case "JCMLWEA":
                        result = del.MinEquipSupplrLWAmunt;
                        break;
                    case "JCREMA":
                        result = del.ReqEqpSupplrMstrApprv;
                        break;
                    case "JDSTAMP":
                    case "JTSTAMP":
                        // Both stamp codes return the same full DateTimeStamp with date and time
                        // together; no date or time part is split off here.
                        result = del.DateTimeStamp;
                        break;
                    // Unrecognized field names leave result null.
                    default:
                        break;
                }
            }

            return result;
        }
        #endregion
    }
}
