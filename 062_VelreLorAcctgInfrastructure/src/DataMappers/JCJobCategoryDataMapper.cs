/*
 * Copies values between named columns and the properties of a JCJobCategory object, in both
 * directions. A caller can take the column names from GetFields and the key columns from
 * GetKeyFields. It then moves one value at a time: SetField copies a column value into the object
 * and GetField reads a property back out as a boxed object. BeginLoadData and EndLoadData wrap a
 * load by passing the call on to the object when it implements INotifyLoadData. The mapper holds
 * no state of its own, so all state lives in the object passed in. The CDSTAMP and CTSTAMP columns
 * share one DateTimeStamp property, which SetField builds from the two separately.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Stateless IDataMapper for JCJobCategory. Because it keeps no fields, one instance can serve
    /// any number of objects. The column names in GetFields, SetField and GetField have to match
    /// one another: a name in the list that has no case in SetField is silently skipped on write,
    /// and one missing from GetField reads back as null.
    /// </summary>
    public class JCJobCategoryDataMapper : IDataMapper
    {
        /// <summary>
        /// If the object does not implement INotifyLoadData, the 'as' cast gives null and the
        /// null-conditional call does nothing. A null dataObject is therefore also accepted without
        /// an exception. Pair each call with EndLoadData on the same object so the object is not
        /// left in its loading state.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            (dataObject as INotifyLoadData)?.BeginLoadData();
        }

        /// <summary>
        /// Ends the bracket opened by BeginLoadData, with the same rule: objects without
        /// INotifyLoadData, and null, are silently ignored.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            (dataObject as INotifyLoadData)?.EndLoadData();
        }

        /// <summary>
        /// Returns every column name that SetField and GetField handle. A new list is built on
        /// every call, so a caller may change the result without affecting later calls.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            // The order is the same as the case order in SetField and GetField. The key columns
            // come first and the DateTimeStamp pair sits together, though the switches themselves
            // do not depend on this order.
            return new List<string>()
            {
                "CJOB",
                "CEXTRA",
                "CPHASE",
                "CAT",
                "CDESC",
                "CSTATUS",
                "CCTYPE",
                "CUDESC",
                "CCSTACC",
                "CTAXEX",
                "CBTOUT",
                "COSTAMP",
                "CDSTAMP",
                "CTSTAMP",
                "CESTSD",
                "CESTCD",
                "CREVSD",
                "CREVCD",
                "CACTSD",
                "CACTCD",
                "CLCUPD",
                "CPCTCP",
                "CDPCTCP",
                "CPPCTCP",
                "CFAMT1",
                "CFAMT2",
                "CFAMT3",
                "CFAMT4",
                "CFRMT1",
                "CFRMT2",
                "CFRMT3",
                "CFRMT4",
                "CFRMT5",
                "CFRMT6",
                "COEST",
                "CPESTC",
                "CAESTC",
                "CTEST",
                "COUEST",
                "CPUESTC",
                "CAUESTC",
                "CTUEST",
                "COCOM",
                "CPCOMC",
                "CACOMC",
                "CRVCOM",
                "CCOMI",
                "CJTDC",
                "CYTDC",
                "CQTDC",
                "CMTDC",
                "CLMC",
                "CNMC",
                "CPTDC",
                "CLPC",
                "CJTDCT",
                "CYTDCT",
                "CQTDCT",
                "CMTDCT",
                "CLMCT",
                "CNMCT",
                "CPTDCT",
                "CLPCT",
                "CJTDU",
                "CYTDU",
                "CQTDU",
                "CMTDU",
                "CLMU",
                "CNMU",
                "CPTDU",
                "CLPU",
                "CJTDDP",
                "CYTDDP",
                "CQTDDP",
                "CMTDDP",
                "CLMDP",
                "CNMDP",
                "CPTDDP",
                "CLPDP",
                "CJTDDPT",
                "CYTDDPT",
                "CQTDDPT",
                "CMTDDPT",
                "CLMDPT",
                "CNMDPT",
                "CPTDDPT",
                "CLPDPT"
            };
        }

        /// <summary>
        /// Returns the columns that make up the requested key, in a fresh list each call. Only key
        /// number 0 is defined; any other number, negative ones included, throws instead of
        /// returning an empty list.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> keys = new List<string>();
            // Key 0 is the composite of CJOB, CEXTRA, CPHASE and CAT in that order. All four are
            // plain string columns in SetField, mapped to Job, Extra, CostCode and Category, so a
            // key value can be matched against the object's properties one to one.
            if (keyNum == 0) {
                keys.Add("CJOB");
                keys.Add("CEXTRA");
                keys.Add("CPHASE");
                keys.Add("CAT");
            } else {
                // NotImplementedException reaches the caller unhandled, so code that walks key
                // numbers must stop at 0.
                throw new NotImplementedException();
            }
            return keys;
        }

        /// <summary>
        /// Stores one column value in the object. Each case casts value to the property's exact
        /// type, so the value must be boxed as that type. For example, a short column needs a boxed
        /// short: a boxed int, a decimal, or DBNull throws InvalidCastException. Only the date
        /// columns that check for DBNull accept it.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // Any object that is not a JCJobCategory, including null, is left untouched and no
            // error is raised.
            if (dataObject is JCJobCategory impl) {
                // A column name with no case here falls through the switch and is ignored. A
                // misspelled name therefore fails silently rather than throwing. Matching is by
                // exact string, so case matters.
                switch (fieldName) {
                    case "CJOB":
                        impl.Job = (string)value;
                        break;
                    case "CEXTRA":
                        impl.Extra = (string)value;
                        break;
                    case "CPHASE":
                        impl.CostCode = (string)value;
                        break;
                    case "CAT":
                        impl.Category = (string)value;
                        break;
                    case "CDESC":
                        impl.Description = (string)value;
                        break;
                    // CSTATUS and CCTYPE require a boxed short. A null or DBNull value throws
                    // here, because these casts unbox to a non-nullable type.
                    case "CSTATUS":
                        impl.Status = (short)value;
                        break;
                    case "CCTYPE":
                        impl.AccumulateAs = (short)value;
                        break;
                    case "CUDESC":
                        impl.CostUnitDescription = (string)value;
                        break;
                    case "CCSTACC":
                        impl.CostAccount = (string)value;
                        break;
                    case "CTAXEX":
                        impl.ExemptStatus = (string)value;
                        break;
                    // CBTOUT requires a boxed bool, and null throws for the same reason.
                    case "CBTOUT":
                        impl.BoughtOut = (bool)value;
                        break;
                    case "COSTAMP":
                        impl.OperatorStamp = (string)value;
                        break;
                    // The date half of DateTimeStamp. Year, month and day come from the incoming
                    // value, and its time of day is discarded. The hour, minute and second already
                    // on the object are kept, so CDSTAMP and CTSTAMP can arrive in either order
                    // and still combine.
                    case "CDSTAMP":
                        DateTime dateStamp = (DateTime)value;
                        // For example, if the object holds day A at 14:30:05 and the value is day
                        // B at any time, the result is day B at 14:30:05. The constructor used
                        // keeps no milliseconds and gives DateTimeKind.Unspecified, so both are
                        // lost whatever the earlier stamp carried.
                        impl.DateTimeStamp = new DateTime(dateStamp.Year, dateStamp.Month, dateStamp.Day, impl.DateTimeStamp.Hour, impl.DateTimeStamp.Minute, impl.DateTimeStamp.Second);
                        break;
                    // The time half of DateTimeStamp. Hour, minute and second come from the
                    // incoming value, and its date is discarded. The stored year, month and day
                    // are kept.
                    case "CTSTAMP":
                        DateTime timeStamp = (DateTime)value;
                        // Continuing the example, if the object now holds day B at 14:30:05 and
                        // the value carries 09:15:00 on any day, the result is day B at 09:15:00.
                        // Setting CTSTAMP first and CDSTAMP second ends with the same result.
                        impl.DateTimeStamp = new DateTime(impl.DateTimeStamp.Year, impl.DateTimeStamp.Month, impl.DateTimeStamp.Day, timeStamp.Hour, timeStamp.Minute, timeStamp.Second);
                        break;
                    // Nullable date columns turn DBNull into null. A plain null value also yields
                    // null, because unboxing null to DateTime? is allowed. Any boxed type other
                    // than DateTime still throws.
                    case "CESTSD":
                        impl.EstimatedStartDate = value is DBNull ? null : (DateTime?)value;
                        break;
                    case "CESTCD":
                        impl.EstimatedCompletionDate = value is DBNull ? null : (DateTime?)value;
                        break;
                    case "CREVSD":
                        impl.RevisedStartDate = value is DBNull ? null : (DateTime?)value;
                        break;
                    case "CREVCD":
                        impl.RevisedCompletionDate = value is DBNull ? null : (DateTime?)value;
                        break;
                    case "CACTSD":
                        impl.ActualStartDate = value is DBNull ? null : (DateTime?)value;
                        break;
                    case "CACTCD":
                        impl.ActualCompletionDate = value is DBNull ? null : (DateTime?)value;
                        break;
                    case "CLCUPD":
                        impl.LastCostUpdate = value is DBNull ? null : (DateTime?)value;
                        break;
                    // PercentComplete and PreviousPercentComplete require a boxed double. Neither
                    // accepts DBNull or null, unlike the date column CDPCTCP between them.
                    case "CPCTCP":
                        impl.PercentComplete = (double)value;
                        break;
                    case "CDPCTCP":
                        // CDPCTCP is the only nullable date among the percent-complete columns and
                        // uses the same DBNull-to-null rule as the other dates.
                        impl.DatePctCompleteEntered = value is DBNull ? null : (DateTime?)value;
                        break;
                    case "CPPCTCP":
                        impl.PreviousPercentComplete = (double)value;
                        break;
                    // From here on, every remaining case is a direct unboxing cast to double with
                    // no DBNull handling. The CFAMT and CFRMT runs map their trailing digit to the
                    // matching numbered property.
                    case "CFAMT1":
                        impl.MscCatAmt1 = (double)value;
                        break;
                    case "CFAMT2":
                        impl.MscCatAmt2 = (double)value;
                        break;
                    case "CFAMT3":
                        impl.MscCatAmt3 = (double)value;
                        break;
                    case "CFAMT4":
                        impl.MscCatAmt4 = (double)value;
                        break;
                    case "CFRMT1":
                        impl.CustomTotal1Total = (double)value;
                        break;
                    case "CFRMT2":
                        impl.CustomTotal2Total = (double)value;
                        break;
                    case "CFRMT3":
                        impl.CustomTotal3Total = (double)value;
                        break;
                    case "CFRMT4":
                        impl.CustomTotal4Total = (double)value;
                        break;
                    case "CFRMT5":
                        impl.CustomTotal5Total = (double)value;
                        break;
                    case "CFRMT6":
                        impl.CustomTotal6Total = (double)value;
                        break;
                    // Each estimate, unit-estimate and commitment column is stored as read. The
                    // mapper never derives one from another, so any totals among them are only as
                    // consistent as the values passed in.
                    case "COEST":
                        impl.OriginalEstimate = (double)value;
                        break;
                    case "CPESTC":
                        impl.PendingEstimateChanges = (double)value;
                        break;
                    case "CAESTC":
                        impl.ApprovedEstimateChanges = (double)value;
                        break;
                    case "CTEST":
                        impl.TotalEstimate = (double)value;
                        break;
                    case "COUEST":
                        impl.OriginalEstimateUnits = (double)value;
                        break;
                    case "CPUESTC":
                        impl.PendingEstUnitChanges = (double)value;
                        break;
                    case "CAUESTC":
                        impl.ApprovedEstUnitChanges = (double)value;
                        break;
                    case "CTUEST":
                        impl.TotalEstimateUnits = (double)value;
                        break;
                    case "COCOM":
                        impl.OriginalCommitment = (double)value;
                        break;
                    case "CPCOMC":
                        impl.PendingCommitmentChangs = (double)value;
                        break;
                    case "CACOMC":
                        impl.ApprovedCommitmentChngs = (double)value;
                        break;
                    case "CRVCOM":
                        impl.RevisedCommitment = (double)value;
                        break;
                    case "CCOMI":
                        impl.CommitmentInvoiced = (double)value;
                        break;
                    // The next five runs of eight cases use the column suffixes C, CT, U, DP and
                    // DPT. Within each run the prefixes JTD, YTD, QTD, MTD, LM and NM keep their
                    // letters in the property name. However, the prefixes PTD and LP map to
                    // properties named with WTD and LW, so a new column cannot be mapped by
                    // copying the letters of its name.
                    case "CJTDC":
                        impl.JTDCost = (double)value;
                        break;
                    case "CYTDC":
                        impl.YTDCost = (double)value;
                        break;
                    case "CQTDC":
                        impl.QTDCost = (double)value;
                        break;
                    case "CMTDC":
                        impl.MTDCost = (double)value;
                        break;
                    case "CLMC":
                        impl.LMCost = (double)value;
                        break;
                    case "CNMC":
                        impl.NMCost = (double)value;
                        break;
                    // CPTDC goes to WTDCost and CLPC goes to LWCost, following the PTD-to-WTD and
                    // LP-to-LW pairing used in every run below.
                    case "CPTDC":
                        impl.WTDCost = (double)value;
                        break;
                    case "CLPC":
                        impl.LWCost = (double)value;
                        break;
                    case "CJTDCT":
                        impl.TaxonJTDCost = (double)value;
                        break;
                    case "CYTDCT":
                        impl.TaxonYTDCost = (double)value;
                        break;
                    case "CQTDCT":
                        impl.TaxonQTDCost = (double)value;
                        break;
                    case "CMTDCT":
                        impl.TaxonMTDCost = (double)value;
                        break;
                    case "CLMCT":
                        impl.TaxonLMCost = (double)value;
                        break;
                    case "CNMCT":
                        impl.TaxonNMCost = (double)value;
                        break;
                    case "CPTDCT":
                        impl.TaxonWTDCost = (double)value;
                        break;
                    case "CLPCT":
                        impl.TaxonLWCost = (double)value;
                        break;
                    case "CJTDU":
                        impl.JTDUnits = (double)value;
                        break;
                    case "CYTDU":
                        impl.YTDUnits = (double)value;
                        break;
                    case "CQTDU":
                        impl.QTDUnits = (double)value;
                        break;
                    case "CMTDU":
                        impl.MTDUnits = (double)value;
                        break;
                    case "CLMU":
                        impl.LMUnits = (double)value;
                        break;
                    case "CNMU":
                        impl.NMUnits = (double)value;
                        break;
                    case "CPTDU":
                        impl.WTDUnits = (double)value;
                        break;
                    case "CLPU":
                        impl.LWUnits = (double)value;
                        break;
                    case "CJTDDP":
                        impl.JTDDollarsPaid = (double)value;
                        break;
                    case "CYTDDP":
                        impl.YTDDollarsPaid = (double)value;
                        break;
                    case "CQTDDP":
                        impl.QTDDollarsPaid = (double)value;
                        break;
                    case "CMTDDP":
                        impl.MTDDollarsPaid = (double)value;
                        break;
                    case "CLMDP":
                        impl.LMDollarsPaid = (double)value;
                        break;
                    case "CNMDP":
                        impl.NMDollarsPaid = (double)value;
                        break;
                    case "CPTDDP":
                        impl.WTDDollarsPaid = (double)value;
                        break;
                    case "CLPDP":
                        impl.LWDollarsPaid = (double)value;
                        break;
                    case "CJTDDPT":
                        impl.TaxonJTDDollarsPaid = (double)value;
                        break;
                    case "CYTDDPT":
                        impl.TaxonYTDDollarsPaid = (double)value;
                        break;
                    case "CQTDDPT":
                        impl.TaxonQTDDollarsPaid = (double)value;
                        break;
                    case "CMTDDPT":
                        impl.TaxonMTDDollarsPaid = (double)value;
                        break;
                    case "CLMDPT":
                        impl.TaxonLMDollarsPaid = (double)value;
                        break;
                    case "CNMDPT":
                        impl.TaxonNMDollarsPaid = (double)value;
                        break;
                    // This column's property is named TaxonWTDDollarsPd rather than following the
                    // DollarsPaid pattern of its neighbours. The same name is used in GetField.
                    case "CPTDDPT":
                        impl.TaxonWTDDollarsPd = (double)value;
                        break;
                    // Last case. A name after this point in GetFields would need a matching case
                    // here and in GetField to take part in loads and reads.
                    case "CLPDPT":
                        impl.TaxonLWDollarsPaid = (double)value;
                        break;
                }            
            }
        }

        /// <summary>
        /// Reads one column from the object and returns it boxed, or null if the object is not a
        /// JCJobCategory or the name has no case. A caller cannot tell those two nulls apart from a
        /// nullable date that is empty.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            // Starts as null so that unknown names and objects of other types fall through to the
            // return below without a separate path.
            object value = null;
            // A null dataObject fails this pattern test, so the method returns null instead of
            // throwing.
            if (dataObject is JCJobCategory impl) {
                switch (fieldName) {
                    case "CJOB":
                        value = impl.Job;
                        break;
                    case "CEXTRA":
                        value = impl.Extra;
                        break;
                    case "CPHASE":
                        value = impl.CostCode;
                        break;
                    case "CAT":
                        value = impl.Category;
                        break;
                    case "CDESC":
                        value = impl.Description;
                        break;
                    // Status and AccumulateAs come back as boxed short, the type that SetField
                    // expects. A value read here can therefore be passed straight back into
                    // SetField.
                    case "CSTATUS":
                        value = impl.Status;
                        break;
                    case "CCTYPE":
                        value = impl.AccumulateAs;
                        break;
                    case "CUDESC":
                        value = impl.CostUnitDescription;
                        break;
                    case "CCSTACC":
                        value = impl.CostAccount;
                        break;
                    case "CTAXEX":
                        value = impl.ExemptStatus;
                        break;
                    case "CBTOUT":
                        value = impl.BoughtOut;
                        break;
                    case "COSTAMP":
                        value = impl.OperatorStamp;
                        break;
                    // CDSTAMP and CTSTAMP both return the whole DateTimeStamp, date and time
                    // together. Neither one trims to its own half; that trimming happens only in
                    // SetField, so a round trip through both keeps the combined value.
                    case "CDSTAMP":
                        value = impl.DateTimeStamp;
                        break;
                    case "CTSTAMP":
                        value = impl.DateTimeStamp;
                        break;
                    // A nullable date with no value is returned as null, not DBNull. Feeding it
                    // back into SetField still works, because SetField's cast to DateTime? accepts
                    // null as well.
                    case "CESTSD":
                        value = impl.EstimatedStartDate;
                        break;
                    case "CESTCD":
                        value = impl.EstimatedCompletionDate;
                        break;
                    case "CREVSD":
                        value = impl.RevisedStartDate;
                        break;
                    case "CREVCD":
                        value = impl.RevisedCompletionDate;
                        break;
                    case "CACTSD":
                        value = impl.ActualStartDate;
                        break;
                    case "CACTCD":
                        value = impl.ActualCompletionDate;
                        break;
                    case "CLCUPD":
                        value = impl.LastCostUpdate;
                        break;
                    // The double properties come back as boxed double, which matches the unboxing
                    // casts in SetField.
                    case "CPCTCP":
                        value = impl.PercentComplete;
                        break;
                    case "CDPCTCP":
                        value = impl.DatePctCompleteEntered;
                        break;
                    case "CPPCTCP":
                        value = impl.PreviousPercentComplete;
                        break;
                    case "CFAMT1":
                        value = impl.MscCatAmt1;
                        break;
                    case "CFAMT2":
                        value = impl.MscCatAmt2;
                        break;
                    case "CFAMT3":
                        value = impl.MscCatAmt3;
                        break;
                    case "CFAMT4":
                        value = impl.MscCatAmt4;
                        break;
                    case "CFRMT1":
                        value = impl.CustomTotal1Total;
                        break;
                    case "CFRMT2":
                        value = impl.CustomTotal2Total;
                        break;
                    case "CFRMT3":
                        value = impl.CustomTotal3Total;
                        break;
                    case "CFRMT4":
                        value = impl.CustomTotal4Total;
                        break;
                    case "CFRMT5":
                        value = impl.CustomTotal5Total;
                        break;
                    case "CFRMT6":
                        value = impl.CustomTotal6Total;
                        break;
                    case "COEST":
                        value = impl.OriginalEstimate;
                        break;
                    case "CPESTC":
                        value = impl.PendingEstimateChanges;
                        break;
                    case "CAESTC":
                        value = impl.ApprovedEstimateChanges;
                        break;
                    case "CTEST":
                        value = impl.TotalEstimate;
                        break;
                    case "COUEST":
                        value = impl.OriginalEstimateUnits;
                        break;
                    case "CPUESTC":
                        value = impl.PendingEstUnitChanges;
                        break;
                    case "CAUESTC":
                        value = impl.ApprovedEstUnitChanges;
                        break;
                    case "CTUEST":
                        value = impl.TotalEstimateUnits;
                        break;
                    case "COCOM":
                        value = impl.OriginalCommitment;
                        break;
                    case "CPCOMC":
                        value = impl.PendingCommitmentChangs;
                        break;
                    case "CACOMC":
                        value = impl.ApprovedCommitmentChngs;
                        break;
                    case "CRVCOM":
                        value = impl.RevisedCommitment;
                        break;
                    case "CCOMI":
                        value = impl.CommitmentInvoiced;
                        break;
                    case "CJTDC":
                        value = impl.JTDCost;
                        break;
                    case "CYTDC":
                        value = impl.YTDCost;
                        break;
                    case "CQTDC":
                        value = impl.QTDCost;
                        break;
                    case "CMTDC":
                        value = impl.MTDCost;
                        break;
                    case "CLMC":
                        value = impl.LMCost;
                        break;
                    case "CNMC":
                        value = impl.NMCost;
                        break;
                    // The same PTD-to-WTD and LP-to-LW pairing as in SetField applies to each run
                    // of cases that follows.
                    case "CPTDC":
                        value = impl.WTDCost;
                        break;
                    case "CLPC":
                        value = impl.LWCost;
                        break;
                    case "CJTDCT":
                        value = impl.TaxonJTDCost;
                        break;
                    case "CYTDCT":
                        value = impl.TaxonYTDCost;
                        break;
                    case "CQTDCT":
                        value = impl.TaxonQTDCost;
                        break;
                    case "CMTDCT":
                        value = impl.TaxonMTDCost;
                        break;
                    case "CLMCT":
                        value = impl.TaxonLMCost;
                        break;
                    case "CNMCT":
                        value = impl.TaxonNMCost;
                        break;
                    case "CPTDCT":
                        value = impl.TaxonWTDCost;
                        break;
                    case "CLPCT":
                        value = impl.TaxonLWCost;
                        break;
                    case "CJTDU":
                        value = impl.JTDUnits;
                        break;
                    case "CYTDU":
                        value = impl.YTDUnits;
                        break;
                    case "CQTDU":
                        value = impl.QTDUnits;
                        break;
                    case "CMTDU":
                        value = impl.MTDUnits;
                        break;
                    case "CLMU":
                        value = impl.LMUnits;
                        break;
                    case "CNMU":
                        value = impl.NMUnits;
                        break;
                    case "CPTDU":
                        value = impl.WTDUnits;
                        break;
                    case "CLPU":
                        value = impl.LWUnits;
                        break;
                    case "CJTDDP":
                        value = impl.JTDDollarsPaid;
                        break;
                    case "CYTDDP":
                        value = impl.YTDDollarsPaid;
                        break;
                    case "CQTDDP":
                        value = impl.QTDDollarsPaid;
                        break;
                    case "CMTDDP":
                        value = impl.MTDDollarsPaid;
                        break;
                    case "CLMDP":
                        value = impl.LMDollarsPaid;
                        break;
                    case "CNMDP":
                        value = impl.NMDollarsPaid;
                        break;
                    case "CPTDDP":
                        value = impl.WTDDollarsPaid;
                        break;
                    case "CLPDP":
                        value = impl.LWDollarsPaid;
                        break;
                    case "CJTDDPT":
                        value = impl.TaxonJTDDollarsPaid;
                        break;
                    case "CYTDDPT":
                        value = impl.TaxonYTDDollarsPaid;
                        break;
                    case "CQTDDPT":
                        value = impl.TaxonQTDDollarsPaid;
                        break;
                    case "CMTDDPT":
                        value = impl.TaxonMTDDollarsPaid;
                        break;
                    case "CLMDPT":
                        value = impl.TaxonLMDollarsPaid;
                        break;
                    case "CNMDPT":
                        value = impl.TaxonNMDollarsPaid;
                        break;
                    // Reads the TaxonWTDDollarsPd property, mirroring the CPTDDPT case in
                    // SetField.
                    case "CPTDDPT":
                        value = impl.TaxonWTDDollarsPd;
                        break;
                    case "CLPDPT":
                        value = impl.TaxonLWDollarsPaid;
                        break;
                }            
            }
            // Value types come back boxed here, so callers comparing results should use Equals
            // rather than reference equality.
            return value;
        }
    }
}
