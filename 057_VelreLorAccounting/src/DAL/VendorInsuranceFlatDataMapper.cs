/*
 * Maps a flat vendor insurance record between named storage columns and the properties of an
 * IVendorInsuranceFlat object, so generic data-layer code can read and write it by column name.
 * GetFields supplies the column names, and a loader brackets its SetField calls between
 * BeginLoadData and EndLoadData. GetField reads values back by the same names, and GetKeyFields
 * names the column that identifies a record. The date and time stamp columns share a single
 * DateTimeStamp property, with each column updating one half of it. Notes and links are read and
 * written through separate methods that skip objects of any other type.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Sage.Data.CRE;
using VelreLor.Accounting.Domain;

namespace VelreLor.Accounting.DAL
{
    /// <summary>
    /// Holds no state of its own, so one instance can serve any number of records; every method
    /// casts its dataObject argument with as and silently does nothing (or returns a default) when
    /// the object is not of the expected interface.
    /// </summary>
    public class VendorInsuranceFlatDataMapper : IDataMapper, IDataMapperNotesAndAttachments
    {
        #region IDataMapper Members

        /// <summary>
        /// Lets an object that implements INotifyLoadData know that a batch of SetField calls is
        /// starting; objects without that interface are skipped, so calling this is harmless for
        /// any dataObject, including null.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData obj = dataObject as INotifyLoadData;
            // A failed as-cast yields null rather than throwing, so this check is what turns a
            // wrong type or a null argument into a no-op.
            if (obj != null)
            {
                obj.BeginLoadData();
            }
        }

        /// <summary>
        /// Counterpart to BeginLoadData, called after the last SetField of a load so the object can
        /// leave its loading state; skipped for objects that do not implement INotifyLoadData.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            INotifyLoadData obj = dataObject as INotifyLoadData;
            if (obj != null)
            {
                obj.EndLoadData();
            }
        }

        /// <summary>
        /// Returns a new list on every call with 60 column names: vendor, type and lien-waiver
        /// flag, then nine columns for each of the six insurance groups, plus the company id and
        /// the date and time stamps. Every name here has a matching case in both SetField and
        /// GetField, and matching is exact and case-sensitive. The spellings do not follow one
        /// pattern (for example VGLRPC against VM2IRPC, and VUOVRD against VAIOVRD). A name added
        /// here without adding it to both switches is silently ignored on write and read back as
        /// null.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string>
                   {
					   "VENDOR", 
					   "VTYPE", 
					   "VUSELW", 
					   "VGLIPR", 
					   "VGLRPC", 
					   "VGLICMP", 
					   "VGLIPOL", 
					   "VGLIRD", 
					   "VGLOVRD", 
					   "VGLIEFF", 
					   "VGLIEXP", 
					   "VGLILIM", 
					   "VAIPR", 
					   "VAIRPC", 
					   "VAICMP", 
					   "VAIPOL", 
					   "VAIRD", 
					   "VAIOVRD", 
					   "VAIEFF", 
					   "VAIEXP", 
					   "VAILIM", 
					   "VWCIPR", 
					   "VWCRPC", 
					   "VWCICMP", 
					   "VWCIPOL", 
					   "VWCRD", 
					   "VWCOVRD", 
					   "VWCIEFF", 
					   "VWCIEXP", 
					   "VWCILIM", 
					   "VUIPR", 
					   "VUIRPC", 
					   "VUICMP", 
					   "VUIPOL", 
					   "VUIRD", 
					   "VUOVRD", 
					   "VUIEFF", 
					   "VUIEXP", 
					   "VUILIM", 
					   "VCOMPID", 
					   "VDSTMP", 
					   "VTSTMP", 
					   "VM1IPR", 
					   "VM1RPC", 
					   "VM1ICMP", 
					   "VM1IPOL", 
					   "VM1RD", 
					   "VM1OVRD", 
					   "VM1IEFF", 
					   "VM1IEXP", 
					   "VM1ILIM", 
					   "VM2IPR", 
					   "VM2IRPC", 
					   "VM2ICMP", 
					   "VM2IPOL", 
					   "VM2IRD", 
					   "VM2OVRD", 
					   "VM2IEFF", 
					   "VM2IEXP", 
					   "VM2ILIM"
                   };
        }

        /// <summary>
        /// Describes the columns that make up each numbered key; only key 0 exists, and it consists
        /// of the single VENDOR column.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> keyFields = new List<string>();

            // Any keyNum other than 0 (for example 1 or -1) throws NotImplementedException, so a
            // caller may not probe for further keys and expect an empty list.
            switch (keyNum)
            {
                case 0:
                    keyFields.Add("VENDOR");
                    break;
                default:
                    throw new NotImplementedException();
            }

            return keyFields;
        }

        /// <summary>
        /// Copies one column value onto the matching property, choosing the property by an exact
        /// match on fieldName. An unknown name, or an object that is not IVendorInsuranceFlat, is
        /// ignored with no error. The casts are unboxing casts, so the boxed runtime type must
        /// match exactly, and a mismatch throws InvalidCastException.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            IVendorInsuranceFlat src = dataObject as IVendorInsuranceFlat;
            if (src != null)
            {
                switch (fieldName)
                {
                    case "VENDOR":
                        // A null value passes through the string cast and sets the property to
                        // null, but a DBNull value throws InvalidCastException, because only the
                        // date columns check for DBNull.
                        src.Vendor = (string)value;
                        break;
                    case "VTYPE":
                        // The unbox needs a boxed short: a boxed int of 3, for instance, throws
                        // InvalidCastException rather than converting.
                        src.Type = (short)value;
                        break;
                    case "VUSELW":
                        // Bool flags need a boxed bool; DBNull or a numeric 0/1 throws
                        // InvalidCastException here and in every other flag case.
                        src.ReceivesLienWaiver = (bool)value;
                        break;
                    case "VGLIPR":
                        src.GenLiabInsProofReq = (bool)value;
                        break;
                    case "VGLRPC":
                        src.GenLiabInsReqPerCommitment = (bool)value;
                        break;
                    case "VGLICMP":
                        src.GLInsCompany = (string)value;
                        break;
                    case "VGLIPOL":
                        src.GLInsPolicyNumber = (string)value;
                        break;
                    case "VGLIRD":
                            // A DBNull value becomes a null date, and any other value is unboxed
                            // into DateTime?. A boxed DateTime is stored as that date. A null
                            // reference throws NullReferenceException at GetType, because the
                            // check tests for DBNull and not for null. Every received, effective
                            // and expiry date column below uses this same pattern.
                            src.GenLiabInsReceivedDt = (value.GetType() == typeof(DBNull)) ? null : (DateTime?)value;
                        break;
                    case "VGLOVRD":
                        src.GenLiabInsOverride = (bool)value;
                        break;
                    case "VGLIEFF":
                        src.GLInsEffectiveDt = (value.GetType() == typeof(DBNull)) ? null : (DateTime?)value;
                        break;
                    case "VGLIEXP":
                        src.GLInsExpirationDt = (value.GetType() == typeof(DBNull)) ? null : (DateTime?)value;
                        break;
                    case "VGLILIM":
                        // Limits need a boxed double, so a boxed decimal or int such as 500000
                        // throws InvalidCastException; this holds for all six limit columns.
                        src.GLInsLimit = (double)value;
                        break;
                    case "VAIPR":
                        src.AutoInsProofReq = (bool)value;
                        break;
                    case "VAIRPC":
                        src.AutoInsRequirePerCommitment = (bool)value;
                        break;
                    case "VAICMP":
                        src.AutoInsCompany = (string)value;
                        break;
                    case "VAIPOL":
                        src.AutoInsPolicyNum = (string)value;
                        break;
                    case "VAIRD":
                        src.AutoInsReceivedDt = (value.GetType() == typeof(DBNull)) ? null : (DateTime?)value;
                        break;
                    case "VAIOVRD":
                        src.AutoInsOverride = (bool)value;
                        break;
                    case "VAIEFF":
                        src.AutoInsEffectDt = (value.GetType() == typeof(DBNull)) ? null : (DateTime?)value;
                        break;
                    case "VAIEXP":
                        src.AutoInsExpirDt = (value.GetType() == typeof(DBNull)) ? null : (DateTime?)value;
                        break;
                    case "VAILIM":
                        src.AutoInsLimit = (double)value;
                        break;
                    case "VWCIPR":
                        src.WorkCompInsProofReq = (bool)value;
                        break;
                    case "VWCRPC":
                        src.WorkCompRequirePerCommitment = (bool)value;
                        break;
                    case "VWCICMP":
                        src.WorkCompInsCmpany = (string)value;
                        break;
                    case "VWCIPOL":
                        src.WorkCompPolicyNum = (string)value;
                        break;
                    case "VWCRD":
                        src.WorkCompInsReceivedDt = (value.GetType() == typeof(DBNull)) ? null : (DateTime?)value;
                        break;
                    case "VWCOVRD":
                        src.WorkCompInsOverride = (bool)value;
                        break;
                    case "VWCIEFF":
                        src.WorkCompEffectDt = (value.GetType() == typeof(DBNull)) ? null : (DateTime?)value;
                        break;
                    case "VWCIEXP":
                        src.WorkCompExpirDt = (value.GetType() == typeof(DBNull)) ? null : (DateTime?)value;
                        break;
                    case "VWCILIM":
                        src.WorkCompInsLimit = (double)value;
                        break;
                    case "VUIPR":
                        src.UmbrellaInsProofReq = (bool)value;
                        break;
                    case "VUIRPC":
                        src.UmbRequirePerCommitment = (bool)value;
                        break;
                    case "VUICMP":
                        src.UmbrellaInsCompany = (string)value;
                        break;
                    case "VUIPOL":
                        src.UmbInsPolicyNum = (string)value;
                        break;
                    case "VUIRD":
                        src.UmbInsReceivedDt = (value.GetType() == typeof(DBNull)) ? null : (DateTime?)value;
                        break;
                    case "VUOVRD":
                        src.UmbrellaInsOverride = (bool)value;
                        break;
                    case "VUIEFF":
                        src.UmbInsEffectiveDt = (value.GetType() == typeof(DBNull)) ? null : (DateTime?)value;
                        break;
                    case "VUIEXP":
                        src.UmbInsExpirDt = (value.GetType() == typeof(DBNull)) ? null : (DateTime?)value;
                        break;
                    case "VUILIM":
                        src.UmbrellaInsLimit = (double)value;
                        break;
                    case "VCOMPID":
                        // The company id is a plain string with no DBNull handling, like the other
                        // text columns.
                        src.ABCompanyID = (string)value;
                        break;
                    case "VM1IPR":
                        src.Miscellanes1InsPrfReq = (bool)value;
                        break;
                    case "VM1RPC":
                        src.Misclln1InsReqperCmp = (bool)value;
                        break;
                    case "VM1ICMP":
                        src.Miscellaneous1InsCmpny = (string)value;
                        break;
                    case "VM1IPOL":
                        src.Miscellns1InsPolcyNum = (string)value;
                        break;
                    case "VM1RD":
                        src.Miscellans1InsRecvdDt = (value.GetType() == typeof(DBNull)) ? null : (DateTime?)value;
                        break;
                    case "VM1OVRD":
                        src.Miscellaneous1InsOvrrd = (bool)value;
                        break;
                    case "VM1IEFF":
                        src.Miscellns1InsEffctvDt = (value.GetType() == typeof(DBNull)) ? null : (DateTime?)value;
                        break;
                    case "VM1IEXP":
                        src.Miscellanes1InsExprDt = (value.GetType() == typeof(DBNull)) ? null : (DateTime?)value;
                        break;
                    case "VM1ILIM":
                        src.Miscellaneous1InsLimit = (double)value;
                        break;
                    case "VM2IPR":
                        src.Miscellanes2InsPrfReq = (bool)value;
                        break;
                    case "VM2IRPC":
                        src.Misclln2InsReqperCmp = (bool)value;
                        break;
                    case "VM2ICMP":
                        src.Miscellaneous2InsCmpny = (string)value;
                        break;
                    case "VM2IPOL":
                        src.Miscellns2InsPolcyNum = (string)value;
                        break;
                    case "VM2IRD":
                        src.Miscellans2InsRecvdDt = (value.GetType() == typeof(DBNull)) ? null : (DateTime?)value;
                        break;
                    case "VM2OVRD":
                        src.Miscellaneous2InsOvrrd = (bool)value;
                        break;
                    case "VM2IEFF":
                        src.Miscellns2InsEffctvDt = (value.GetType() == typeof(DBNull)) ? null : (DateTime?)value;
                        break;
                    case "VM2IEXP":
                        src.Miscellanes2InsExprDt = (value.GetType() == typeof(DBNull)) ? null : (DateTime?)value;
                        break;
                    case "VM2ILIM":
                        src.Miscellaneous2InsLimit = (double)value;
                        break;

                    // Replaces only the date half of DateTimeStamp and keeps its current hour,
                    // minute and second. For example, a stamp whose time is 14:30:05, given any
                    // VDSTMP value, takes that value's year, month and day and still reads
                    // 14:30:05. Because the new DateTime is built from whole seconds, any
                    // milliseconds in the stamp are dropped, and a non-DateTime value, including
                    // DBNull, throws InvalidCastException.
                    case "VDSTMP":
                        DateTime vdstmp = (DateTime)value;
                        // Reading src.DateTimeStamp before assigning is what preserves the other
                        // half, so VDSTMP and VTSTMP can arrive in either order and the stamp ends
                        // up with the date of one and the time of the other.
                        src.DateTimeStamp = new DateTime(vdstmp.Year, vdstmp.Month, vdstmp.Day, src.DateTimeStamp.Hour, src.DateTimeStamp.Minute, src.DateTimeStamp.Second);
                        break;
                    // Replaces only the time half: if the stamp's time is 14:30:05 and the
                    // incoming value's time is 09:15:00, the stamp keeps its year, month and day
                    // and becomes 09:15:00. The incoming date part is ignored, and sub-second
                    // precision on both sides is lost.
                    case "VTSTMP":
                        DateTime vtstmp = (DateTime)value;
                        src.DateTimeStamp = new DateTime(src.DateTimeStamp.Year, src.DateTimeStamp.Month, src.DateTimeStamp.Day, vtstmp.Hour, vtstmp.Minute, vtstmp.Second);
                        break;
                }
            }
        }

        /// <summary>
        /// Reads the property that belongs to the column name and returns it boxed as object. The
        /// method returns null for an unknown name or for an object that is not
        /// IVendorInsuranceFlat, so a caller cannot tell those cases apart from a property whose
        /// value is null.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            IVendorInsuranceFlat src = dataObject as IVendorInsuranceFlat;
            // Starting from null is what makes unmatched names and wrong object types return null
            // instead of throwing.
            object result = null;
            if (src != null)
            {
                switch (fieldName)
                {
                    case "VENDOR":
                        result = src.Vendor;
                        break;
                    case "VTYPE":
                        result = src.Type;
                        break;
                    case "VUSELW":
                        result = src.ReceivesLienWaiver;
                        break;
                    case "VGLIPR":
                        result = src.GenLiabInsProofReq;
                        break;
                    case "VGLRPC":
                        result = src.GenLiabInsReqPerCommitment;
                        break;
                    case "VGLICMP":
                        result = src.GLInsCompany;
                        break;
                    case "VGLIPOL":
                        result = src.GLInsPolicyNumber;
                        break;
                    case "VGLIRD":
                        // Boxing a nullable date with no value gives a plain null, not DBNull, so
                        // any storage layer that needs DBNull must convert it; the same holds for
                        // every nullable date column here.
                        result = src.GenLiabInsReceivedDt;
                        break;
                    case "VGLOVRD":
                        result = src.GenLiabInsOverride;
                        break;
                    case "VGLIEFF":
                        result = src.GLInsEffectiveDt;
                        break;
                    case "VGLIEXP":
                        result = src.GLInsExpirationDt;
                        break;
                    case "VGLILIM":
                        // The limit comes back as a boxed double, the same type SetField expects,
                        // so a value read here can be passed straight back to SetField.
                        result = src.GLInsLimit;
                        break;
                    case "VAIPR":
                        result = src.AutoInsProofReq;
                        break;
                    case "VAIRPC":
                        result = src.AutoInsRequirePerCommitment;
                        break;
                    case "VAICMP":
                        result = src.AutoInsCompany;
                        break;
                    case "VAIPOL":
                        result = src.AutoInsPolicyNum;
                        break;
                    case "VAIRD":
                        result = src.AutoInsReceivedDt;
                        break;
                    case "VAIOVRD":
                        result = src.AutoInsOverride;
                        break;
                    case "VAIEFF":
                        result = src.AutoInsEffectDt;
                        break;
                    case "VAIEXP":
                        result = src.AutoInsExpirDt;
                        break;
                    case "VAILIM":
                        result = src.AutoInsLimit;
                        break;
                    case "VWCIPR":
                        result = src.WorkCompInsProofReq;
                        break;
                    case "VWCRPC":
                        result = src.WorkCompRequirePerCommitment;
                        break;
                    case "VWCICMP":
                        result = src.WorkCompInsCmpany;
                        break;
                    case "VWCIPOL":
                        result = src.WorkCompPolicyNum;
                        break;
                    case "VWCRD":
                        result = src.WorkCompInsReceivedDt;
                        break;
                    case "VWCOVRD":
                        result = src.WorkCompInsOverride;
                        break;
                    case "VWCIEFF":
                        result = src.WorkCompEffectDt;
                        break;
                    case "VWCIEXP":
                        result = src.WorkCompExpirDt;
                        break;
                    case "VWCILIM":
                        result = src.WorkCompInsLimit;
                        break;
                    case "VUIPR":
                        result = src.UmbrellaInsProofReq;
                        break;
                    case "VUIRPC":
                        result = src.UmbRequirePerCommitment;
                        break;
                    case "VUICMP":
                        result = src.UmbrellaInsCompany;
                        break;
                    case "VUIPOL":
                        result = src.UmbInsPolicyNum;
                        break;
                    case "VUIRD":
                        result = src.UmbInsReceivedDt;
                        break;
                    case "VUOVRD":
                        result = src.UmbrellaInsOverride;
                        break;
                    case "VUIEFF":
                        result = src.UmbInsEffectiveDt;
                        break;
                    case "VUIEXP":
                        result = src.UmbInsExpirDt;
                        break;
                    case "VUILIM":
                        result = src.UmbrellaInsLimit;
                        break;
                    case "VCOMPID":
                        result = src.ABCompanyID;
                        break;
                    // Both stamp columns return the whole DateTimeStamp, date and time together,
                    // so a consumer must take the date part for VDSTMP and the time part for
                    // VTSTMP itself.
                    case "VDSTMP":
                        result = src.DateTimeStamp;
                        break;
                    case "VTSTMP":
                        result = src.DateTimeStamp;
                        break;
                    case "VM1IPR":
                        result = src.Miscellanes1InsPrfReq;
                        break;
                    case "VM1RPC":
                        result = src.Misclln1InsReqperCmp;
                        break;
                    case "VM1ICMP":
                        result = src.Miscellaneous1InsCmpny;
                        break;
                    case "VM1IPOL":
                        result = src.Miscellns1InsPolcyNum;
                        break;
                    case "VM1RD":
                        result = src.Miscellans1InsRecvdDt;
                        break;
                    case "VM1OVRD":
                        result = src.Miscellaneous1InsOvrrd;
                        break;
                    case "VM1IEFF":
                        result = src.Miscellns1InsEffctvDt;
                        break;
                    case "VM1IEXP":
                        result = src.Miscellanes1InsExprDt;
                        break;
                    case "VM1ILIM":
                        result = src.Miscellaneous1InsLimit;
                        break;
                    case "VM2IPR":
                        result = src.Miscellanes2InsPrfReq;
                        break;
                    case "VM2IRPC":
                        result = src.Misclln2InsReqperCmp;
                        break;
                    case "VM2ICMP":
                        result = src.Miscellaneous2InsCmpny;
                        break;
                    case "VM2IPOL":
                        result = src.Miscellns2InsPolcyNum;
                        break;
                    case "VM2IRD":
                        result = src.Miscellans2InsRecvdDt;
                        break;
                    case "VM2OVRD":
                        result = src.Miscellaneous2InsOvrrd;
                        break;
                    case "VM2IEFF":
                        result = src.Miscellns2InsEffctvDt;
                        break;
                    case "VM2IEXP":
                        result = src.Miscellanes2InsExprDt;
                        break;
                    case "VM2ILIM":
                        result = src.Miscellaneous2InsLimit;
                        break;
                }
            }

            // For value-type properties such as the bool flags, the short type and the double
            // limits, the result is a boxed copy, so changing it does not affect the object.
            return result;
        }

        #endregion

        #region IDataMapperNotesAndAttachments Members

        /// <summary>
        /// Returns the object's Links list, or null when dataObject is not IVendorInsuranceFlat;
        /// callers must handle null here, unlike GetNotes, which defaults to an empty string.
        /// </summary>
        public ArrayList GetLinks(object dataObject)
        {
            IVendorInsuranceFlat src = dataObject as IVendorInsuranceFlat;
            ArrayList result = null;
            if (src != null)
            {
                // Hands back whatever the Links property returns, which may itself be null when
                // the object has no links set.
                result = src.Links;
            }
            return result;
        }

        /// <summary>
        /// Returns the object's notes text, falling back to string.Empty for an object of another
        /// type, so a caller cannot tell a wrong type from an object whose notes are empty.
        /// </summary>
        public string GetNotes(object dataObject)
        {
            IVendorInsuranceFlat src = dataObject as IVendorInsuranceFlat;
            string result = string.Empty;
            if (src != null)
            {
                // If the Notes property holds null, that null replaces the empty default, so
                // callers can still receive null from this method.
                result = src.Notes;
            }
            return result;
        }

        /// <summary>
        /// Assigns the given list, null included, to the object's Links property; objects of any
        /// other type are left untouched with no error.
        /// </summary>
        public void SetLinks(object dataObject, ArrayList value)
        {
            IVendorInsuranceFlat src = dataObject as IVendorInsuranceFlat;
            if (src != null)
            {
                src.Links = value;
            }
        }

        /// <summary>
        /// Assigns the given text, null included, to the object's Notes property; like SetLinks, it
        /// does nothing for objects that are not IVendorInsuranceFlat.
        /// </summary>
        public void SetNotes(object dataObject, string value)
        {
            IVendorInsuranceFlat src = dataObject as IVendorInsuranceFlat;
            if (src != null)
            {
                src.Notes = value;
            }
        }

        #endregion
    }
}
