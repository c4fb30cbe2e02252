/*
 * Maps between named fields of a flat commitment insurance record and the properties of an
 * ICommitmentInsuranceFlat object, so generic load and save code can move values in and out by
 * name. Each field name joins an S prefix, a group code (WC, AT, GL, UM, M1, M2), and a suffix for
 * company, policy, effective and expiry dates, limit, required flag, received flag, received date,
 * received-by and override. GetFields lists the names, SetField writes typed values, GetField
 * reads them back, and SUB is the only key. Begin and EndLoadData forward to the object, while
 * notes and links are read and written apart from the named fields.
 */
namespace VelreLor.Accounting.DAL
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using VelreLor.Accounting.Domain;
    using Sage.Data.CRE;

    /// <summary>
    /// Holds no state, so one instance can serve any number of records. The methods that take a
    /// data object cast it with `as` and quietly do nothing, or return null or empty, when it is
    /// not the expected type.
    /// </summary>
    public class CommitmentInsuranceFlatDataMapper : IDataMapper, IDataMapperNotesAndAttachments
    {
        /// <summary>
        /// Forwards the start of a load to the data object when it implements INotifyLoadData. Any
        /// other object, including null, is ignored without error.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            // `as` gives null instead of throwing, which is what lets non-notifying objects pass
            // through.
            INotifyLoadData data = dataObject as INotifyLoadData;
            if (data != null)
            {
                data.BeginLoadData();
            }
        }

        /// <summary>
        /// Counterpart of BeginLoadData with the same forwarding and no-op rules. This mapper does
        /// not check that the two calls are paired, so the caller must match them.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            INotifyLoadData data = dataObject as INotifyLoadData;
            if (data != null)
            {
                data.EndLoadData();
            }
        }

        /// <summary>
        /// Builds a new list on every call, so a caller may change the returned list without
        /// affecting later calls. SetField and GetField recognise the names listed here, and any
        /// other name is ignored by both.
        /// </summary>
        public IEnumerable<string> GetFields() => 
            new List<string> { 
                "SUB", "SDESC", "SVENDOR", "SJOB", "SWCCO", "SWCPR", "SWCPCY", "SWCEFFD", "SWCEXPD", "SWCLIM", "SWCRCVD", "SWCRECD", "SWCRECB", "SWCOVRD", "SATCO", "SATPR", "SATPCY", "SATEFFD", "SATEXPD", "SATLIM", "SATRCVD", "SATRECD", "SATRECB", "SATOVRD", "SGLCO", "SGLPR", "SGLPCY", "SGLEFFD", "SGLEXPD", "SGLLIM", "SGLRCVD", "SGLRECD", "SGLRECB", "SGLOVRD", "SUMCO", "SUMPR", "SUMPCY", "SUMEFFD", "SUMEXPD", "SUMLIM", "SUMRCVD", "SUMRECD", "SUMRECB", "SUMOVRD", 
                "SM1CO", "SM1PR", "SM1PCY", "SM1EFFD", "SM1EXPD", "SM1LIM", "SM1RCVD", "SM1RECD", "SM1RECB", "SM1OVRD", "SM2CO", "SM2PR", "SM2PCY", "SM2EFFD", "SM2EXPD", "SM2LIM", "SM2RCVD", "SM2RECD", "SM2RECB", "SM2OVRD", "SDSTAMP", "STSTAMP", "SM1CO", "SM1EFFD", "SM1EXPD", "SM1LIM", "SM1OVRD", "SM1PCY", "SM1RECD", "SM1RCVD", "SM1RECB", "SM1PR", "SM2CO", 
                "SM2EFFD", "SM2EXPD", "SM2LIM", "SM2OVRD", "SM2PCY", "SM2RECD", "SM2RCVD", "SM2RECB", "SM2PR"
             };

        /// <summary>
        /// Only key number 0 is supported. Its key is the single field SUB, which SetField and
        /// GetField map to Commitment.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> keyFields = new List<string> { "SUB" };
            // Any key number other than zero throws NotImplementedException. The list built above
            // is then never returned.
            if (keyNum != 0)
            {
                throw new NotImplementedException();
            }
            return keyFields;
        }

        /// <summary>
        /// Writes one named value onto the record by unboxing or casting it to the property's type.
        /// An unknown field name, or a data object that is not an ICommitmentInsuranceFlat, leaves
        /// everything unchanged and raises no error.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // The cast comes first, so a wrong object type is filtered out before any field name
            // is looked at.
            ICommitmentInsuranceFlat flat = dataObject as ICommitmentInsuranceFlat;
            if (flat != null)
            {
                // Each case returns straight away, so exactly one property is set per call. Names
                // with no case fall out of the switch and are ignored.
                switch (fieldName)
                {
                    // The text fields use a reference cast, so null is accepted and stored as
                    // null. A DBNull or any non-string value throws InvalidCastException.
                    case "SUB":
                    {
                        flat.Commitment = (string) value;
                        return;
                    }
                    case "SDESC":
                    {
                        flat.Description = (string) value;
                        return;
                    }
                    case "SVENDOR":
                    {
                        flat.Vendor = (string) value;
                        return;
                    }
                    case "SJOB":
                    {
                        flat.Job = (string) value;
                        return;
                    }
                    case "SWCCO":
                    {
                        flat.WorkersCompCompany = (string) value;
                        return;
                    }
                    case "SWCPCY":
                    {
                        flat.WorkersCompPolicy = (string) value;
                        return;
                    }
                    // Each date field treats DBNull as "no date" and stores null. GetType is
                    // called on the value, so the value itself must never be a null reference
                    // here, or a NullReferenceException is thrown.
                    case "SWCEFFD":
                    {
                        if (value.GetType() == typeof(DBNull))
                        {
                            flat.WorkersCompEffDate = null;
                            return;
                        }
                        // A boxed DateTime unboxes directly into DateTime?. Any other boxed type,
                        // such as a string holding a date, throws InvalidCastException.
                        flat.WorkersCompEffDate = (DateTime?) value;
                        return;
                    }
                    case "SWCEXPD":
                    {
                        if (value.GetType() == typeof(DBNull))
                        {
                            flat.WorkersCompExpDate = null;
                            return;
                        }
                        flat.WorkersCompExpDate = (DateTime?) value;
                        return;
                    }
                    case "SWCLIM":
                    {
                        // Unboxing needs an exact boxed double. A boxed decimal, float or int
                        // throws InvalidCastException rather than being converted, and DBNull also
                        // throws because the limit fields have no null check.
                        flat.WorkersCompLimit = (double) value;
                        return;
                    }
                    // The PR suffix maps to the Required flag. The flag fields unbox to bool, so
                    // the value must be a boxed bool; DBNull or an integer such as 1 throws.
                    case "SWCPR":
                    {
                        flat.WorkersCompRequired = (bool) value;
                        return;
                    }
                    case "SWCRCVD":
                    {
                        flat.WorkersCompReceived = (bool) value;
                        return;
                    }
                    // The received-date property for the workers' comp group uses the WorkComp
                    // spelling, unlike its sibling properties. Its null handling is the same as
                    // the other date fields.
                    case "SWCRECD":
                    {
                        if (value.GetType() == typeof(DBNull))
                        {
                            flat.WorkCompReceivedDate = null;
                            return;
                        }
                        flat.WorkCompReceivedDate = (DateTime?) value;
                        return;
                    }
                    // RECB is the received-by text. It accepts null like the other string fields,
                    // but not DBNull.
                    case "SWCRECB":
                    {
                        flat.WorkersCompReceivedBy = (string) value;
                        return;
                    }
                    case "SWCOVRD":
                    {
                        flat.WorkersCompOverride = (bool) value;
                        return;
                    }
                    // The automobile, general liability, umbrella and two miscellaneous groups
                    // repeat the workers' comp pattern case for case. Only the target property
                    // names change, and some of those are abbreviated.
                    case "SATCO":
                    {
                        flat.AutomobileCompany = (string) value;
                        return;
                    }
                    case "SATPCY":
                    {
                        flat.AutomobilePolicy = (string) value;
                        return;
                    }
                    case "SATEFFD":
                    {
                        if (value.GetType() == typeof(DBNull))
                        {
                            flat.AutomobileEffectiveDate = null;
                            return;
                        }
                        flat.AutomobileEffectiveDate = (DateTime?) value;
                        return;
                    }
                    case "SATEXPD":
                    {
                        if (value.GetType() == typeof(DBNull))
                        {
                            flat.AutomobileExpDate = null;
                            return;
                        }
                        flat.AutomobileExpDate = (DateTime?) value;
                        return;
                    }
                    case "SATLIM":
                    {
                        flat.AutomobileLimit = (double) value;
                        return;
                    }
                    case "SATPR":
                    {
                        flat.AutomobileRequired = (bool) value;
                        return;
                    }
                    case "SATRCVD":
                    {
                        flat.AutomobileReceived = (bool) value;
                        return;
                    }
                    case "SATRECD":
                    {
                        if (value.GetType() == typeof(DBNull))
                        {
                            flat.AutomobileReceivedDate = null;
                            return;
                        }
                        flat.AutomobileReceivedDate = (DateTime?) value;
                        return;
                    }
                    case "SATRECB":
                    {
                        flat.AutomobileReceivedBy = (string) value;
                        return;
                    }
                    case "SATOVRD":
                    {
                        flat.AutomobileOverride = (bool) value;
                        return;
                    }
                    case "SGLCO":
                    {
                        flat.GeneralLiabilityCompany = (string) value;
                        return;
                    }
                    case "SGLPCY":
                    {
                        flat.GeneralLiabilityPolicy = (string) value;
                        return;
                    }
                    case "SGLEFFD":
                    {
                        if (value.GetType() == typeof(DBNull))
                        {
                            flat.GenLiabilityEffDate = null;
                            return;
                        }
                        flat.GenLiabilityEffDate = (DateTime?) value;
                        return;
                    }
                    case "SGLEXPD":
                    {
                        if (value.GetType() == typeof(DBNull))
                        {
                            flat.GenLiabilityExpDate = null;
                            return;
                        }
                        flat.GenLiabilityExpDate = (DateTime?) value;
                        return;
                    }
                    case "SGLLIM":
                    {
                        flat.GeneralLiabilityLimit = (double) value;
                        return;
                    }
                    case "SGLPR":
                    {
                        flat.GenLiabilityRequired = (bool) value;
                        return;
                    }
                    case "SGLRCVD":
                    {
                        flat.GenLiabilityReceived = (bool) value;
                        return;
                    }
                    case "SGLRECD":
                    {
                        if (value.GetType() == typeof(DBNull))
                        {
                            flat.GenLiabReceivedDate = null;
                            return;
                        }
                        flat.GenLiabReceivedDate = (DateTime?) value;
                        return;
                    }
                    case "SGLRECB":
                    {
                        flat.GenLiabReceivedBy = (string) value;
                        return;
                    }
                    case "SGLOVRD":
                    {
                        flat.GenLiabilityOverride = (bool) value;
                        return;
                    }
                    case "SUMCO":
                    {
                        flat.UmbrellaCompany = (string) value;
                        return;
                    }
                    case "SUMPCY":
                    {
                        flat.UmbrellaPolicy = (string) value;
                        return;
                    }
                    case "SUMEFFD":
                    {
                        if (value.GetType() == typeof(DBNull))
                        {
                            flat.UmbrellaEffectiveDate = null;
                            return;
                        }
                        flat.UmbrellaEffectiveDate = (DateTime?) value;
                        return;
                    }
                    case "SUMEXPD":
                    {
                        if (value.GetType() == typeof(DBNull))
                        {
                            flat.UmbrellaExpirationDate = null;
                            return;
                        }
                        flat.UmbrellaExpirationDate = (DateTime?) value;
                        return;
                    }
                    case "SUMLIM":
                    {
                        flat.UmbrellaLimit = (double) value;
                        return;
                    }
                    case "SUMPR":
                    {
                        flat.UmbrellaRequired = (bool) value;
                        return;
                    }
                    case "SUMRCVD":
                    {
                        flat.UmbrellaReceived = (bool) value;
                        return;
                    }
                    case "SUMRECD":
                    {
                        if (value.GetType() == typeof(DBNull))
                        {
                            flat.UmbrellaReceivedDate = null;
                            return;
                        }
                        flat.UmbrellaReceivedDate = (DateTime?) value;
                        return;
                    }
                    case "SUMRECB":
                    {
                        flat.UmbrellaReceivedBy = (string) value;
                        return;
                    }
                    case "SUMOVRD":
                    {
                        flat.UmbrellaOverride = (bool) value;
                        return;
                    }
                    case "SM1CO":
                    {
                        flat.Miscellaneous1Company = (string) value;
                        return;
                    }
                    case "SM1PCY":
                    {
                        flat.Miscellaneous1Policy = (string) value;
                        return;
                    }
                    // The miscellaneous date properties have shortened names such as
                    // Miscellanes1EffectvDat. They must be used exactly as spelled, and they
                    // follow the same DBNull-to-null rule as every other date.
                    case "SM1EFFD":
                    {
                        if (value.GetType() == typeof(DBNull))
                        {
                            flat.Miscellanes1EffectvDat = null;
                            return;
                        }
                        flat.Miscellanes1EffectvDat = (DateTime?) value;
                        return;
                    }
                    case "SM1EXPD":
                    {
                        if (value.GetType() == typeof(DBNull))
                        {
                            flat.Miscellanes1ExpirtnDat = null;
                            return;
                        }
                        flat.Miscellanes1ExpirtnDat = (DateTime?) value;
                        return;
                    }
                    case "SM1LIM":
                    {
                        flat.Miscellaneous1Limit = (double) value;
                        return;
                    }
                    case "SM1PR":
                    {
                        flat.Miscellaneous1Required = (bool) value;
                        return;
                    }
                    case "SM1RCVD":
                    {
                        flat.Miscellaneous1Received = (bool) value;
                        return;
                    }
                    case "SM1RECD":
                    {
                        if (value.GetType() == typeof(DBNull))
                        {
                            flat.Miscellaneous1RecvdDat = null;
                            return;
                        }
                        flat.Miscellaneous1RecvdDat = (DateTime?) value;
                        return;
                    }
                    case "SM1RECB":
                    {
                        flat.Miscellaneous1RecvedBy = (string) value;
                        return;
                    }
                    case "SM1OVRD":
                    {
                        flat.Miscellaneous1Override = (bool) value;
                        return;
                    }
                    case "SM2CO":
                    {
                        flat.Miscellaneous2Company = (string) value;
                        return;
                    }
                    case "SM2PCY":
                    {
                        flat.Miscellaneous2Policy = (string) value;
                        return;
                    }
                    case "SM2EFFD":
                    {
                        if (value.GetType() == typeof(DBNull))
                        {
                            flat.Miscellanes2EffectvDat = null;
                            return;
                        }
                        flat.Miscellanes2EffectvDat = (DateTime?) value;
                        return;
                    }
                    case "SM2EXPD":
                    {
                        if (value.GetType() == typeof(DBNull))
                        {
                            flat.Miscellanes2ExpirtnDat = null;
                            return;
                        }
                        flat.Miscellanes2ExpirtnDat = (DateTime?) value;
                        return;
                    }
                    case "SM2LIM":
                    {
                        flat.Miscellaneous2Limit = (double) value;
                        return;
                    }
                    case "SM2PR":
                    {
                        flat.Miscellaneous2Required = (bool) value;
                        return;
                    }
                    case "SM2RCVD":
                    {
                        flat.Miscellaneous2Received = (bool) value;
                        return;
                    }
                    case "SM2RECD":
                    {
                        if (value.GetType() == typeof(DBNull))
                        {
                            flat.Miscellaneous2RecvdDat = null;
                            return;
                        }
                        flat.Miscellaneous2RecvdDat = (DateTime?) value;
                        return;
                    }
                    case "SM2RECB":
                    {
                        flat.Miscellaneous2RecvedBy = (string) value;
                        return;
                    }
                    case "SM2OVRD":
                    {
                        flat.Miscellaneous2Override = (bool) value;
                        return;
                    }
                    // The stored stamp is a single DateTime fed by two separate fields, SDSTAMP
                    // for the date and STSTAMP for the time. Each write replaces only its own half
                    // and keeps the other half from the current stamp, so the two may arrive in
                    // either order.
                    case "SDSTAMP":
                    {
                        // Unboxes to a non-nullable DateTime, so DBNull or null throws here. There
                        // is no DBNull check as there is for the insurance dates.
                        DateTime date = (DateTime) value;
                        // Takes year, month and day from the incoming value, and hour, minute and
                        // second from the existing stamp. For example, a stamp at 14:05:09 given a
                        // date value for day D becomes day D at 14:05:09. Milliseconds are
                        // dropped, and the constructor yields an Unspecified Kind.
                        flat.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, flat.DateTimeStamp.Hour, flat.DateTimeStamp.Minute, flat.DateTimeStamp.Second);
                        return;
                    }
                    // The time half is read from a full DateTime value whose own date part is
                    // thrown away.
                    case "STSTAMP":
                    {
                        DateTime time = (DateTime) value;
                        // Keeps the existing date and takes hour, minute and second from the
                        // incoming value. For example, an existing stamp on day D with an incoming
                        // time of 09:30:00 becomes day D at 09:30:00, whatever date the incoming
                        // value carried.
                        flat.DateTimeStamp = new DateTime(flat.DateTimeStamp.Year, flat.DateTimeStamp.Month, flat.DateTimeStamp.Day, time.Hour, time.Minute, time.Second);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Reads one named value from the record as a boxed object. The result is null when the
        /// object is not an ICommitmentInsuranceFlat, when the name is null, or when the name is
        /// not recognised, so null alone does not tell these cases apart.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            ICommitmentInsuranceFlat flat = dataObject as ICommitmentInsuranceFlat;
            // Starting from null means every unmatched path returns null without a separate
            // branch.
            object value = null;
            if (flat != null)
            {
                // Matching uses ordinal, case-sensitive string equality.
                if (fieldName != null)
                {
                    // The if-chain checks the names one by one in the same order as SetField's
                    // cases. Adding a field means adding it in both methods to keep reading and
                    // writing in step.
                    if (fieldName == "SUB")
                    {
                        value = flat.Commitment;
                    }
                    else if (fieldName == "SDESC")
                    {
                        value = flat.Description;
                    }
                    else if (fieldName == "SVENDOR")
                    {
                        value = flat.Vendor;
                    }
                    else if (fieldName == "SJOB")
                    {
                        value = flat.Job;
                    }
                    else if (fieldName == "SWCCO")
                    {
                        value = flat.WorkersCompCompany;
                    }
                    else if (fieldName == "SWCPCY")
                    {
                        value = flat.WorkersCompPolicy;
                    }
                    else if (fieldName == "SWCEFFD")
                    {
                        // A nullable date with no value boxes to a plain null reference, not
                        // DBNull. A caller copying values back through SetField must turn that
                        // null into DBNull first, since the date cases call GetType on the value.
                        value = flat.WorkersCompEffDate;
                    }
                    else if (fieldName == "SWCEXPD")
                    {
                        value = flat.WorkersCompExpDate;
                    }
                    else if (fieldName == "SWCLIM")
                    {
                        // The limits come back as boxed doubles and the flags as boxed bools, so
                        // they can be passed straight back to SetField without conversion.
                        value = flat.WorkersCompLimit;
                    }
                    else if (fieldName == "SWCPR")
                    {
                        value = flat.WorkersCompRequired;
                    }
                    else if (fieldName == "SWCRCVD")
                    {
                        value = flat.WorkersCompReceived;
                    }
                    else if (fieldName == "SWCRECD")
                    {
                        value = flat.WorkCompReceivedDate;
                    }
                    else if (fieldName == "SWCRECB")
                    {
                        value = flat.WorkersCompReceivedBy;
                    }
                    else if (fieldName == "SWCOVRD")
                    {
                        value = flat.WorkersCompOverride;
                    }
                    else if (fieldName == "SATCO")
                    {
                        value = flat.AutomobileCompany;
                    }
                    else if (fieldName == "SATPCY")
                    {
                        value = flat.AutomobilePolicy;
                    }
                    else if (fieldName == "SATEFFD")
                    {
                        value = flat.AutomobileEffectiveDate;
                    }
                    else if (fieldName == "SATEXPD")
                    {
                        value = flat.AutomobileExpDate;
                    }
                    else if (fieldName == "SATLIM")
                    {
                        value = flat.AutomobileLimit;
                    }
                    else if (fieldName == "SATPR")
                    {
                        value = flat.AutomobileRequired;
                    }
                    else if (fieldName == "SATRCVD")
                    {
                        value = flat.AutomobileReceived;
                    }
                    else if (fieldName == "SATRECD")
                    {
                        value = flat.AutomobileReceivedDate;
                    }
                    else if (fieldName == "SATRECB")
                    {
                        value = flat.AutomobileReceivedBy;
                    }
                    else if (fieldName == "SATOVRD")
                    {
                        value = flat.AutomobileOverride;
                    }
                    else if (fieldName == "SGLCO")
                    {
                        value = flat.GeneralLiabilityCompany;
                    }
                    else if (fieldName == "SGLPCY")
                    {
                        value = flat.GeneralLiabilityPolicy;
                    }
                    else if (fieldName == "SGLEFFD")
                    {
                        value = flat.GenLiabilityEffDate;
                    }
                    else if (fieldName == "SGLEXPD")
                    {
                        value = flat.GenLiabilityExpDate;
                    }
                    else if (fieldName == "SGLLIM")
                    {
                        value = flat.GeneralLiabilityLimit;
                    }
                    else if (fieldName == "SGLPR")
                    {
                        value = flat.GenLiabilityRequired;
                    }
                    else if (fieldName == "SGLRCVD")
                    {
                        value = flat.GenLiabilityReceived;
                    }
                    else if (fieldName == "SGLRECD")
                    {
                        value = flat.GenLiabReceivedDate;
                    }
                    else if (fieldName == "SGLRECB")
                    {
                        value = flat.GenLiabReceivedBy;
                    }
                    else if (fieldName == "SGLOVRD")
                    {
                        value = flat.GenLiabilityOverride;
                    }
                    else if (fieldName == "SUMCO")
                    {
                        value = flat.UmbrellaCompany;
                    }
                    else if (fieldName == "SUMPCY")
                    {
                        value = flat.UmbrellaPolicy;
                    }
                    else if (fieldName == "SUMEFFD")
                    {
                        value = flat.UmbrellaEffectiveDate;
                    }
                    else if (fieldName == "SUMEXPD")
                    {
                        value = flat.UmbrellaExpirationDate;
                    }
                    else if (fieldName == "SUMLIM")
                    {
                        value = flat.UmbrellaLimit;
                    }
                    else if (fieldName == "SUMPR")
                    {
                        value = flat.UmbrellaRequired;
                    }
                    else if (fieldName == "SUMRCVD")
                    {
                        value = flat.UmbrellaReceived;
                    }
                    else if (fieldName == "SUMRECD")
                    {
                        value = flat.UmbrellaReceivedDate;
                    }
                    else if (fieldName == "SUMRECB")
                    {
                        value = flat.UmbrellaReceivedBy;
                    }
                    else if (fieldName == "SUMOVRD")
                    {
                        value = flat.UmbrellaOverride;
                    }
                    else if (fieldName == "SM1CO")
                    {
                        value = flat.Miscellaneous1Company;
                    }
                    else if (fieldName == "SM1PCY")
                    {
                        value = flat.Miscellaneous1Policy;
                    }
                    else if (fieldName == "SM1EFFD")
                    {
                        value = flat.Miscellanes1EffectvDat;
                    }
                    else if (fieldName == "SM1EXPD")
                    {
                        value = flat.Miscellanes1ExpirtnDat;
                    }
                    else if (fieldName == "SM1LIM")
                    {
                        value = flat.Miscellaneous1Limit;
                    }
                    else if (fieldName == "SM1PR")
                    {
                        value = flat.Miscellaneous1Required;
                    }
                    else if (fieldName == "SM1RCVD")
                    {
                        value = flat.Miscellaneous1Received;
                    }
                    else if (fieldName == "SM1RECD")
                    {
                        value = flat.Miscellaneous1RecvdDat;
                    }
                    else if (fieldName == "SM1RECB")
                    {
                        value = flat.Miscellaneous1RecvedBy;
                    }
                    else if (fieldName == "SM1OVRD")
                    {
                        value = flat.Miscellaneous1Override;
                    }
                    else if (fieldName == "SM2CO")
                    {
                        value = flat.Miscellaneous2Company;
                    }
                    else if (fieldName == "SM2PCY")
                    {
                        value = flat.Miscellaneous2Policy;
                    }
                    else if (fieldName == "SM2EFFD")
                    {
                        value = flat.Miscellanes2EffectvDat;
                    }
                    else if (fieldName == "SM2EXPD")
                    {
                        value = flat.Miscellanes2ExpirtnDat;
                    }
                    else if (fieldName == "SM2LIM")
                    {
                        value = flat.Miscellaneous2Limit;
                    }
                    else if (fieldName == "SM2PR")
                    {
                        value = flat.Miscellaneous2Required;
                    }
                    else if (fieldName == "SM2RCVD")
                    {
                        value = flat.Miscellaneous2Received;
                    }
                    else if (fieldName == "SM2RECD")
                    {
                        value = flat.Miscellaneous2RecvdDat;
                    }
                    else if (fieldName == "SM2RECB")
                    {
                        value = flat.Miscellaneous2RecvedBy;
                    }
                    else if (fieldName == "SM2OVRD")
                    {
                        value = flat.Miscellaneous2Override;
                    }
                    else if (fieldName == "SDSTAMP")
                    {
                        // The date field returns the whole stamp, time included. The caller must
                        // take the Date part itself if it wants only the date.
                        value = flat.DateTimeStamp;
                    }
                    else if (fieldName == "STSTAMP")
                    {
                        // The time field also returns the whole stamp. Both names give the same
                        // value, and the split into date and time happens only when writing.
                        value = flat.DateTimeStamp;
                    }
                }
            }
            // A single exit returns whatever was matched, or null if nothing matched.
            return value;
        }

        /// <summary>
        /// Returns the record's Links list as it stands, or null for any other object type. A null
        /// result can therefore mean either a wrong type or a record with no links.
        /// </summary>
        public ArrayList GetLinks(object dataObject)
        {
            ICommitmentInsuranceFlat flat = dataObject as ICommitmentInsuranceFlat;
            ArrayList links = null;
            if (flat != null)
            {
                links = flat.Links;
            }
            return links;
        }

        /// <summary>
        /// Returns the record's notes text. Unlike GetLinks, it falls back to string.Empty for a
        /// non-matching object.
        /// </summary>
        public string GetNotes(object dataObject)
        {
            ICommitmentInsuranceFlat flat = dataObject as ICommitmentInsuranceFlat;
            // The empty-string default applies only when the object is of the wrong type. A
            // matching record whose Notes is null still returns null.
            string notes = string.Empty;
            if (flat != null)
            {
                notes = flat.Notes;
            }
            return notes;
        }

        /// <summary>
        /// Replaces the record's Links with the given list, null included. Objects of any other
        /// type are ignored.
        /// </summary>
        public void SetLinks(object dataObject, ArrayList value)
        {
            ICommitmentInsuranceFlat flat = dataObject as ICommitmentInsuranceFlat;
            if (flat != null)
            {
                flat.Links = value;
            }
        }

        /// <summary>
        /// Stores the notes text as given, null included. Objects that are not an
        /// ICommitmentInsuranceFlat are left untouched.
        /// </summary>
        public void SetNotes(object dataObject, string value)
        {
            ICommitmentInsuranceFlat flat = dataObject as ICommitmentInsuranceFlat;
            if (flat != null)
            {
                flat.Notes = value;
            }
        }
    }
}
