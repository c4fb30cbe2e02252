/*
 * Copies values in both directions between named record fields and the properties of an
 * IPaidDistribution object, using the same scheme as the open distribution mapper above. GetFields
 * lists the names, GetKeyFields gives the four-part key for index 0, and SetField and GetField map
 * each name to one property through a switch whose cases match the name list. Load notices go only
 * to objects implementing INotifyLoadData. DateTimeStamp is again split into a date field,
 * PDDSTMP, and a time field, PDTSTMP, which SetField merges into the one stored value.
 */
using System;
using System.Collections.Generic;
using VelreLor.Accounting.Domain;
using Sage.Data.CRE;

namespace VelreLor.Accounting.DAL
{
    /// <summary>
    /// Keeps no state; every call acts only on the object passed in, so one instance can serve many
    /// rows.
    /// </summary>
    public class PaidDistributionDataMapper : IDataMapper
    {
        /// <summary>
        /// Passes a start-of-load notice on when the object implements INotifyLoadData; for other
        /// objects or null it does nothing.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            // The as cast gives null rather than throwing for objects of other types.
            INotifyLoadData notifyLoad = dataObject as INotifyLoadData;
            if (notifyLoad != null)
            {
                notifyLoad.BeginLoadData();
            }
        }

        /// <summary>
        /// Matching end-of-load notice, skipped in the same way.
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
        /// Returns a new list each call; every name here has a case in SetField and GetField, and a
        /// name without one would be ignored on write and read back as null.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string> { "PDVND", "PDINV", "PDPMTID", "PDDSEQ", "PDDESC", "PDPTYPE", "PDBANK", "PDCHECK", "PDAMTPD", "PDTAXPD", "PDTXLBA", "PDDSCT", "PDDSCL", "PDRETH", "PDRETPD", "PDMDEDA", "PDPPSD", "PDGLCSH", "PDGLDSC", "PDGLPPS", "PDGLDF", "PDGLDT", "PDCCPA", "PDCLWID", "PDULWID", "PD2VID", "PDOSTMP", "PDDSTMP", "PDTSTMP" };
        }

        /// <summary>
        /// Key 0 is vendor, invoice, payment id and distribution sequence, returned in that order;
        /// any other key number throws NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<String> keyFields = new List<String>();

            if (keyNum == 0)
            {
                // "PDVND+PDINV+PDPMTID+PDDSEQ"
                keyFields.Add("PDVND");
                keyFields.Add("PDINV");
                // Adding the payment id to vendor, invoice and sequence means two rows with the
                // same three values still have different keys when their payment ids differ.
                keyFields.Add("PDPMTID");
                keyFields.Add("PDDSEQ");
            }
            else
            {
                // Should never hit this
                throw new NotImplementedException();
            }

            return keyFields;
        }

        /// <summary>
        /// Writes one field into the matching property; a null or non-IPaidDistribution object and
        /// an unknown field name are both ignored without error. Each cast needs the value boxed as
        /// exactly that type, and a null value throws for every non-string field.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            IPaidDistribution paidDistribution = dataObject as IPaidDistribution;
            if (paidDistribution != null)
            {
                switch (fieldName)
                {
                    case "PDVND":
                        paidDistribution.Vendor = (string)value;
                        break;

                    case "PDINV":
                        paidDistribution.Invoice = (string)value;
                        break;

                    case "PDPMTID":
                        // The payment id is set from a double, so the value must be boxed as
                        // double; an integer-typed value makes this cast throw.
                        paidDistribution.PaymentID = (double)value;
                        break;

                    case "PDDSEQ":
                        // Here the sequence property is DistSeq rather than DistSequence as on
                        // open distributions, but the value still has to be a boxed UInt16.
                        paidDistribution.DistSeq = (UInt16)value;
                        break;

                    case "PDDESC":
                        paidDistribution.Description = (string)value;
                        break;

                    case "PDPTYPE":
                        paidDistribution.PaymentType = (Int16)value;
                        break;

                    case "PDBANK":
                        paidDistribution.BankAccount = (string)value;
                        break;

                    case "PDCHECK":
                        // Check needs a boxed UInt32; a signed int, even a positive one, throws.
                        paidDistribution.Check = (UInt32)value;
                        break;

                    case "PDAMTPD":
                        paidDistribution.AmountPaid = (double)value;
                        break;

                    case "PDTAXPD":
                        paidDistribution.TaxPaid = (double)value;
                        break;

                    case "PDTXLBA":
                        paidDistribution.TaxLiabilityAccounted = (double)value;
                        break;

                    case "PDDSCT":
                        paidDistribution.DiscountTaken = (double)value;
                        break;

                    case "PDDSCL":
                        paidDistribution.DiscountLost = (double)value;
                        break;

                    case "PDRETH":
                        paidDistribution.RetainageHeld = (double)value;
                        break;

                    case "PDRETPD":
                        paidDistribution.RetainagePaid = (double)value;
                        break;

                    case "PDMDEDA":
                        paidDistribution.WorkersCompApplied = (double)value;
                        break;

                    case "PDPPSD":
                        paidDistribution.MiscDeduction2Deducted = (double)value;
                        break;

                    case "PDGLCSH":
                        paidDistribution.CashAccount = (string)value;
                        break;

                    case "PDGLDSC":
                        paidDistribution.DiscountAccount = (string)value;
                        break;

                    case "PDGLPPS":
                        paidDistribution.MiscDeduction2Account = (string)value;
                        break;

                    case "PDGLDF":
                        paidDistribution.IntercompanyReceivable = (string)value;
                        break;

                    case "PDGLDT":
                        paidDistribution.IntercompanyPayable = (string)value;
                        break;

                    case "PDCCPA":
                        paidDistribution.CreditCardPayable = (string)value;
                        break;

                    case "PDCLWID":
                        paidDistribution.CondLienWaiverId = (double)value;
                        break;

                    case "PDULWID":
                        paidDistribution.UncondLienWaiverId = (double)value;
                        break;

                    case "PD2VID":
                        paidDistribution.PaidSecondaryVendorId = (double)value;
                        break;

                    case "PDOSTMP":
                        // The operator stamp is plain text and is kept apart from DateTimeStamp,
                        // which only the two fields below change.
                        paidDistribution.OperatorStamp = (string)value;
                        break;

                    case "PDDSTMP":
                        // Takes only the date of the value and discards its time.
                        DateTime odDatePart = (DateTime)value;
                        // Keeps the stored hour, minute and second: a stamp at 16:40:12 given a
                        // new date keeps 16:40:12 on that date. Milliseconds are dropped and the
                        // Kind becomes Unspecified.
                        paidDistribution.DateTimeStamp = new DateTime(
                            odDatePart.Year, 
                            odDatePart.Month, 
                            odDatePart.Day, 
                            paidDistribution.DateTimeStamp.Hour, 
                            paidDistribution.DateTimeStamp.Minute, 
                            paidDistribution.DateTimeStamp.Second
                        );
                        break;

                    case "PDTSTMP":
                        DateTime odTimePart = (DateTime)value;
                        // Takes the new hour, minute and second and keeps the stored date, so
                        // PDDSTMP and PDTSTMP may arrive in either order with the same result.
                        paidDistribution.DateTimeStamp = new DateTime(
                            paidDistribution.DateTimeStamp.Year, 
                            paidDistribution.DateTimeStamp.Month, 
                            paidDistribution.DateTimeStamp.Day,
                            odTimePart.Hour,
                            odTimePart.Minute,
                            odTimePart.Second
                        );
                        break;
                }
            }
        }

        /// <summary>
        /// Reads one property as an object; value-typed properties come back boxed.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            IPaidDistribution paidDistribution = dataObject as IPaidDistribution;
            // Remains null for an object that is not an IPaidDistribution or for a field name with
            // no case.
            object value = null;

            if (paidDistribution != null)
            {
                switch (fieldName)
                {
                    case "PDVND":
                        value = paidDistribution.Vendor;
                        break;
                    case "PDINV":
                        value = paidDistribution.Invoice;
                        break;
                    case "PDPMTID":
                        value = paidDistribution.PaymentID;
                        break;
                    case "PDDSEQ":
                        value = paidDistribution.DistSeq;
                        break;
                    case "PDDESC":
                        value = paidDistribution.Description;
                        break;
                    case "PDPTYPE":
                        value = paidDistribution.PaymentType;
                        break;
                    case "PDBANK":
                        value = paidDistribution.BankAccount;
                        break;
                    case "PDCHECK":
                        value = paidDistribution.Check;
                        break;
                    case "PDAMTPD":
                        value = paidDistribution.AmountPaid;
                        break;
                    case "PDTAXPD":
                        value = paidDistribution.TaxPaid;
                        break;
                    case "PDTXLBA":
                        value = paidDistribution.TaxLiabilityAccounted;
                        break;
                    case "PDDSCT":
                        value = paidDistribution.DiscountTaken;
                        break;
                    case "PDDSCL":
                        value = paidDistribution.DiscountLost;
                        break;
                    case "PDRETH":
                        value = paidDistribution.RetainageHeld;
                        break;
                    case "PDRETPD":
                        value = paidDistribution.RetainagePaid;
                        break;
                    case "PDMDEDA":
                        value = paidDistribution.WorkersCompApplied;
                        break;
                    case "PDPPSD":
                        value = paidDistribution.MiscDeduction2Deducted;
                        break;
                    case "PDGLCSH":
                        value = paidDistribution.CashAccount;
                        break;
                    case "PDGLDSC":
                        value = paidDistribution.DiscountAccount;
                        break;
                    case "PDGLPPS":
                        value = paidDistribution.MiscDeduction2Account;
                        break;
                    case "PDGLDF":
                        value = paidDistribution.IntercompanyReceivable;
                        break;
                    case "PDGLDT":
                        value = paidDistribution.IntercompanyPayable;
                        break;
                    case "PDCCPA":
                        value = paidDistribution.CreditCardPayable;
                        break;
                    case "PDCLWID":
                        value = paidDistribution.CondLienWaiverId;
                        break;
                    case "PDULWID":
                        value = paidDistribution.UncondLienWaiverId;
                        break;
                    case "PD2VID":
                        value = paidDistribution.PaidSecondaryVendorId;
                        break;
                    case "PDOSTMP":
                        value = paidDistribution.OperatorStamp;
                        break;
                    case "PDDSTMP":
                        // PDDSTMP and PDTSTMP both return the full combined stamp; the caller must
                        // pick out the date or the time itself.
                        value = paidDistribution.DateTimeStamp;
                        break;
                    case "PDTSTMP":
                        value = paidDistribution.DateTimeStamp;
                        break;
                }
            }
            return value;
        }
    }
}
