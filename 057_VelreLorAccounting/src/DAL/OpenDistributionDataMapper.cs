/*
 * Copies values in both directions between named record fields and the properties of an
 * IOpenDistribution object. GetFields lists the field names and GetKeyFields the composite key for
 * index 0. SetField and GetField turn each name into a property write or read through a switch,
 * and the name list matches those switch cases. BeginLoadData and EndLoadData only pass notices on
 * to objects that implement INotifyLoadData. The single stored DateTimeStamp is split over two
 * fields, ODDSTMP giving its date and ODTSTMP its time, so SetField merges each into what the
 * other left behind.
 */
using System;
using System.Collections.Generic;
using VelreLor.Accounting.Domain;
using Sage.Data.CRE;

namespace VelreLor.Accounting.DAL
{
    /// <summary>
    /// Holds no state of its own, so one instance can serve any number of distribution objects;
    /// every call works only on the object passed in.
    /// </summary>
    public class OpenDistributionDataMapper : IDataMapper
    {
        /// <summary>
        /// Signals the object that a run of SetField calls is starting; an object without
        /// INotifyLoadData, or a null argument, gets no signal and nothing fails.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            // The as cast yields null instead of throwing when the object does not implement the
            // interface, and the null check below relies on that.
            INotifyLoadData notifyLoad = dataObject as INotifyLoadData;
            if (notifyLoad != null)
            {
                notifyLoad.BeginLoadData();
            }
        }

        /// <summary>
        /// Mirrors BeginLoadData for the end of loading, with the same silent skip for null or for
        /// objects that lack INotifyLoadData.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            INotifyLoadData notifyLoad = dataObject as INotifyLoadData;
            if (notifyLoad != null)
            {
                notifyLoad.EndLoadData();
            }
        }

        /// <summary>
        /// Builds a new list on every call, so a caller that changes the returned list does not
        /// alter what later calls return. Each name here has a case in both SetField and GetField;
        /// a name added here without a case would be ignored on write and read back as null.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string> { "ODVND", "ODINV", "ODDSEQ", "ODDESC", "ODSTAT", "ODAMT", "ODJCJOB", "ODJCEXT", "ODJCPHS", "ODJCCAT", "ODJCSUB", "ODJCLIN", "ODJCDRW", "ODEQID", "ODEQMEM", "ODBANK", "ODJNAME", "OD2VID", "ODALLOC", "ODHOLD", "ODCPILW", "ODUPILW", "ODCSPLW", "ODUSPLW", "ODINCLD", "ODPAMT", "ODPRETP", "ODPDSC", "ODPRETH", "ODPMDED", "ODCORLW", "ODUORLW", "ODORINC", "ODORPA", "ODORPRP", "ODORDSC", "ODORPRH", "ODORPMD", "ODPPS", "ODPTYPE", "ODFLW", "ODDSTMP", "ODTSTMP" };
        }

        /// <summary>
        /// Only key number 0 exists; any other value, negative ones included, throws
        /// NotImplementedException rather than returning an empty list.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<String> keyFields = new List<String>();

            if (keyNum == 0)
            {
                // "ODVND+ODINV+ODDSEQ"
                keyFields.Add("ODVND");
                // Callers receive the key fields in exactly this order, vendor, invoice, then
                // sequence, so reordering these adds changes the key order they see.
                keyFields.Add("ODINV");
                keyFields.Add("ODDSEQ");
            }
            else
            {
                // Should never hit this
                throw new NotImplementedException();
            }

            return keyFields;
        }

        /// <summary>
        /// Writes one field value into the matching property. Each cast must match the exact boxed
        /// type of the value: unboxing a boxed Int32 as UInt16, for example, throws
        /// InvalidCastException, and a null value throws for every field that is not a string.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            IOpenDistribution openDistribution = dataObject as IOpenDistribution;
            // When the object is null or not an IOpenDistribution, the write is dropped without
            // any error.
            if (openDistribution != null)
            {
                // A field name with no case falls through the switch and changes nothing, so
                // misspelled names fail silently.
                switch (fieldName)
                {
                    case "ODVND":
                        // String casts accept null, so text fields can be set to null here, unlike
                        // the numeric and Boolean fields.
                        openDistribution.Vendor = (string)value;
                        break;

                    case "ODINV":
                        openDistribution.Invoice = (string)value;
                        break;

                    case "ODDSEQ":
                        // The value must already be boxed as UInt16; a wider integer type is not
                        // converted and makes the cast throw.
                        openDistribution.DistSequence = (UInt16)value;
                        break;

                    case "ODDESC":
                        openDistribution.Description = (string)value;
                        break;

                    case "ODSTAT":
                        openDistribution.Status = (Int16)value;
                        break;

                    case "ODAMT":
                        openDistribution.DistributionAmount = (double)value;
                        break;

                    case "ODJCJOB":
                        openDistribution.Job = (string)value;
                        break;

                    case "ODJCEXT":
                        openDistribution.Extra = (string)value;
                        break;

                    case "ODJCPHS":
                        openDistribution.CostCode = (string)value;
                        break;

                    case "ODJCCAT":
                        openDistribution.Category = (string)value;
                        break;

                    case "ODJCSUB":
                        openDistribution.Commitment = (string)value;
                        break;

                    case "ODJCLIN":
                        openDistribution.CommitmentLineItem = (UInt32)value;
                        break;

                    case "ODJCDRW":
                        openDistribution.Draw = (string)value;
                        break;

                    case "ODEQID":
                        openDistribution.Equipment = (string)value;
                        break;

                    case "ODEQMEM":
                        // MemoCostCode is set from a Byte, so the incoming value must be boxed as
                        // Byte, not as a char or an int.
                        openDistribution.MemoCostCode = (Byte)value;
                        break;

                    case "ODBANK":
                        openDistribution.BankAccount = (string)value;
                        break;

                    case "ODJNAME":
                        openDistribution.JointPayee = (string)value;
                        break;

                    case "OD2VID":
                        // This identifier is carried as a double, so the value must be boxed as
                        // double; a boxed integer or decimal throws here.
                        openDistribution.SecondaryVendorId = (double)value;
                        break;

                    case "ODALLOC":
                        openDistribution.AllocationName = (string)value;
                        break;

                    case "ODHOLD":
                        openDistribution.OnHoldStatus = (Byte)value;
                        break;

                    case "ODCPILW":
                        openDistribution.PostCondLienWaiverId = (double)value;
                        break;

                    case "ODUPILW":
                        openDistribution.PostUncondLienWaiverId = (double)value;
                        break;

                    case "ODCSPLW":
                        openDistribution.SelectCondLienWaiverId = (double)value;
                        break;

                    case "ODUSPLW":
                        openDistribution.SelectUncondLienWaiverId = (double)value;
                        break;

                    case "ODINCLD":
                        // Boolean fields take only a boxed bool; a numeric 0 or 1 is not converted
                        // and throws.
                        openDistribution.IncludedForPayment = (Boolean)value;
                        break;

                    case "ODPAMT":
                        openDistribution.PaymentAmount = (double)value;
                        break;

                    case "ODPRETP":
                        openDistribution.PaymentRetainagetoPay = (double)value;
                        break;

                    case "ODPDSC":
                        openDistribution.PaymentDisctoApply = (double)value;
                        break;

                    case "ODPRETH":
                        openDistribution.PaymentRetainagetoHold = (double)value;
                        break;

                    case "ODPMDED":
                        openDistribution.PaymentWorkersCompDeduct = (double)value;
                        break;

                    case "ODCORLW":
                        openDistribution.OverrideCondLienWaiverId = (double)value;
                        break;

                    case "ODUORLW":
                        openDistribution.OverrideUncondLienWaiverId = (double)value;
                        break;

                    case "ODORINC":
                        openDistribution.OverrideIncludedforPmt = (Boolean)value;
                        break;

                    case "ODORPA":
                        openDistribution.OverridePmtAmount = (double)value;
                        break;

                    case "ODORPRP":
                        openDistribution.OverridePmtRetainagetoPay = (double)value;
                        break;

                    case "ODORDSC":
                        openDistribution.OverridePmtDiscounttoApply = (double)value;
                        break;

                    case "ODORPRH":
                        openDistribution.OverridePmtRetainagetoHold = (double)value;
                        break;

                    case "ODORPMD":
                        openDistribution.OverridePmtWorkrsCmpDedct = (double)value;
                        break;

                    case "ODPPS":
                        openDistribution.MiscDeduction2Percent = (double)value;
                        break;

                    case "ODPTYPE":
                        openDistribution.DefaultPaymentType = (Int16)value;
                        break;

                    case "ODFLW":
                        openDistribution.LienWaiverMakeFinal = (Boolean)value;
                        break;

                    case "ODDSTMP":
                        // Only the year, month and day of the value are used; whatever time it
                        // holds is discarded.
                        DateTime odDatePart = (DateTime)value;
                        // Rebuilds the stamp from the new date and the time already held: a stamp
                        // at 09:15:30 given a new date keeps 09:15:30 on that date. Sub-second
                        // parts of the stored time are lost and the result has Unspecified Kind,
                        // because this constructor takes neither.
                        openDistribution.DateTimeStamp = new DateTime(
                            odDatePart.Year, 
                            odDatePart.Month, 
                            odDatePart.Day, 
                            openDistribution.DateTimeStamp.Hour, 
                            openDistribution.DateTimeStamp.Minute, 
                            openDistribution.DateTimeStamp.Second
                        );
                        break;

                    case "ODTSTMP":
                        // Only the hour, minute and second of the value are used; its date part
                        // and milliseconds are ignored.
                        DateTime odTimePart = (DateTime)value;
                        // Keeps the stored date and takes the new time, so the date and time
                        // fields may be written in either order and the stamp ends up the same. If
                        // ODTSTMP comes first, the stored date stays whatever the object already
                        // held until ODDSTMP replaces it.
                        openDistribution.DateTimeStamp = new DateTime(
                            openDistribution.DateTimeStamp.Year, 
                            openDistribution.DateTimeStamp.Month, 
                            openDistribution.DateTimeStamp.Day,
                            odTimePart.Hour,
                            odTimePart.Minute,
                            odTimePart.Second
                        );
                        break;
                }
            }
        }

        /// <summary>
        /// Reads one property as an object, the reverse of SetField; value-typed properties such as
        /// amounts, flags and the stamp come back boxed.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            IOpenDistribution openDistribution = dataObject as IOpenDistribution;
            // Stays null when the object is not an IOpenDistribution or the field name has no
            // case, so a null result does not by itself mean the property is null.
            object value = null;

            if (openDistribution != null)
            {
                switch (fieldName)
                {
                    case "ODVND":
                        value = openDistribution.Vendor;
                        break;
                    case "ODINV":
                        value = openDistribution.Invoice;
                        break;
                    case "ODDSEQ":
                        // Assigning DistSequence to value boxes it, so callers get an object
                        // holding the property's own type.
                        value = openDistribution.DistSequence;
                        break;
                    case "ODDESC":
                        value = openDistribution.Description;
                        break;
                    case "ODSTAT":
                        value = openDistribution.Status;
                        break;
                    case "ODAMT":
                        value = openDistribution.DistributionAmount;
                        break;
                    case "ODJCJOB":
                        value = openDistribution.Job;
                        break;
                    case "ODJCEXT":
                        value = openDistribution.Extra;
                        break;
                    case "ODJCPHS":
                        value = openDistribution.CostCode;
                        break;
                    case "ODJCCAT":
                        value = openDistribution.Category;
                        break;
                    case "ODJCSUB":
                        value = openDistribution.Commitment;
                        break;
                    case "ODJCLIN":
                        value = openDistribution.CommitmentLineItem;
                        break;
                    case "ODJCDRW":
                        value = openDistribution.Draw;
                        break;
                    case "ODEQID":
                        value = openDistribution.Equipment;
                        break;
                    case "ODEQMEM":
                        value = openDistribution.MemoCostCode;
                        break;
                    case "ODBANK":
                        value = openDistribution.BankAccount;
                        break;
                    case "ODJNAME":
                        value = openDistribution.JointPayee;
                        break;
                    case "OD2VID":
                        value = openDistribution.SecondaryVendorId;
                        break;
                    case "ODALLOC":
                        value = openDistribution.AllocationName;
                        break;
                    case "ODHOLD":
                        value = openDistribution.OnHoldStatus;
                        break;
                    case "ODCPILW":
                        value = openDistribution.PostCondLienWaiverId;
                        break;
                    case "ODUPILW":
                        value = openDistribution.PostUncondLienWaiverId;
                        break;
                    case "ODCSPLW":
                        value = openDistribution.SelectCondLienWaiverId;
                        break;
                    case "ODUSPLW":
                        value = openDistribution.SelectUncondLienWaiverId;
                        break;
                    case "ODINCLD":
                        value = openDistribution.IncludedForPayment;
                        break;
                    case "ODPAMT":
                        value = openDistribution.PaymentAmount;
                        break;
                    case "ODPRETP":
                        value = openDistribution.PaymentRetainagetoPay;
                        break;
                    case "ODPDSC":
                        value = openDistribution.PaymentDisctoApply;
                        break;
                    case "ODPRETH":
                        value = openDistribution.PaymentRetainagetoHold;
                        break;
                    case "ODPMDED":
                        value = openDistribution.PaymentWorkersCompDeduct;
                        break;
                    case "ODCORLW":
                        value = openDistribution.OverrideCondLienWaiverId;
                        break;
                    case "ODUORLW":
                        value = openDistribution.OverrideUncondLienWaiverId;
                        break;
                    case "ODORINC":
                        value = openDistribution.OverrideIncludedforPmt;
                        break;
                    case "ODORPA":
                        value = openDistribution.OverridePmtAmount;
                        break;
                    case "ODORPRP":
                        value = openDistribution.OverridePmtRetainagetoPay;
                        break;
                    case "ODORDSC":
                        value = openDistribution.OverridePmtDiscounttoApply;
                        break;
                    case "ODORPRH":
                        value = openDistribution.OverridePmtRetainagetoHold;
                        break;
                    case "ODORPMD":
                        value = openDistribution.OverridePmtWorkrsCmpDedct;
                        break;
                    case "ODPPS":
                        value = openDistribution.MiscDeduction2Percent;
                        break;
                    case "ODPTYPE":
                        value = openDistribution.DefaultPaymentType;
                        break;
                    case "ODFLW":
                        value = openDistribution.LienWaiverMakeFinal;
                        break;
                    case "ODDSTMP":
                        // Both ODDSTMP and ODTSTMP return the whole stored stamp, date and time
                        // together; the caller has to take the part it needs.
                        value = openDistribution.DateTimeStamp;
                        break;
                    case "ODTSTMP":
                        value = openDistribution.DateTimeStamp;
                        break;
                }
            }
            return value;
        }
    }
}
