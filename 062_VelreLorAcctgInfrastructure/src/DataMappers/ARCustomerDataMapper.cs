/*
 * Translates between an ARCustomer entity and named fields of a Sage.Data.CRE record, so that a
 * generic reader or writer can fill or read the entity one field at a time. GetFields lists the
 * field names the mapper knows, and GetKeyFields names the key field. SetField copies a raw value
 * into the matching property and GetField reads it back out, both by switching on the same literal
 * names. BeginLoadData and EndLoadData bracket a load by forwarding to the entity when it
 * implements INotifyLoadData. The date-stamp and time-stamp fields share one DateTimeStamp
 * property, and each SetField call replaces only its own half.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using VelreLor.AccountingCore.Entities;



namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// The mapper declares no fields, so one instance can serve any number of entities, and every
    /// method gets the object it works on as an argument. The names in GetFields, the cases in
    /// SetField and the cases in GetField must stay in step, because a name present in one and
    /// missing from another is skipped without any error.
    /// </summary>
    public class ARCustomerDataMapper : IDataMapper
    {
        #region IDataMapper Members

        /// <summary>
        /// Signals the start of a batch of SetField calls. An object that does not implement
        /// INotifyLoadData, including null, gets no call and raises no error, so callers can
        /// bracket every load without checking the type first.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            // The as cast yields null instead of throwing when dataObject is another type or is
            // null, and the test below relies on that.
            INotifyLoadData notify = dataObject as INotifyLoadData;
            if (notify != null)
            {
                notify.BeginLoadData();
            }
        }

        /// <summary>
        /// Counterpart to BeginLoadData, called once the fields have been set. It uses the same
        /// as-cast test, so a non-notifying or null object is again ignored, and nothing here
        /// checks that the two calls were paired.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            INotifyLoadData notify = dataObject as INotifyLoadData;
            if (notify != null)
            {
                notify.EndLoadData();
            }
        }

        /// <summary>
        /// Returns the field names the mapper can read and write, in a fixed order. A new List is
        /// built on every call, so a caller may change the returned list without affecting later
        /// calls. Each name must match a case in SetField and GetField character for character,
        /// including spellings such as CBCIY and CCLTD10, or that field is passed over without
        /// error.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            // CDSTAMP and CTSTAMP are the last two names, and both map onto the single
            // DateTimeStamp property; SetField shows how the two halves are combined.
            return new List<string>() { "CUST", "CNAME", "CTYPEA", "CTRADE", "CAKEY1", "CAKEY2", "CADD1", "CADD2", "CADD3", "CADD4", "CCITY", "CSTATE", "CZIP", "CPHONE", "CFAX", "CEMAIL", "CESTDT", "CSTATUS", "CGLPREF", "CDAYDUE", "CSNDSTM", "CCLPORQ", "CHISTOT", "CCRDLMT", "CCRDRTG", "CCONT1", "CCONT2", "CCONT3", "CCONT4", "CCONT5", "CCONT6", "CCONT7", "CCONT8", "CCONT9", "CCONT10", "CBADD1", "CBADD2", "CBADD3", "CBADD4", "CBCIY", "CBSTATE", "CBZIP", "CBEMAIL", "CBCONT", "CINVFMT", "CSMIFMT", "CBFREQA", "CRETG", "CLSTINT", "CLSTINN", "CFCXMPT", "CFCRT", "CFCPERC", "CFCFLAT", "CRATEL", "CRATEM", "CRATES", "CRATEE", "CRATEO", "CRATET", "CMARKTB", "CADDTB", "CDISCNT", "CTXGRTB", "CTXGR", "CTXGRPL", "CTXGRPM", "CTXGRPS", "CTXGRPE", "CTXGRPO", "CTXGRPT", "CRCERT", "CABN", "CCLST1", "CCLSTD1", "CCLST2", "CCLSTD2", "CCLST3", "CCLSTD3", "CCLST4", "CCLSTD4", "CCLST5", "CCLSTD5", "CCLST6", "CCLSTD6", "CCLST7", "CCLSTD7", "CCLST8", "CCLSTD8", "CCLST9", "CCLSTD9", "CCLST10", "CCLTD10", "CTEXT1", "CTEXT2", "CTEXT3", "CTEXT4", "CTEXT5", "CTEXT6", "CGENDAT", "CGENSEQ", "CCOMPID", "COSTAMP", "CDSTAMP", "CTSTAMP" };
        }

        /// <summary>
        /// Returns the field names that make up the numbered key. Only key 0 is handled, and it
        /// consists of CUST alone. Any other number, negative ones included, throws
        /// NotImplementedException, so callers must not probe for further keys without catching it.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> keyFields = new List<string>();
            if (keyNum == 0)
            {
                // CUST is the same name that SetField stores into the Customer property.
                keyFields.Add("CUST");
            }
            else
            {
                // Because this throws instead of returning an empty list, a caller never receives
                // a key with no fields.
                throw new NotImplementedException();
            }
            return keyFields;
        }

        /// <summary>
        /// Copies one raw field value into the matching ARCustomer property. If dataObject is not
        /// an ARCustomer, or is null, nothing happens. An unrecognised fieldName falls to the
        /// default case and is ignored, so the caller gets no signal that a value was dropped. The
        /// casts are unboxing casts, so value must already be boxed as exactly the property's type;
        /// for example, a boxed Int32 for CSTATUS throws InvalidCastException instead of being
        /// converted.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            ARCustomer entity = dataObject as ARCustomer;
            if (entity != null)
            {
                // A switch on a string compares ordinally and case-sensitively, so "cust" would
                // not match the CUST case.
                switch (fieldName)
                {
                    case "CUST":
                        // A string cast accepts null and stores null, but DBNull is not a string
                        // and throws InvalidCastException; the same holds for every string field
                        // below.
                        entity.Customer = (string)value;
                        break;
                    case "CNAME":
                        entity.Name = (string)value;
                        break;
                    case "CTYPEA":
                        entity.CustomerType = (string)value;
                        break;
                    case "CTRADE":
                        entity.Trade = (string)value;
                        break;
                    case "CAKEY1":
                        entity.Key1 = (string)value;
                        break;
                    case "CAKEY2":
                        entity.Key2 = (string)value;
                        break;
                    case "CADD1":
                        entity.Address1 = (string)value;
                        break;
                    case "CADD2":
                        entity.Address2 = (string)value;
                        break;
                    case "CADD3":
                        entity.Address3 = (string)value;
                        break;
                    case "CADD4":
                        entity.Address4 = (string)value;
                        break;
                    case "CCITY":
                        entity.City = (string)value;
                        break;
                    case "CSTATE":
                        entity.State = (string)value;
                        break;
                    case "CZIP":
                        entity.ZIPCode = (string)value;
                        break;
                    case "CPHONE":
                        entity.Telephone = (string)value;
                        break;
                    case "CFAX":
                        entity.Fax = (string)value;
                        break;
                    case "CEMAIL":
                        entity.EmailAddress = (string)value;
                        break;
                    case "CESTDT":
                        // Only the date fields test for DBNull, turning a database null into a
                        // null DateTime?. Otherwise the cast unboxes a boxed DateTime into the
                        // nullable property, and a plain null reference also ends up as null
                        // through this branch.
                        if (value is DBNull)
                        {
                            entity.DateEstablished = null;
                        }
                        else
                        {
                            entity.DateEstablished = (DateTime?)value;
                        }
                        break;
                    case "CSTATUS":
                        // Status, like CHISTOT and CFCRT, must arrive boxed as Int16; DBNull, or a
                        // value boxed as any other integer type, throws InvalidCastException.
                        entity.Status = (Int16)value;
                        break;
                    case "CGLPREF":
                        entity.GLPrefix = (string)value;
                        break;
                    case "CDAYDUE":
                        // An unsigned 16-bit field, like CGENSEQ, so the value must be boxed as
                        // UInt16; a boxed Int32 holding 30, for example, still fails the cast.
                        entity.DaysBeforeDue = (UInt16)value;
                        break;
                    case "CSNDSTM":
                        // Boolean flags, here and for CCLPORQ, CFCXMPT and the CCLSTn checklist
                        // fields, require a boxed bool. Unboxing a null reference throws
                        // NullReferenceException, and unboxing DBNull throws InvalidCastException.
                        entity.SendStatement = (bool)value;
                        break;
                    case "CCLPORQ":
                        entity.PORequired = (bool)value;
                        break;
                    case "CHISTOT":
                        entity.TrackHistoryTotals = (Int16)value;
                        break;
                    case "CCRDLMT":
                        // Money and rate fields (CCRDLMT, CRETG, CFCPERC, CFCFLAT, CDISCNT) are
                        // held as double and must arrive boxed as double, so a boxed decimal
                        // throws InvalidCastException.
                        entity.CreditLimit = (double)value;
                        break;
                    case "CCRDRTG":
                        entity.CreditRating = (string)value;
                        break;
                    case "CCONT1":
                        entity.Contact1 = (string)value;
                        break;
                    case "CCONT2":
                        entity.Contact2 = (string)value;
                        break;
                    case "CCONT3":
                        entity.Contact3 = (string)value;
                        break;
                    case "CCONT4":
                        entity.Contact4 = (string)value;
                        break;
                    case "CCONT5":
                        entity.Contact5 = (string)value;
                        break;
                    case "CCONT6":
                        entity.Contact6 = (string)value;
                        break;
                    case "CCONT7":
                        entity.Contact7 = (string)value;
                        break;
                    case "CCONT8":
                        entity.Contact8 = (string)value;
                        break;
                    case "CCONT9":
                        entity.Contact9 = (string)value;
                        break;
                    case "CCONT10":
                        entity.Contact10 = (string)value;
                        break;
                    case "CBADD1":
                        entity.BillingAddress1 = (string)value;
                        break;
                    case "CBADD2":
                        entity.BillingAddress2 = (string)value;
                        break;
                    case "CBADD3":
                        entity.BillingAddress3 = (string)value;
                        break;
                    case "CBADD4":
                        entity.BillingAddress4 = (string)value;
                        break;
                    // CBCIY is matched exactly as written, and it has to agree with the entry in
                    // GetFields and the case in GetField.
                    case "CBCIY":
                        entity.BillingCity = (string)value;
                        break;
                    case "CBSTATE":
                        entity.BillingState = (string)value;
                        break;
                    case "CBZIP":
                        entity.BillingZIPCode = (string)value;
                        break;
                    case "CBEMAIL":
                        entity.BillingEmailAddress = (string)value;
                        break;
                    case "CBCONT":
                        entity.BillingContact = (string)value;
                        break;
                    case "CINVFMT":
                        entity.InvoiceFormat = (string)value;
                        break;
                    case "CSMIFMT":
                        entity.SMInvoiceFormat = (string)value;
                        break;
                    case "CBFREQA":
                        entity.BillingFreq = (string)value;
                        break;
                    case "CRETG":
                        entity.Retainage = (double)value;
                        break;
                    case "CLSTINT":
                        entity.AutoText = (string)value;
                        break;
                    case "CLSTINN":
                        // LastAutoNumber is a 32-bit unsigned value, so the incoming object must
                        // be boxed as UInt32.
                        entity.LastAutoNumber = (UInt32)value;
                        break;
                    case "CFCXMPT":
                        entity.ExemptfromFinanceCharg = (bool)value;
                        break;
                    case "CFCRT":
                        entity.FinanceChargeRateType = (Int16)value;
                        break;
                    case "CFCPERC":
                        entity.FinanceChargePrcntgRat = (double)value;
                        break;
                    case "CFCFLAT":
                        entity.FinanceChargeFlatRate = (double)value;
                        break;
                    case "CRATEL":
                        entity.LaborRateTable = (string)value;
                        break;
                    case "CRATEM":
                        entity.MaterialRateTable = (string)value;
                        break;
                    case "CRATES":
                        entity.SubcontractRateTable = (string)value;
                        break;
                    case "CRATEE":
                        entity.EquipmentRateTable = (string)value;
                        break;
                    case "CRATEO":
                        entity.OverheadRateTable = (string)value;
                        break;
                    case "CRATET":
                        entity.OtherRateTable = (string)value;
                        break;
                    case "CMARKTB":
                        entity.MarkupTable = (string)value;
                        break;
                    case "CADDTB":
                        entity.AddonTable = (string)value;
                        break;
                    case "CDISCNT":
                        entity.Discount = (double)value;
                        break;
                    case "CTXGRTB":
                        entity.TotalBilledExemptStats = (string)value;
                        break;
                    case "CTXGR":
                        entity.TaxGroup = (string)value;
                        break;
                    case "CTXGRPL":
                        entity.LaborExemptStatus = (string)value;
                        break;
                    case "CTXGRPM":
                        entity.MaterialExemptStatus = (string)value;
                        break;
                    case "CTXGRPS":
                        entity.SubcontractExemptStatus = (string)value;
                        break;
                    case "CTXGRPE":
                        entity.EquipmentExemptStatus = (string)value;
                        break;
                    case "CTXGRPO":
                        entity.OverheadExemptStatus = (string)value;
                        break;
                    case "CTXGRPT":
                        entity.OtherExemptStatus = (string)value;
                        break;
                    case "CRCERT":
                        entity.ResaleCert = (string)value;
                        break;
                    case "CABN":
                        entity.ABN = (string)value;
                        break;
                    // Checklist entries come in pairs of a bool flag and a nullable date. The flag
                    // and its date are set by separate calls and are never cross-checked, so a set
                    // flag may sit beside a null date, or the reverse.
                    case "CCLST1":
                        entity.Checklist1 = (bool)value;
                        break;
                    case "CCLSTD1":
                        if (value is DBNull)
                        {
                            entity.Checklist1Date = null;
                        }
                        else
                        {
                            entity.Checklist1Date = (DateTime?)value;
                        }
                        break;
                    case "CCLST2":
                        entity.Checklist2 = (bool)value;
                        break;
                    case "CCLSTD2":
                        if (value is DBNull)
                        {
                            entity.Checklist2Date = null;
                        }
                        else
                        {
                            entity.Checklist2Date = (DateTime?)value;
                        }
                        break;
                    case "CCLST3":
                        entity.Checklist3 = (bool)value;
                        break;
                    case "CCLSTD3":
                        if (value is DBNull)
                        {
                            entity.Checklist3Date = null;
                        }
                        else
                        {
                            entity.Checklist3Date = (DateTime?)value;
                        }
                        break;
                    case "CCLST4":
                        entity.Checklist4 = (bool)value;
                        break;
                    case "CCLSTD4":
                        if (value is DBNull)
                        {
                            entity.Checklist4Date = null;
                        }
                        else
                        {
                            entity.Checklist4Date = (DateTime?)value;
                        }
                        break;
                    case "CCLST5":
                        entity.Checklist5 = (bool)value;
                        break;
                    case "CCLSTD5":
                        if (value is DBNull)
                        {
                            entity.Checklist5Date = null;
                        }
                        else
                        {
                            entity.Checklist5Date = (DateTime?)value;
                        }
                        break;
                    case "CCLST6":
                        entity.Checklist6 = (bool)value;
                        break;
                    case "CCLSTD6":
                        if (value is DBNull)
                        {
                            entity.Checklist6Date = null;
                        }
                        else
                        {
                            entity.Checklist6Date = (DateTime?)value;
                        }
                        break;
                    case "CCLST7":
                        entity.Checklist7 = (bool)value;
                        break;
                    case "CCLSTD7":
                        if (value is DBNull)
                        {
                            entity.Checklist7Date = null;
                        }
                        else
                        {
                            entity.Checklist7Date = (DateTime?)value;
                        }
                        break;
                    case "CCLST8":
                        entity.Checklist8 = (bool)value;
                        break;
                    case "CCLSTD8":
                        if (value is DBNull)
                        {
                            entity.Checklist8Date = null;
                        }
                        else
                        {
                            entity.Checklist8Date = (DateTime?)value;
                        }
                        break;
                    case "CCLST9":
                        entity.Checklist9 = (bool)value;
                        break;
                    case "CCLSTD9":
                        if (value is DBNull)
                        {
                            entity.Checklist9Date = null;
                        }
                        else
                        {
                            entity.Checklist9Date = (DateTime?)value;
                        }
                        break;
                    case "CCLST10":
                        entity.Checklist10 = (bool)value;
                        break;
                    // The tenth checklist date uses the name CCLTD10, not the CCLSTDn pattern of
                    // the first nine. A caller that builds names from that pattern will not reach
                    // this case.
                    case "CCLTD10":
                        if (value is DBNull)
                        {
                            entity.Checklist10Date = null;
                        }
                        else
                        {
                            entity.Checklist10Date = (DateTime?)value;
                        }
                        break;
                    case "CTEXT1":
                        entity.Text1 = (string)value;
                        break;
                    case "CTEXT2":
                        entity.Text2 = (string)value;
                        break;
                    case "CTEXT3":
                        entity.Text3 = (string)value;
                        break;
                    case "CTEXT4":
                        entity.Text4 = (string)value;
                        break;
                    case "CTEXT5":
                        entity.Text5 = (string)value;
                        break;
                    case "CTEXT6":
                        entity.Text6 = (string)value;
                        break;
                    // Same DBNull-to-null handling as the other date fields.
                    case "CGENDAT":
                        if (value is DBNull)
                        {
                            entity.LastGenerationDate = null;
                        }
                        else
                        {
                            entity.LastGenerationDate = (DateTime?)value;
                        }
                        break;
                    case "CGENSEQ":
                        // Like CDAYDUE, this must be boxed as UInt16.
                        entity.LastGenerationSeq = (UInt16)value;
                        break;
                    case "CCOMPID":
                        entity.ABCompanyID = (string)value;
                        break;
                    case "COSTAMP":
                        entity.OperatorStamp = (string)value;
                        break;

                    // The entity keeps date and time together in one DateTime. This case takes
                    // year, month and day from value and keeps the hour, minute and second already
                    // on the entity, while CTSTAMP does the opposite. Because each case preserves
                    // the other half, the two may arrive in either order. Example: the entity's
                    // time is 14:30:15 and value carries date D at midnight, so the result is D at
                    // 14:30:15.
                    case "CDSTAMP":
                        // The constructed DateTime drops milliseconds and has
                        // DateTimeKind.Unspecified whatever value's kind was. A DBNull value fails
                        // the DateTime cast and throws.
                        entity.DateTimeStamp = new DateTime(((DateTime)value).Year, ((DateTime)value).Month, ((DateTime)value).Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
                        break;
                    // Takes hour, minute and second from value and keeps the entity's existing
                    // date. If the stamp still holds default(DateTime) when this runs first, the
                    // date part stays that of DateTime.MinValue until CDSTAMP replaces it.
                    case "CTSTAMP":
                        entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, ((DateTime)value).Hour, ((DateTime)value).Minute, ((DateTime)value).Second);
                        break;
                    // Names not listed above, including any added to GetFields without a matching
                    // case here, are dropped without error.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Reads one property back as an object for the named field, the reverse of SetField.
        /// Value-type properties come back boxed as their own type (Int16, UInt16, UInt32, bool,
        /// double, DateTime). The result is null when dataObject is not an ARCustomer, when
        /// fieldName is not recognised, or when the property itself holds null, so a null return
        /// alone does not tell the caller which of these happened.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            ARCustomer entity = dataObject as ARCustomer;
            // Starting at null lets both the wrong-type path and the unknown-field path return
            // null through the single return at the end.
            object returnValue = null;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "CUST":
                        returnValue = entity.Customer;
                        break;
                    case "CNAME":
                        returnValue = entity.Name;
                        break;
                    case "CTYPEA":
                        returnValue = entity.CustomerType;
                        break;
                    case "CTRADE":
                        returnValue = entity.Trade;
                        break;
                    case "CAKEY1":
                        returnValue = entity.Key1;
                        break;
                    case "CAKEY2":
                        returnValue = entity.Key2;
                        break;
                    case "CADD1":
                        returnValue = entity.Address1;
                        break;
                    case "CADD2":
                        returnValue = entity.Address2;
                        break;
                    case "CADD3":
                        returnValue = entity.Address3;
                        break;
                    case "CADD4":
                        returnValue = entity.Address4;
                        break;
                    case "CCITY":
                        returnValue = entity.City;
                        break;
                    case "CSTATE":
                        returnValue = entity.State;
                        break;
                    case "CZIP":
                        returnValue = entity.ZIPCode;
                        break;
                    case "CPHONE":
                        returnValue = entity.Telephone;
                        break;
                    case "CFAX":
                        returnValue = entity.Fax;
                        break;
                    case "CEMAIL":
                        returnValue = entity.EmailAddress;
                        break;
                    case "CESTDT":
                        // Boxing a DateTime? with no value gives a null reference, not DBNull, so
                        // an empty date leaves here as null even though SetField expects DBNull
                        // for it on the way in. The same applies to the checklist dates and
                        // CGENDAT.
                        returnValue = entity.DateEstablished;
                        break;
                    case "CSTATUS":
                        returnValue = entity.Status;
                        break;
                    case "CGLPREF":
                        returnValue = entity.GLPrefix;
                        break;
                    case "CDAYDUE":
                        returnValue = entity.DaysBeforeDue;
                        break;
                    case "CSNDSTM":
                        returnValue = entity.SendStatement;
                        break;
                    case "CCLPORQ":
                        returnValue = entity.PORequired;
                        break;
                    case "CHISTOT":
                        returnValue = entity.TrackHistoryTotals;
                        break;
                    case "CCRDLMT":
                        returnValue = entity.CreditLimit;
                        break;
                    case "CCRDRTG":
                        returnValue = entity.CreditRating;
                        break;
                    case "CCONT1":
                        returnValue = entity.Contact1;
                        break;
                    case "CCONT2":
                        returnValue = entity.Contact2;
                        break;
                    case "CCONT3":
                        returnValue = entity.Contact3;
                        break;
                    case "CCONT4":
                        returnValue = entity.Contact4;
                        break;
                    case "CCONT5":
                        returnValue = entity.Contact5;
                        break;
                    case "CCONT6":
                        returnValue = entity.Contact6;
                        break;
                    case "CCONT7":
                        returnValue = entity.Contact7;
                        break;
                    case "CCONT8":
                        returnValue = entity.Contact8;
                        break;
                    case "CCONT9":
                        returnValue = entity.Contact9;
                        break;
                    case "CCONT10":
                        returnValue = entity.Contact10;
                        break;
                    case "CBADD1":
                        returnValue = entity.BillingAddress1;
                        break;
                    case "CBADD2":
                        returnValue = entity.BillingAddress2;
                        break;
                    case "CBADD3":
                        returnValue = entity.BillingAddress3;
                        break;
                    case "CBADD4":
                        returnValue = entity.BillingAddress4;
                        break;
                    case "CBCIY":
                        returnValue = entity.BillingCity;
                        break;
                    case "CBSTATE":
                        returnValue = entity.BillingState;
                        break;
                    case "CBZIP":
                        returnValue = entity.BillingZIPCode;
                        break;
                    case "CBEMAIL":
                        returnValue = entity.BillingEmailAddress;
                        break;
                    case "CBCONT":
                        returnValue = entity.BillingContact;
                        break;
                    case "CINVFMT":
                        returnValue = entity.InvoiceFormat;
                        break;
                    case "CSMIFMT":
                        returnValue = entity.SMInvoiceFormat;
                        break;
                    case "CBFREQA":
                        returnValue = entity.BillingFreq;
                        break;
                    case "CRETG":
                        returnValue = entity.Retainage;
                        break;
                    case "CLSTINT":
                        returnValue = entity.AutoText;
                        break;
                    case "CLSTINN":
                        returnValue = entity.LastAutoNumber;
                        break;
                    case "CFCXMPT":
                        returnValue = entity.ExemptfromFinanceCharg;
                        break;
                    case "CFCRT":
                        returnValue = entity.FinanceChargeRateType;
                        break;
                    case "CFCPERC":
                        returnValue = entity.FinanceChargePrcntgRat;
                        break;
                    case "CFCFLAT":
                        returnValue = entity.FinanceChargeFlatRate;
                        break;
                    case "CRATEL":
                        returnValue = entity.LaborRateTable;
                        break;
                    case "CRATEM":
                        returnValue = entity.MaterialRateTable;
                        break;
                    case "CRATES":
                        returnValue = entity.SubcontractRateTable;
                        break;
                    case "CRATEE":
                        returnValue = entity.EquipmentRateTable;
                        break;
                    case "CRATEO":
                        returnValue = entity.OverheadRateTable;
                        break;
                    case "CRATET":
                        returnValue = entity.OtherRateTable;
                        break;
                    case "CMARKTB":
                        returnValue = entity.MarkupTable;
                        break;
                    case "CADDTB":
                        returnValue = entity.AddonTable;
                        break;
                    case "CDISCNT":
                        returnValue = entity.Discount;
                        break;
                    case "CTXGRTB":
                        returnValue = entity.TotalBilledExemptStats;
                        break;
                    case "CTXGR":
                        returnValue = entity.TaxGroup;
                        break;
                    case "CTXGRPL":
                        returnValue = entity.LaborExemptStatus;
                        break;
                    case "CTXGRPM":
                        returnValue = entity.MaterialExemptStatus;
                        break;
                    case "CTXGRPS":
                        returnValue = entity.SubcontractExemptStatus;
                        break;
                    case "CTXGRPE":
                        returnValue = entity.EquipmentExemptStatus;
                        break;
                    case "CTXGRPO":
                        returnValue = entity.OverheadExemptStatus;
                        break;
                    case "CTXGRPT":
                        returnValue = entity.OtherExemptStatus;
                        break;
                    case "CRCERT":
                        returnValue = entity.ResaleCert;
                        break;
                    case "CABN":
                        returnValue = entity.ABN;
                        break;
                    case "CCLST1":
                        returnValue = entity.Checklist1;
                        break;
                    case "CCLSTD1":
                        returnValue = entity.Checklist1Date;
                        break;
                    case "CCLST2":
                        returnValue = entity.Checklist2;
                        break;
                    case "CCLSTD2":
                        returnValue = entity.Checklist2Date;
                        break;
                    case "CCLST3":
                        returnValue = entity.Checklist3;
                        break;
                    case "CCLSTD3":
                        returnValue = entity.Checklist3Date;
                        break;
                    case "CCLST4":
                        returnValue = entity.Checklist4;
                        break;
                    case "CCLSTD4":
                        returnValue = entity.Checklist4Date;
                        break;
                    case "CCLST5":
                        returnValue = entity.Checklist5;
                        break;
                    case "CCLSTD5":
                        returnValue = entity.Checklist5Date;
                        break;
                    case "CCLST6":
                        returnValue = entity.Checklist6;
                        break;
                    case "CCLSTD6":
                        returnValue = entity.Checklist6Date;
                        break;
                    case "CCLST7":
                        returnValue = entity.Checklist7;
                        break;
                    case "CCLSTD7":
                        returnValue = entity.Checklist7Date;
                        break;
                    case "CCLST8":
                        returnValue = entity.Checklist8;
                        break;
                    case "CCLSTD8":
                        returnValue = entity.Checklist8Date;
                        break;
                    case "CCLST9":
                        returnValue = entity.Checklist9;
                        break;
                    case "CCLSTD9":
                        returnValue = entity.Checklist9Date;
                        break;
                    case "CCLST10":
                        returnValue = entity.Checklist10;
                        break;
                    case "CCLTD10":
                        returnValue = entity.Checklist10Date;
                        break;
                    case "CTEXT1":
                        returnValue = entity.Text1;
                        break;
                    case "CTEXT2":
                        returnValue = entity.Text2;
                        break;
                    case "CTEXT3":
                        returnValue = entity.Text3;
                        break;
                    case "CTEXT4":
                        returnValue = entity.Text4;
                        break;
                    case "CTEXT5":
                        returnValue = entity.Text5;
                        break;
                    case "CTEXT6":
                        returnValue = entity.Text6;
                        break;
                    case "CGENDAT":
                        returnValue = entity.LastGenerationDate;
                        break;
                    case "CGENSEQ":
                        returnValue = entity.LastGenerationSeq;
                        break;
                    case "CCOMPID":
                        returnValue = entity.ABCompanyID;
                        break;
                    case "COSTAMP":
                        returnValue = entity.OperatorStamp;
                        break;

                    // Both stamp names return the whole DateTimeStamp, date and time together, and
                    // neither strips the other half. Passing either result back through SetField
                    // under the same name restores only that name's half.
                    case "CDSTAMP":
                        returnValue = entity.DateTimeStamp;
                        break;
                    case "CTSTAMP":
                        returnValue = entity.DateTimeStamp;
                        break;

                    // Unknown names leave returnValue at null.
                    default:
                        break;
                }
            }
            return returnValue;
        }
        #endregion
    }
}
