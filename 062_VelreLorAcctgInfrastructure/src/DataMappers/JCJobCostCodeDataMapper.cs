/*
 * Copies job cost code data between named columns and the properties of a JCJobCostCode. The
 * mapper keeps no state of its own, so the only state it touches is on the object passed to each
 * call. GetFields lists the column names and GetKeyFields names the three columns of key 0.
 * SetField writes one column value into the object and GetField reads one back, using the same
 * column names. BeginLoadData and EndLoadData pass load notifications to objects that support
 * them, and the last four methods move notes and links separately.
 */
#pragma warning disable 1591

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    using System;
    using VelreLor.AccountingCore.Entities;
    using Sage.Data.CRE;
    using System.Collections.Generic;
    using System.Collections;

    /// <summary>
    /// Responsible for mapping fields and key fields to data objects.
    /// </summary>
    public class JCJobCostCodeDataMapper : IDataMapper, IDataMapperNotesAndAttachments
    {
        #region IDataMapper Members

        /// <summary>
        /// Passes the start of a load to the object when it implements INotifyLoadData. For any
        /// other object, including null, the as-cast yields null and the call does nothing instead
        /// of throwing. The mapper keeps no flag recording that a load has begun, so matching each
        /// call with an EndLoadData on the same object is up to the code driving the load.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            // A direct cast here would throw InvalidCastException for objects that do not
            // implement the interface. The as-cast plus null test is what makes notification
            // optional for data objects.
            var oDataObject = dataObject as INotifyLoadData;
            if (oDataObject != null)
            {
                // What the object does between this call and EndLoadData is defined by its own
                // implementation. Nothing in SetField or GetField checks whether a load is in
                // progress.
                oDataObject.BeginLoadData();
            }
        }

        /// <summary>
        /// Closes a load begun by BeginLoadData and applies the same type test. An object passed to
        /// both methods therefore gets either both notifications or neither, never only one.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            var oDataObject = dataObject as INotifyLoadData;
            if (oDataObject != null)
            {
                // If SetField throws partway through a load, this call is not reached from here.
                // Any recovery from that belongs to the caller.
                oDataObject.EndLoadData();
            }
        }

        /// <summary>
        /// Builds a fresh list on every call, so a caller may change the returned list without
        /// affecting later calls. The 204 strings are the column names that SetField and GetField
        /// switch on. A name added here without a matching case in both switches is skipped
        /// silently by SetField and read back as null by GetField.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            // The list is returned through IEnumerable<string>, and the order of the Add calls
            // below is the order in which callers enumerate the names.
            List<string> fields = new List<string>();
            // The first three names are also the columns of key 0 returned by GetKeyFields. In
            // SetField and GetField they map to Job, Extra and CostCode.
            fields.Add("PJOB");
            fields.Add("PEXTRA");
            fields.Add("PHASE");
            fields.Add("PDESC");
            fields.Add("PGPHASE");
            // PSTATUS, and PCTYPE a few entries later, are unboxed as Int16 in SetField. A value
            // for either column must therefore arrive boxed as exactly a short.
            fields.Add("PSTATUS");
            // The seven date columns PESTSD to PLCUPD, together with PDPCTCP and PDLRPU further
            // down, are the only columns whose SetField case turns DBNull into null.
            fields.Add("PESTSD");
            fields.Add("PESTCD");
            fields.Add("PREVSD");
            fields.Add("PREVCD");
            fields.Add("PACTSD");
            fields.Add("PACTCD");
            fields.Add("PLCUPD");
            // PUEWSL, PBTOUT, PSNDBL and PGPHASE are the Boolean columns. Their SetField cases
            // have no DBNull branch.
            fields.Add("PUEWSL");
            fields.Add("PCTYPE");
            fields.Add("PUDESC");
            fields.Add("PCSTACC");
            fields.Add("POVRHT");
            fields.Add("PBIMEMO");
            fields.Add("PBTOUT");
            // Most columns from POSV on are Double properties. SetField unboxes each of them with
            // a Double cast, so a value boxed as int, decimal or float throws InvalidCastException
            // instead of being converted.
            fields.Add("POSV");
            fields.Add("PPSVC");
            fields.Add("PPSVC2");
            fields.Add("PPSVC3");
            fields.Add("PASVC");
            fields.Add("PRSVC");
            fields.Add("PYTDASV");
            fields.Add("PQTDASV");
            fields.Add("PMTDASV");
            fields.Add("PLMASV");
            fields.Add("PNMASV");
            // PCNT, PCNI and PTAXEX are string columns placed among the numeric ones. Position in
            // this list says nothing about a column's type, which is fixed only by the casts in
            // SetField.
            fields.Add("PCNT");
            fields.Add("PCNI");
            fields.Add("PSNDBL");
            fields.Add("PTAXEX");
            fields.Add("PJTDWB");
            fields.Add("PYTDWB");
            fields.Add("PQTDWB");
            fields.Add("PMTDWB");
            fields.Add("PLMWB");
            fields.Add("PNMWB");
            fields.Add("PJTDRH");
            fields.Add("PYTDRH");
            fields.Add("PQTDRH");
            fields.Add("PMTDRH");
            fields.Add("PLMRH");
            fields.Add("PNMRH");
            fields.Add("POEST");
            fields.Add("PPESTC");
            fields.Add("PAESTC");
            fields.Add("PTEST");
            fields.Add("PYTDAES");
            fields.Add("PQTDAES");
            fields.Add("PMTDAES");
            fields.Add("PLMAES");
            fields.Add("PNMAES");
            fields.Add("POUEST");
            fields.Add("PPUESTC");
            fields.Add("PAUESTC");
            fields.Add("PTUEST");
            fields.Add("POCOM");
            fields.Add("PPCOMC");
            fields.Add("PACOMC");
            fields.Add("PRVCOM");
            fields.Add("PCOMI");
            // Names are matched in the switches by exact, case-sensitive string equality. Each
            // entry here must be spelled identically in both switches, including unusual forms
            // such as PPTDDT and PPUIPLC below.
            fields.Add("PJTDC");
            fields.Add("PYTDC");
            fields.Add("PQTDC");
            fields.Add("PMTDC");
            fields.Add("PLMC");
            fields.Add("PNMC");
            fields.Add("PPTDC");
            fields.Add("PLPC");
            fields.Add("PJTDCT");
            fields.Add("PYTDCT");
            fields.Add("PQTDCT");
            fields.Add("PMTDCT");
            fields.Add("PLMCT");
            fields.Add("PNMCT");
            fields.Add("PPTDCT");
            fields.Add("PLPCT");
            fields.Add("PJTDU");
            fields.Add("PYTDU");
            fields.Add("PQTDU");
            fields.Add("PMTDU");
            fields.Add("PLMU");
            fields.Add("PNMU");
            fields.Add("PPTDU");
            fields.Add("PLPU");
            fields.Add("PJTDDP");
            fields.Add("PYTDDP");
            fields.Add("PQTDDP");
            fields.Add("PMTDDP");
            fields.Add("PLMDP");
            fields.Add("PNMDP");
            fields.Add("PPTDDP");
            fields.Add("PLPDP");
            fields.Add("PJTDDPT");
            fields.Add("PYTDDPT");
            fields.Add("PQTDDPT");
            fields.Add("PMTDDPT");
            fields.Add("PLMDPT");
            fields.Add("PNMDPT");
            // PPTDDT is paired with TaxonWTDDollarsPd in both SetField and GetField. Renaming it
            // here alone would break that pairing.
            fields.Add("PPTDDT");
            fields.Add("PLPDPT");
            fields.Add("PTLEST");
            fields.Add("PLUEST");
            fields.Add("PTMEST");
            fields.Add("PTSEST");
            fields.Add("PTEEST");
            fields.Add("PEUEST");
            fields.Add("PTBEST");
            fields.Add("PTOEST");
            fields.Add("PTLCOM");
            fields.Add("PTMCOM");
            fields.Add("PTSCOM");
            fields.Add("PTECOM");
            fields.Add("PTBCOM");
            fields.Add("PTOCOM");
            fields.Add("PCOMIL");
            fields.Add("PCOMIM");
            fields.Add("PCOMIS");
            fields.Add("PCOMIE");
            fields.Add("PCOMIB");
            fields.Add("PCOMIO");
            fields.Add("PJTDLC");
            fields.Add("PJTDLU");
            fields.Add("PJTDMC");
            fields.Add("PJTDSC");
            fields.Add("PJTDEC");
            fields.Add("PJTDEU");
            fields.Add("PJTDBC");
            fields.Add("PJTDOC");
            fields.Add("PMTDLC");
            fields.Add("PMTDLU");
            fields.Add("PMTDMC");
            fields.Add("PMTDSC");
            fields.Add("PMTDEC");
            fields.Add("PMTDEU");
            fields.Add("PMTDBC");
            fields.Add("PMTDOC");
            fields.Add("PLMLC");
            fields.Add("PLMLU");
            fields.Add("PLMMC");
            fields.Add("PLMSC");
            fields.Add("PLMEC");
            fields.Add("PLMEU");
            fields.Add("PLMBC");
            fields.Add("PLMOC");
            fields.Add("PNMLC");
            fields.Add("PNMLU");
            fields.Add("PNMMC");
            fields.Add("PNMSC");
            fields.Add("PNMEC");
            fields.Add("PNMEU");
            fields.Add("PNMBC");
            fields.Add("PNMOC");
            // Only four PPTD columns follow here, for labor cost and units and equipment cost and
            // units. The other categories have no such columns in this mapping.
            fields.Add("PPTDLC");
            fields.Add("PPTDLU");
            fields.Add("PPTDEC");
            fields.Add("PPTDEU");
            fields.Add("PJTDLDP");
            fields.Add("PJTDMDP");
            fields.Add("PJTDSDP");
            fields.Add("PJTDEDP");
            fields.Add("PJTDBDP");
            fields.Add("PJTDODP");
            fields.Add("PPCTCP");
            fields.Add("PDPCTCP");
            fields.Add("PPPCTCP");
            fields.Add("PPUDESC");
            fields.Add("POPU");
            fields.Add("PPPUC");
            fields.Add("PAPUC");
            fields.Add("PRVPU");
            fields.Add("PPUIPLC");
            fields.Add("PYTDPU");
            fields.Add("PQTDPU");
            fields.Add("PMTDPU");
            fields.Add("PLMPU");
            fields.Add("PNMPU");
            fields.Add("PPTDPU");
            fields.Add("PLPPU");
            fields.Add("PLRPU");
            fields.Add("PDLRPU");
            // PFAMT1 to PFAMT6, PCFAM1 to PCFAM4 and PFRMT1 to PFRMT6 map to properties whose
            // names do not echo the column names, for example PFAMT1 to StoredMaterial. Only the
            // switch cases define the pairing.
            fields.Add("PFAMT1");
            fields.Add("PFAMT2");
            fields.Add("PFAMT3");
            fields.Add("PFAMT4");
            fields.Add("PFAMT5");
            fields.Add("PFAMT6");
            fields.Add("PCFAM1");
            fields.Add("PCFAM2");
            fields.Add("PCFAM3");
            fields.Add("PCFAM4");
            fields.Add("PFRMT1");
            fields.Add("PFRMT2");
            fields.Add("PFRMT3");
            fields.Add("PFRMT4");
            fields.Add("PFRMT5");
            fields.Add("PFRMT6");
            // The last three columns are the operator stamp and one timestamp split across two
            // columns. PDSTAMP supplies the date part and PTSTAMP the time part, and both are
            // folded into the single DateTimeStamp property.
            fields.Add("POSTAMP");
            fields.Add("PDSTAMP");
            fields.Add("PTSTAMP");
            return fields;
        }

        /// <summary>
        /// Only key number 0 is defined, and it names PJOB, PEXTRA and PHASE in that order. Any
        /// other number, negative ones included, throws NotImplementedException instead of
        /// returning an empty list. For example, GetKeyFields(1) throws, so a caller that probes
        /// key numbers must stop at 0 or catch the exception.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            // A new list is built on each call, so callers never share or change one another's key
            // lists.
            List<string> fields = new List<string>();
            if (keyNum == 0)
            {
                // These three names are the first three cases in both switches, so key values can
                // be read with GetField and written with SetField under the same names.
                fields.Add("PJOB");
                fields.Add("PEXTRA");
                fields.Add("PHASE");
                
                // Returning inside the branch leaves the thrown exception as the only outcome for
                // nonzero key numbers.
                return fields;
            }
            else throw new NotImplementedException();
        }

        /// <summary>
        /// Writes one column value into a JCJobCostCode by column name. If the object is of another
        /// type, or the name matches no case, the method returns without error and without changing
        /// anything, so a misspelled name is lost silently. Every case casts value to the
        /// property's type. String casts accept null, but the Boolean, Int16, Double and DateTime
        /// casts are unboxing conversions: they throw NullReferenceException on null and
        /// InvalidCastException on any other boxed type, DBNull included, unless a case tests for
        /// DBNull first.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // A null dataObject also gives null here and is ignored, the same as an object of an
            // unrelated type.
            var oDataObject = dataObject as JCJobCostCode;
            if (oDataObject != null)
            {
                // Matching is ordinal and case-sensitive. For example, "pjob" or "PJOB " with a
                // trailing space matches no case and is ignored.
                switch (fieldName)
                {
                    // The key columns are plain string assignments. A null value leaves the key
                    // property null, and nothing here checks for empty or duplicate keys.
                    case "PJOB":
                        oDataObject.Job = (string)value;
                        break;
                    case "PEXTRA":
                        oDataObject.Extra = (string)value;
                        break;
                    case "PHASE":
                        oDataObject.CostCode = (string)value;
                        break;
                    case "PDESC":
                        oDataObject.Description = (string)value;
                        break;
                    // GroupCostCode needs a boxed bool. A flag held as a boxed integer 0 or 1
                    // throws InvalidCastException here instead of being converted.
                    case "PGPHASE":
                        oDataObject.GroupCostCode = (System.Boolean)value;
                        break;
                    // Status needs a boxed short. For example, a boxed int 1 throws
                    // InvalidCastException even though 1 fits in a short, because unboxing never
                    // converts between numeric types.
                    case "PSTATUS":
                        oDataObject.Status = (System.Int16)value;
                        break;
                    // Date columns are the nullable ones. DBNull, the ADO.NET marker for a missing
                    // column value, becomes null on the property, and a plain null would also
                    // reach the cast below and give null.
                    case "PESTSD":
                        if (value is System.DBNull)
                        {
                            oDataObject.EstimatedStartDate = null;
                        }
                        else
                        {
                            // The nullable cast accepts only a boxed DateTime or null. A date held
                            // as a string throws InvalidCastException here.
                            oDataObject.EstimatedStartDate = (System.DateTime?)value;
                        }
                        break;
                    case "PESTCD":
                        if (value is System.DBNull)
                        {
                            oDataObject.EstimatedCompDate = null;
                        }
                        else
                        {
                            oDataObject.EstimatedCompDate = (System.DateTime?)value;
                        }
                        break;
                    // The revised dates use the same DBNull handling. Nothing checks that a
                    // completion date falls after its start date, so any combination is stored as
                    // given.
                    case "PREVSD":
                        if (value is System.DBNull)
                        {
                            oDataObject.RevisedStartDate = null;
                        }
                        else
                        {
                            oDataObject.RevisedStartDate = (System.DateTime?)value;
                        }
                        break;
                    case "PREVCD":
                        if (value is System.DBNull)
                        {
                            oDataObject.RevisedCompDate = null;
                        }
                        else
                        {
                            oDataObject.RevisedCompDate = (System.DateTime?)value;
                        }
                        break;
                    // Actual dates are stored as read, with no comparison against the estimated or
                    // revised dates set in the cases above.
                    case "PACTSD":
                        if (value is System.DBNull)
                        {
                            oDataObject.ActualStartDate = null;
                        }
                        else
                        {
                            oDataObject.ActualStartDate = (System.DateTime?)value;
                        }
                        break;
                    case "PACTCD":
                        if (value is System.DBNull)
                        {
                            oDataObject.ActualCompleteDate = null;
                        }
                        else
                        {
                            oDataObject.ActualCompleteDate = (System.DateTime?)value;
                        }
                        break;
                    // LastCostUpdate takes whatever the column holds. It is not refreshed when the
                    // cost amounts further down are set.
                    case "PLCUPD":
                        if (value is System.DBNull)
                        {
                            oDataObject.LastCostUpdate = null;
                        }
                        else
                        {
                            oDataObject.LastCostUpdate = (System.DateTime?)value;
                        }
                        break;
                    // UseEmplWorkStateLocal has no DBNull branch, so a missing value in this
                    // column makes the case throw instead of leaving a default.
                    case "PUEWSL":
                        oDataObject.UseEmplWorkStateLocal = (System.Boolean)value;
                        break;
                    // AccumulateAs is another Int16 and needs a boxed short. This mapper does not
                    // interpret its values.
                    case "PCTYPE":
                        oDataObject.AccumulateAs = (System.Int16)value;
                        break;
                    // The string columns from PUDESC to PBIMEMO are assigned as given. No trimming
                    // or length check is done, so any padding in the stored value stays on the
                    // property.
                    case "PUDESC":
                        oDataObject.CostUnitDescription = (string)value;
                        break;
                    case "PCSTACC":
                        oDataObject.CostAccount = (string)value;
                        break;
                    case "POVRHT":
                        oDataObject.OverheadTable = (string)value;
                        break;
                    case "PBIMEMO":
                        oDataObject.BillingItemMemo = (string)value;
                        break;
                    case "PBTOUT":
                        oDataObject.BoughtOut = (System.Boolean)value;
                        break;
                    // From here the scheduled value amounts are all Double, and each comes from
                    // its own column. RevisedScheduledValue is read from PRSVC rather than
                    // computed from OrigScheduledValue and the change columns, so the object holds
                    // whatever totals the store holds.
                    case "POSV":
                        oDataObject.OrigScheduledValue = (System.Double)value;
                        break;
                    case "PPSVC":
                        oDataObject.PotentialSchdldValChgs = (System.Double)value;
                        break;
                    case "PPSVC2":
                        oDataObject.SubmittedSchdldValChgs = (System.Double)value;
                        break;
                    case "PPSVC3":
                        oDataObject.VerblOkySchdldValChgs = (System.Double)value;
                        break;
                    case "PASVC":
                        oDataObject.JTDAprvdSchdValueChgs = (System.Double)value;
                        break;
                    // RevisedScheduledValue is set only by this case. Assigning the change amounts
                    // before or after it in a load does not alter it.
                    case "PRSVC":
                        oDataObject.RevisedScheduledValue = (System.Double)value;
                        break;
                    // The period amounts YTD, QTD, MTD, LM and NM repeat for several measures
                    // below. Each is an independent Double that is not checked against the JTD
                    // figure of the same measure.
                    case "PYTDASV":
                        oDataObject.YTDAprvdSchdValueChgs = (System.Double)value;
                        break;
                    case "PQTDASV":
                        oDataObject.QTDAprvdSchdValueChgs = (System.Double)value;
                        break;
                    case "PMTDASV":
                        oDataObject.MTDAprvdSchdValueChgs = (System.Double)value;
                        break;
                    case "PLMASV":
                        oDataObject.LMAprvdSchdValueChgs = (System.Double)value;
                        break;
                    case "PNMASV":
                        oDataObject.NMAprvdSchdValueChgs = (System.Double)value;
                        break;
                    // Contract and Item are strings set among Double cases. A Double passed for
                    // either column throws InvalidCastException.
                    case "PCNT":
                        oDataObject.Contract = (string)value;
                        break;
                    case "PCNI":
                        oDataObject.Item = (string)value;
                        break;
                    case "PSNDBL":
                        oDataObject.SendCosttoBillings = (System.Boolean)value;
                        break;
                    // ExemptStatus is a string, not a Boolean, so a boxed bool passed for PTAXEX
                    // throws InvalidCastException.
                    case "PTAXEX":
                        oDataObject.ExemptStatus = (string)value;
                        break;
                    // Work billed amounts are unboxed as Double like the other amounts. DBNull in
                    // any of these columns throws, because only the date cases test for it.
                    case "PJTDWB":
                        oDataObject.JTDWorkBilled = (System.Double)value;
                        break;
                    case "PYTDWB":
                        oDataObject.YTDWorkBilled = (System.Double)value;
                        break;
                    case "PQTDWB":
                        oDataObject.QTDWorkBilled = (System.Double)value;
                        break;
                    case "PMTDWB":
                        oDataObject.MTDWorkBilled = (System.Double)value;
                        break;
                    case "PLMWB":
                        oDataObject.LMWorkBilled = (System.Double)value;
                        break;
                    case "PNMWB":
                        oDataObject.NMWorkBilled = (System.Double)value;
                        break;
                    // Retainage held follows the same JTD and period pattern as work billed above,
                    // and its cases are paired one to one with GetField's.
                    case "PJTDRH":
                        oDataObject.JTDRetainageHeld = (System.Double)value;
                        break;
                    case "PYTDRH":
                        oDataObject.YTDRetainageHeld = (System.Double)value;
                        break;
                    case "PQTDRH":
                        oDataObject.QTDRetainageHeld = (System.Double)value;
                        break;
                    case "PMTDRH":
                        oDataObject.MTDRetainageHeld = (System.Double)value;
                        break;
                    case "PLMRH":
                        oDataObject.LMRetainageHeld = (System.Double)value;
                        break;
                    case "PNMRH":
                        oDataObject.NMRetainageHeld = (System.Double)value;
                        break;
                    // TotalEstimate is read from PTEST like any other column. This method does not
                    // add OriginalEstimate and the change amounts to produce it, and it does not
                    // compare TotalEstimate with the category estimates further down.
                    case "POEST":
                        oDataObject.OriginalEstimate = (System.Double)value;
                        break;
                    case "PPESTC":
                        oDataObject.PendingEstimateChanges = (System.Double)value;
                        break;
                    case "PAESTC":
                        oDataObject.JTDAprvdEstimateChgs = (System.Double)value;
                        break;
                    case "PTEST":
                        oDataObject.TotalEstimate = (System.Double)value;
                        break;
                    case "PYTDAES":
                        oDataObject.YTDAprvdEstimateChgs = (System.Double)value;
                        break;
                    case "PQTDAES":
                        oDataObject.QTDAprvdEstimateChgs = (System.Double)value;
                        break;
                    case "PMTDAES":
                        oDataObject.MTDAprvdEstimateChgs = (System.Double)value;
                        break;
                    case "PLMAES":
                        oDataObject.LMAprvdEstimateChgs = (System.Double)value;
                        break;
                    case "PNMAES":
                        oDataObject.NMAprvdEstimateChgs = (System.Double)value;
                        break;
                    // Unit estimates are kept separately from the money estimates above.
                    // TotalEstimateUnits is read from its own column and not derived from the
                    // other unit values.
                    case "POUEST":
                        oDataObject.OriginalEstimateUnits = (System.Double)value;
                        break;
                    case "PPUESTC":
                        oDataObject.PendingEstUnitChanges = (System.Double)value;
                        break;
                    case "PAUESTC":
                        oDataObject.ApprovedEstUnitChanges = (System.Double)value;
                        break;
                    case "PTUEST":
                        oDataObject.TotalEstimateUnits = (System.Double)value;
                        break;
                    // Commitment amounts are set one by one. RevisedCommitment comes from PRVCOM
                    // and is not computed from OriginalCommitment and the change columns.
                    case "POCOM":
                        oDataObject.OriginalCommitment = (System.Double)value;
                        break;
                    case "PPCOMC":
                        oDataObject.PendingCommitmentChangs = (System.Double)value;
                        break;
                    case "PACOMC":
                        oDataObject.ApprovedCommitmentChngs = (System.Double)value;
                        break;
                    case "PRVCOM":
                        oDataObject.RevisedCommitment = (System.Double)value;
                        break;
                    case "PCOMI":
                        oDataObject.CommitmentInvoiced = (System.Double)value;
                        break;
                    // Costs come in eight periods, each in its own column. The last two periods
                    // use column names PPTDC and PLPC but land in WTDCost and LWCost.
                    case "PJTDC":
                        oDataObject.JTDCost = (System.Double)value;
                        break;
                    case "PYTDC":
                        oDataObject.YTDCost = (System.Double)value;
                        break;
                    case "PQTDC":
                        oDataObject.QTDCost = (System.Double)value;
                        break;
                    case "PMTDC":
                        oDataObject.MTDCost = (System.Double)value;
                        break;
                    case "PLMC":
                        oDataObject.LMCost = (System.Double)value;
                        break;
                    case "PNMC":
                        oDataObject.NMCost = (System.Double)value;
                        break;
                    // The same pairing of PPTD with WTD and PLP with LW repeats for tax, units,
                    // dollars paid and production units below. A change to any such pair here must
                    // be repeated in GetField.
                    case "PPTDC":
                        oDataObject.WTDCost = (System.Double)value;
                        break;
                    case "PLPC":
                        oDataObject.LWCost = (System.Double)value;
                        break;
                    // Tax amounts are kept in their own properties, one per period. They are not
                    // added into the cost amounts set just above.
                    case "PJTDCT":
                        oDataObject.TaxonJTDCost = (System.Double)value;
                        break;
                    case "PYTDCT":
                        oDataObject.TaxonYTDCost = (System.Double)value;
                        break;
                    case "PQTDCT":
                        oDataObject.TaxonQTDCost = (System.Double)value;
                        break;
                    case "PMTDCT":
                        oDataObject.TaxonMTDCost = (System.Double)value;
                        break;
                    case "PLMCT":
                        oDataObject.TaxonLMCost = (System.Double)value;
                        break;
                    case "PNMCT":
                        oDataObject.TaxonNMCost = (System.Double)value;
                        break;
                    case "PPTDCT":
                        oDataObject.TaxonWTDCost = (System.Double)value;
                        break;
                    case "PLPCT":
                        oDataObject.TaxonLWCost = (System.Double)value;
                        break;
                    // Unit quantities are Doubles, so fractional units pass through unchanged and
                    // no rounding is done here.
                    case "PJTDU":
                        oDataObject.JTDUnits = (System.Double)value;
                        break;
                    case "PYTDU":
                        oDataObject.YTDUnits = (System.Double)value;
                        break;
                    case "PQTDU":
                        oDataObject.QTDUnits = (System.Double)value;
                        break;
                    case "PMTDU":
                        oDataObject.MTDUnits = (System.Double)value;
                        break;
                    case "PLMU":
                        oDataObject.LMUnits = (System.Double)value;
                        break;
                    case "PNMU":
                        oDataObject.NMUnits = (System.Double)value;
                        break;
                    case "PPTDU":
                        oDataObject.WTDUnits = (System.Double)value;
                        break;
                    case "PLPU":
                        oDataObject.LWUnits = (System.Double)value;
                        break;
                    // Dollars paid are independent of the cost amounts. No case compares what was
                    // paid with what was costed.
                    case "PJTDDP":
                        oDataObject.JTDDollarsPaid = (System.Double)value;
                        break;
                    case "PYTDDP":
                        oDataObject.YTDDollarsPaid = (System.Double)value;
                        break;
                    case "PQTDDP":
                        oDataObject.QTDDollarsPaid = (System.Double)value;
                        break;
                    case "PMTDDP":
                        oDataObject.MTDDollarsPaid = (System.Double)value;
                        break;
                    case "PLMDP":
                        oDataObject.LMDollarsPaid = (System.Double)value;
                        break;
                    case "PNMDP":
                        oDataObject.NMDollarsPaid = (System.Double)value;
                        break;
                    case "PPTDDP":
                        oDataObject.WTDDollarsPaid = (System.Double)value;
                        break;
                    case "PLPDP":
                        oDataObject.LWDollarsPaid = (System.Double)value;
                        break;
                    // Tax on dollars paid follows the eight-period pattern. Its sixth column is
                    // PNMDPT and its seventh is PPTDDT, which maps to TaxonWTDDollarsPd.
                    case "PJTDDPT":
                        oDataObject.TaxonJTDDollarsPaid = (System.Double)value;
                        break;
                    case "PYTDDPT":
                        oDataObject.TaxonYTDDollarsPaid = (System.Double)value;
                        break;
                    case "PQTDDPT":
                        oDataObject.TaxonQTDDollarsPaid = (System.Double)value;
                        break;
                    case "PMTDDPT":
                        oDataObject.TaxonMTDDollarsPaid = (System.Double)value;
                        break;
                    case "PLMDPT":
                        oDataObject.TaxonLMDollarsPaid = (System.Double)value;
                        break;
                    case "PNMDPT":
                        oDataObject.TaxonNMDollarsPaid = (System.Double)value;
                        break;
                    case "PPTDDT":
                        oDataObject.TaxonWTDDollarsPd = (System.Double)value;
                        break;
                    case "PLPDPT":
                        oDataObject.TaxonLWDollarsPaid = (System.Double)value;
                        break;
                    // The category estimates for labor, material, subcontract, equipment, overhead
                    // and other are separate columns, plus unit estimates for labor and equipment.
                    // TotalEstimate above is not checked against their sum.
                    case "PTLEST":
                        oDataObject.TotalLaborEstimate = (System.Double)value;
                        break;
                    case "PLUEST":
                        oDataObject.TotalLaborUnitsEst = (System.Double)value;
                        break;
                    case "PTMEST":
                        oDataObject.TotalMaterialEstimate = (System.Double)value;
                        break;
                    case "PTSEST":
                        oDataObject.TotalSubcontractEst = (System.Double)value;
                        break;
                    case "PTEEST":
                        oDataObject.TotalEquipmentEstimate = (System.Double)value;
                        break;
                    case "PEUEST":
                        oDataObject.TotalEquipmentUnitsEst = (System.Double)value;
                        break;
                    case "PTBEST":
                        oDataObject.TotalOverheadEst = (System.Double)value;
                        break;
                    case "PTOEST":
                        oDataObject.TotalOtherEstimate = (System.Double)value;
                        break;
                    // The category commitments mirror the category estimates but have no unit
                    // columns. The overhead category reads from PTBCOM, the same B naming used by
                    // PTBEST and PJTDBC.
                    case "PTLCOM":
                        oDataObject.TotalLaborCommitment = (System.Double)value;
                        break;
                    case "PTMCOM":
                        oDataObject.TotalMaterialCommitment = (System.Double)value;
                        break;
                    case "PTSCOM":
                        oDataObject.TotalSubCommitment = (System.Double)value;
                        break;
                    case "PTECOM":
                        oDataObject.TotalEquipmentCommitmnt = (System.Double)value;
                        break;
                    case "PTBCOM":
                        oDataObject.TotalOverheadCommitment = (System.Double)value;
                        break;
                    case "PTOCOM":
                        oDataObject.TotalOtherCommitment = (System.Double)value;
                        break;
                    // Invoiced commitment is split into six categories. CommitmentInvoiced, set
                    // earlier from PCOMI, is not recomputed from them.
                    case "PCOMIL":
                        oDataObject.CommitmentInvoicdLabr = (System.Double)value;
                        break;
                    case "PCOMIM":
                        oDataObject.CommitmentInvcedMatrl = (System.Double)value;
                        break;
                    case "PCOMIS":
                        oDataObject.CommitmentInvoicedSub = (System.Double)value;
                        break;
                    case "PCOMIE":
                        oDataObject.CommitmentInvcdEqpmnt = (System.Double)value;
                        break;
                    case "PCOMIB":
                        oDataObject.CommitmentInvcedOvrhd = (System.Double)value;
                        break;
                    case "PCOMIO":
                        oDataObject.CommitmentInvoicdOthr = (System.Double)value;
                        break;
                    // Category costs are kept for JTD, MTD, LM and NM, and only labor and
                    // equipment also carry units. Each of the four blocks has eight cases in the
                    // same order.
                    case "PJTDLC":
                        oDataObject.JTDLaborCost = (System.Double)value;
                        break;
                    case "PJTDLU":
                        oDataObject.JTDLaborUnits = (System.Double)value;
                        break;
                    case "PJTDMC":
                        oDataObject.JTDMaterialCost = (System.Double)value;
                        break;
                    case "PJTDSC":
                        oDataObject.JTDSubcontractCost = (System.Double)value;
                        break;
                    case "PJTDEC":
                        oDataObject.JTDEquipmentCost = (System.Double)value;
                        break;
                    case "PJTDEU":
                        oDataObject.JTDEquipmentUnits = (System.Double)value;
                        break;
                    case "PJTDBC":
                        oDataObject.JTDOverheadCost = (System.Double)value;
                        break;
                    case "PJTDOC":
                        oDataObject.JTDOtherCost = (System.Double)value;
                        break;
                    case "PMTDLC":
                        oDataObject.MTDLaborCost = (System.Double)value;
                        break;
                    case "PMTDLU":
                        oDataObject.MTDLaborUnits = (System.Double)value;
                        break;
                    case "PMTDMC":
                        oDataObject.MTDMaterialCost = (System.Double)value;
                        break;
                    case "PMTDSC":
                        oDataObject.MTDSubcontractCost = (System.Double)value;
                        break;
                    case "PMTDEC":
                        oDataObject.MTDEquipmentCost = (System.Double)value;
                        break;
                    case "PMTDEU":
                        oDataObject.MTDEquipmentUnits = (System.Double)value;
                        break;
                    case "PMTDBC":
                        oDataObject.MTDOverheadCost = (System.Double)value;
                        break;
                    case "PMTDOC":
                        oDataObject.MTDOtherCost = (System.Double)value;
                        break;
                    case "PLMLC":
                        oDataObject.LMLaborCost = (System.Double)value;
                        break;
                    case "PLMLU":
                        oDataObject.LMLaborUnits = (System.Double)value;
                        break;
                    case "PLMMC":
                        oDataObject.LMMaterialCost = (System.Double)value;
                        break;
                    case "PLMSC":
                        oDataObject.LMSubcontractCost = (System.Double)value;
                        break;
                    case "PLMEC":
                        oDataObject.LMEquipmentCost = (System.Double)value;
                        break;
                    case "PLMEU":
                        oDataObject.LMEquipmentUnits = (System.Double)value;
                        break;
                    case "PLMBC":
                        oDataObject.LMOverheadCost = (System.Double)value;
                        break;
                    case "PLMOC":
                        oDataObject.LMOtherCost = (System.Double)value;
                        break;
                    case "PNMLC":
                        oDataObject.NMLaborCost = (System.Double)value;
                        break;
                    case "PNMLU":
                        oDataObject.NMLaborUnits = (System.Double)value;
                        break;
                    case "PNMMC":
                        oDataObject.NMMaterialCost = (System.Double)value;
                        break;
                    case "PNMSC":
                        oDataObject.NMSubcontractCost = (System.Double)value;
                        break;
                    case "PNMEC":
                        oDataObject.NMEquipmentCost = (System.Double)value;
                        break;
                    case "PNMEU":
                        oDataObject.NMEquipmentUnits = (System.Double)value;
                        break;
                    case "PNMBC":
                        oDataObject.NMOverheadCost = (System.Double)value;
                        break;
                    case "PNMOC":
                        oDataObject.NMOtherCost = (System.Double)value;
                        break;
                    // WTD exists only for labor and equipment cost and units, four cases in all,
                    // so no WTD material, subcontract, overhead or other cost is mapped.
                    case "PPTDLC":
                        oDataObject.WTDLaborCost = (System.Double)value;
                        break;
                    case "PPTDLU":
                        oDataObject.WTDLaborUnits = (System.Double)value;
                        break;
                    case "PPTDEC":
                        oDataObject.WTDEquipmentCost = (System.Double)value;
                        break;
                    case "PPTDEU":
                        oDataObject.WTDEquipmentUnits = (System.Double)value;
                        break;
                    // Dollars paid per category exist only as JTD values. The overhead category is
                    // read from PJTDBDP.
                    case "PJTDLDP":
                        oDataObject.JTDLaborDollarsPaid = (System.Double)value;
                        break;
                    case "PJTDMDP":
                        oDataObject.JTDMatDollarsPaid = (System.Double)value;
                        break;
                    case "PJTDSDP":
                        oDataObject.JTDSubDollarsPaid = (System.Double)value;
                        break;
                    case "PJTDEDP":
                        oDataObject.JTDEquipmentDollarsPd = (System.Double)value;
                        break;
                    case "PJTDBDP":
                        oDataObject.JTDOverheadDollarsPaid = (System.Double)value;
                        break;
                    case "PJTDODP":
                        oDataObject.JTDOtherDollarsPaid = (System.Double)value;
                        break;
                    // PercentComplete is stored exactly as read, with no range check. A value
                    // below 0 or above 100, or one on any other scale, passes through unchanged.
                    case "PPCTCP":
                        oDataObject.PercentComplete = (System.Double)value;
                        break;
                    // DatePctCompleteEntered is one of the nine nullable dates and turns DBNull
                    // into null like the others.
                    case "PDPCTCP":
                        if (value is System.DBNull)
                        {
                            oDataObject.DatePctCompleteEntered = null;
                        }
                        else
                        {
                            oDataObject.DatePctCompleteEntered = (System.DateTime?)value;
                        }
                        break;
                    // PreviousPercentComplete is loaded from its own column. It is not set from
                    // PercentComplete when that changes, either here or in GetField.
                    case "PPPCTCP":
                        oDataObject.PreviousPercentComplete = (System.Double)value;
                        break;
                    case "PPUDESC":
                        oDataObject.ProductionUnitDesc = (string)value;
                        break;
                    // Production units form their own estimate block: original, pending changes,
                    // approved changes and revised. The revised figure comes from PRVPU and is not
                    // computed from the other three.
                    case "POPU":
                        oDataObject.OrigProductionUnitsEst = (System.Double)value;
                        break;
                    case "PPPUC":
                        oDataObject.PndngProdctnUnitChgs = (System.Double)value;
                        break;
                    case "PAPUC":
                        oDataObject.ApprvdProdctnUnitChgs = (System.Double)value;
                        break;
                    case "PRVPU":
                        oDataObject.RevisedProdctnUnitsEst = (System.Double)value;
                        break;
                    // PPUIPLC is the column for JTDProductionUnits, whose name does not follow the
                    // other production unit columns. GetField uses the same pairing.
                    case "PPUIPLC":
                        oDataObject.JTDProductionUnits = (System.Double)value;
                        break;
                    case "PYTDPU":
                        oDataObject.YTDProductionUnits = (System.Double)value;
                        break;
                    case "PQTDPU":
                        oDataObject.QTDProductionUnits = (System.Double)value;
                        break;
                    case "PMTDPU":
                        oDataObject.MTDProductionUnits = (System.Double)value;
                        break;
                    case "PLMPU":
                        oDataObject.LMProductionUnits = (System.Double)value;
                        break;
                    case "PNMPU":
                        oDataObject.NMProductionUnits = (System.Double)value;
                        break;
                    case "PPTDPU":
                        oDataObject.WTDProductionUnits = (System.Double)value;
                        break;
                    case "PLPPU":
                        oDataObject.LWProductionUnits = (System.Double)value;
                        break;
                    // LastReportedPrdctnUnts is a Double. Its date partner below is nullable, so a
                    // missing date is possible while the quantity column must still hold a number.
                    case "PLRPU":
                        oDataObject.LastReportedPrdctnUnts = (System.Double)value;
                        break;
                    // The last of the nine nullable dates, with the same DBNull-to-null handling
                    // as the others.
                    case "PDLRPU":
                        if (value is System.DBNull)
                        {
                            oDataObject.DateLastRptdPrdctnUts = null;
                        }
                        else
                        {
                            oDataObject.DateLastRptdPrdctnUts = (System.DateTime?)value;
                        }
                        break;
                    // The six PFAMT columns go to four named amounts and then MscCCAmt5 and
                    // MscCCAmt6. The switch is the only place that defines this pairing.
                    case "PFAMT1":
                        oDataObject.StoredMaterial = (System.Double)value;
                        break;
                    case "PFAMT2":
                        oDataObject.CostAtComp = (System.Double)value;
                        break;
                    case "PFAMT3":
                        oDataObject.CostToComp = (System.Double)value;
                        break;
                    case "PFAMT4":
                        oDataObject.LabHrsToComp = (System.Double)value;
                        break;
                    case "PFAMT5":
                        oDataObject.MscCCAmt5 = (System.Double)value;
                        break;
                    case "PFAMT6":
                        oDataObject.MscCCAmt6 = (System.Double)value;
                        break;
                    // The four PCFAM columns map to MscCatAmt1 to MscCatAmt4 by matching digits.
                    case "PCFAM1":
                        oDataObject.MscCatAmt1 = (System.Double)value;
                        break;
                    case "PCFAM2":
                        oDataObject.MscCatAmt2 = (System.Double)value;
                        break;
                    case "PCFAM3":
                        oDataObject.MscCatAmt3 = (System.Double)value;
                        break;
                    case "PCFAM4":
                        oDataObject.MscCatAmt4 = (System.Double)value;
                        break;
                    // The six PFRMT columns map to CustomTotal1Total to CustomTotal6Total by
                    // matching digits. They are stored values and are not summed from other
                    // fields.
                    case "PFRMT1":
                        oDataObject.CustomTotal1Total = (System.Double)value;
                        break;
                    case "PFRMT2":
                        oDataObject.CustomTotal2Total = (System.Double)value;
                        break;
                    case "PFRMT3":
                        oDataObject.CustomTotal3Total = (System.Double)value;
                        break;
                    case "PFRMT4":
                        oDataObject.CustomTotal4Total = (System.Double)value;
                        break;
                    case "PFRMT5":
                        oDataObject.CustomTotal5Total = (System.Double)value;
                        break;
                    case "PFRMT6":
                        oDataObject.CustomTotal6Total = (System.Double)value;
                        break;
                    // OperatorStamp is a plain string assignment, so a null value sets it to null.
                    case "POSTAMP":
                        oDataObject.OperatorStamp = (string)value;
                        break;
                    // Only the calendar date is taken from value. Hour, minute and second are kept
                    // from the current DateTimeStamp, so PDSTAMP and PTSTAMP can arrive in either
                    // order and the property ends up with the date from one and the time from the
                    // other. For example, a stamp holding 14:30:05 keeps 14:30:05 on the new date,
                    // whatever time value carries. Milliseconds are dropped and Kind becomes
                    // Unspecified, because the six-argument DateTime constructor sets neither.
                    case "PDSTAMP":
                        // The cast is to non-nullable DateTime, so DBNull or null throws here.
                        // Unlike the nullable date columns, the stamp has no null branch.
                        System.DateTime valuePDSTAMPDate = (System.DateTime)value;
                        oDataObject.DateTimeStamp = new DateTime(valuePDSTAMPDate.Year,
                                                                 valuePDSTAMPDate.Month,
                                                                 valuePDSTAMPDate.Day,
                                                                 oDataObject.DateTimeStamp.Hour,
                                                                 oDataObject.DateTimeStamp.Minute,
                                                                 oDataObject.DateTimeStamp.Second);
                        break;
                    // This is the mirror of the PDSTAMP case: the date is kept from the current
                    // stamp and only hour, minute and second come from value. For example, a stamp
                    // at 14:30:05 that receives a value whose time is 09:15:00 becomes 09:15:00 on
                    // the same day, and the date part of value is discarded.
                    case "PTSTAMP":
                        System.DateTime valuePTSTAMPTime = (System.DateTime)value;
                        oDataObject.DateTimeStamp = new DateTime(oDataObject.DateTimeStamp.Year,
                                                                 oDataObject.DateTimeStamp.Month,
                                                                 oDataObject.DateTimeStamp.Day,
                                                                 valuePTSTAMPTime.Hour,
                                                                 valuePTSTAMPTime.Minute,
                                                                 valuePTSTAMPTime.Second);
                        break;
                }
            }
        }

        /// <summary>
        /// Reads one property by column name and returns it as object. The result is null when the
        /// object is not a JCJobCostCode, when the name matches no case, when a string property is
        /// null, or when a nullable date has no value, because boxing an empty DateTime? gives null
        /// rather than DBNull. A caller that needs DBNull for storage has to convert null itself.
        /// Value types come back boxed as their exact type, so the value read for PSTATUS unboxes
        /// only as short.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            var oDataObject = dataObject as JCJobCostCode;
            // Starting from null makes foreign objects and unknown names end in the same null
            // result, without an exception.
            object fieldValue = null;
            if (oDataObject != null)
            {
                // Matching uses the same exact, case-sensitive names as SetField. A name that
                // SetField ignores also returns null here.
                switch (fieldName)
                {
                    // The key columns are read first, under the same names that GetKeyFields
                    // returns for key 0.
                    case "PJOB":
                        fieldValue = oDataObject.Job;
                        break;
                    case "PEXTRA":
                        fieldValue = oDataObject.Extra;
                        break;
                    case "PHASE":
                        fieldValue = oDataObject.CostCode;
                        break;
                    case "PDESC":
                        fieldValue = oDataObject.Description;
                        break;
                    case "PGPHASE":
                        fieldValue = oDataObject.GroupCostCode;
                        break;
                    case "PSTATUS":
                        fieldValue = oDataObject.Status;
                        break;
                    // A nullable date with a value comes back as a boxed DateTime, not as
                    // DateTime?. For example, SetField with DBNull.Value for PESTSD followed by
                    // GetField for PESTSD returns null.
                    case "PESTSD":
                        fieldValue = oDataObject.EstimatedStartDate;
                        break;
                    case "PESTCD":
                        fieldValue = oDataObject.EstimatedCompDate;
                        break;
                    case "PREVSD":
                        fieldValue = oDataObject.RevisedStartDate;
                        break;
                    case "PREVCD":
                        fieldValue = oDataObject.RevisedCompDate;
                        break;
                    case "PACTSD":
                        fieldValue = oDataObject.ActualStartDate;
                        break;
                    case "PACTCD":
                        fieldValue = oDataObject.ActualCompleteDate;
                        break;
                    case "PLCUPD":
                        fieldValue = oDataObject.LastCostUpdate;
                        break;
                    case "PUEWSL":
                        fieldValue = oDataObject.UseEmplWorkStateLocal;
                        break;
                    // AccumulateAs and Status come back boxed as short, which is the type SetField
                    // needs, so a value read here can be written back unchanged.
                    case "PCTYPE":
                        fieldValue = oDataObject.AccumulateAs;
                        break;
                    case "PUDESC":
                        fieldValue = oDataObject.CostUnitDescription;
                        break;
                    case "PCSTACC":
                        fieldValue = oDataObject.CostAccount;
                        break;
                    case "POVRHT":
                        fieldValue = oDataObject.OverheadTable;
                        break;
                    case "PBIMEMO":
                        fieldValue = oDataObject.BillingItemMemo;
                        break;
                    case "PBTOUT":
                        fieldValue = oDataObject.BoughtOut;
                        break;
                    // Amounts come back boxed as Double, the type SetField unboxes. A value read
                    // for a column can therefore be passed straight back to SetField for the same
                    // column.
                    case "POSV":
                        fieldValue = oDataObject.OrigScheduledValue;
                        break;
                    case "PPSVC":
                        fieldValue = oDataObject.PotentialSchdldValChgs;
                        break;
                    case "PPSVC2":
                        fieldValue = oDataObject.SubmittedSchdldValChgs;
                        break;
                    case "PPSVC3":
                        fieldValue = oDataObject.VerblOkySchdldValChgs;
                        break;
                    case "PASVC":
                        fieldValue = oDataObject.JTDAprvdSchdValueChgs;
                        break;
                    case "PRSVC":
                        fieldValue = oDataObject.RevisedScheduledValue;
                        break;
                    case "PYTDASV":
                        fieldValue = oDataObject.YTDAprvdSchdValueChgs;
                        break;
                    case "PQTDASV":
                        fieldValue = oDataObject.QTDAprvdSchdValueChgs;
                        break;
                    case "PMTDASV":
                        fieldValue = oDataObject.MTDAprvdSchdValueChgs;
                        break;
                    case "PLMASV":
                        fieldValue = oDataObject.LMAprvdSchdValueChgs;
                        break;
                    case "PNMASV":
                        fieldValue = oDataObject.NMAprvdSchdValueChgs;
                        break;
                    // Contract and Item return their strings as stored, including null.
                    case "PCNT":
                        fieldValue = oDataObject.Contract;
                        break;
                    case "PCNI":
                        fieldValue = oDataObject.Item;
                        break;
                    case "PSNDBL":
                        fieldValue = oDataObject.SendCosttoBillings;
                        break;
                    case "PTAXEX":
                        fieldValue = oDataObject.ExemptStatus;
                        break;
                    case "PJTDWB":
                        fieldValue = oDataObject.JTDWorkBilled;
                        break;
                    case "PYTDWB":
                        fieldValue = oDataObject.YTDWorkBilled;
                        break;
                    case "PQTDWB":
                        fieldValue = oDataObject.QTDWorkBilled;
                        break;
                    case "PMTDWB":
                        fieldValue = oDataObject.MTDWorkBilled;
                        break;
                    case "PLMWB":
                        fieldValue = oDataObject.LMWorkBilled;
                        break;
                    case "PNMWB":
                        fieldValue = oDataObject.NMWorkBilled;
                        break;
                    case "PJTDRH":
                        fieldValue = oDataObject.JTDRetainageHeld;
                        break;
                    case "PYTDRH":
                        fieldValue = oDataObject.YTDRetainageHeld;
                        break;
                    case "PQTDRH":
                        fieldValue = oDataObject.QTDRetainageHeld;
                        break;
                    case "PMTDRH":
                        fieldValue = oDataObject.MTDRetainageHeld;
                        break;
                    case "PLMRH":
                        fieldValue = oDataObject.LMRetainageHeld;
                        break;
                    case "PNMRH":
                        fieldValue = oDataObject.NMRetainageHeld;
                        break;
                    case "POEST":
                        fieldValue = oDataObject.OriginalEstimate;
                        break;
                    case "PPESTC":
                        fieldValue = oDataObject.PendingEstimateChanges;
                        break;
                    case "PAESTC":
                        fieldValue = oDataObject.JTDAprvdEstimateChgs;
                        break;
                    case "PTEST":
                        fieldValue = oDataObject.TotalEstimate;
                        break;
                    case "PYTDAES":
                        fieldValue = oDataObject.YTDAprvdEstimateChgs;
                        break;
                    case "PQTDAES":
                        fieldValue = oDataObject.QTDAprvdEstimateChgs;
                        break;
                    case "PMTDAES":
                        fieldValue = oDataObject.MTDAprvdEstimateChgs;
                        break;
                    case "PLMAES":
                        fieldValue = oDataObject.LMAprvdEstimateChgs;
                        break;
                    case "PNMAES":
                        fieldValue = oDataObject.NMAprvdEstimateChgs;
                        break;
                    case "POUEST":
                        fieldValue = oDataObject.OriginalEstimateUnits;
                        break;
                    case "PPUESTC":
                        fieldValue = oDataObject.PendingEstUnitChanges;
                        break;
                    case "PAUESTC":
                        fieldValue = oDataObject.ApprovedEstUnitChanges;
                        break;
                    case "PTUEST":
                        fieldValue = oDataObject.TotalEstimateUnits;
                        break;
                    case "POCOM":
                        fieldValue = oDataObject.OriginalCommitment;
                        break;
                    case "PPCOMC":
                        fieldValue = oDataObject.PendingCommitmentChangs;
                        break;
                    case "PACOMC":
                        fieldValue = oDataObject.ApprovedCommitmentChngs;
                        break;
                    case "PRVCOM":
                        fieldValue = oDataObject.RevisedCommitment;
                        break;
                    case "PCOMI":
                        fieldValue = oDataObject.CommitmentInvoiced;
                        break;
                    // The eight cost periods are read with the same column-to-property pairs as in
                    // SetField, PPTDC with WTDCost and PLPC with LWCost.
                    case "PJTDC":
                        fieldValue = oDataObject.JTDCost;
                        break;
                    case "PYTDC":
                        fieldValue = oDataObject.YTDCost;
                        break;
                    case "PQTDC":
                        fieldValue = oDataObject.QTDCost;
                        break;
                    case "PMTDC":
                        fieldValue = oDataObject.MTDCost;
                        break;
                    case "PLMC":
                        fieldValue = oDataObject.LMCost;
                        break;
                    case "PNMC":
                        fieldValue = oDataObject.NMCost;
                        break;
                    case "PPTDC":
                        fieldValue = oDataObject.WTDCost;
                        break;
                    case "PLPC":
                        fieldValue = oDataObject.LWCost;
                        break;
                    case "PJTDCT":
                        fieldValue = oDataObject.TaxonJTDCost;
                        break;
                    case "PYTDCT":
                        fieldValue = oDataObject.TaxonYTDCost;
                        break;
                    case "PQTDCT":
                        fieldValue = oDataObject.TaxonQTDCost;
                        break;
                    case "PMTDCT":
                        fieldValue = oDataObject.TaxonMTDCost;
                        break;
                    case "PLMCT":
                        fieldValue = oDataObject.TaxonLMCost;
                        break;
                    case "PNMCT":
                        fieldValue = oDataObject.TaxonNMCost;
                        break;
                    case "PPTDCT":
                        fieldValue = oDataObject.TaxonWTDCost;
                        break;
                    case "PLPCT":
                        fieldValue = oDataObject.TaxonLWCost;
                        break;
                    case "PJTDU":
                        fieldValue = oDataObject.JTDUnits;
                        break;
                    case "PYTDU":
                        fieldValue = oDataObject.YTDUnits;
                        break;
                    case "PQTDU":
                        fieldValue = oDataObject.QTDUnits;
                        break;
                    case "PMTDU":
                        fieldValue = oDataObject.MTDUnits;
                        break;
                    case "PLMU":
                        fieldValue = oDataObject.LMUnits;
                        break;
                    case "PNMU":
                        fieldValue = oDataObject.NMUnits;
                        break;
                    case "PPTDU":
                        fieldValue = oDataObject.WTDUnits;
                        break;
                    case "PLPU":
                        fieldValue = oDataObject.LWUnits;
                        break;
                    case "PJTDDP":
                        fieldValue = oDataObject.JTDDollarsPaid;
                        break;
                    case "PYTDDP":
                        fieldValue = oDataObject.YTDDollarsPaid;
                        break;
                    case "PQTDDP":
                        fieldValue = oDataObject.QTDDollarsPaid;
                        break;
                    case "PMTDDP":
                        fieldValue = oDataObject.MTDDollarsPaid;
                        break;
                    case "PLMDP":
                        fieldValue = oDataObject.LMDollarsPaid;
                        break;
                    case "PNMDP":
                        fieldValue = oDataObject.NMDollarsPaid;
                        break;
                    case "PPTDDP":
                        fieldValue = oDataObject.WTDDollarsPaid;
                        break;
                    case "PLPDP":
                        fieldValue = oDataObject.LWDollarsPaid;
                        break;
                    case "PJTDDPT":
                        fieldValue = oDataObject.TaxonJTDDollarsPaid;
                        break;
                    case "PYTDDPT":
                        fieldValue = oDataObject.TaxonYTDDollarsPaid;
                        break;
                    case "PQTDDPT":
                        fieldValue = oDataObject.TaxonQTDDollarsPaid;
                        break;
                    case "PMTDDPT":
                        fieldValue = oDataObject.TaxonMTDDollarsPaid;
                        break;
                    case "PLMDPT":
                        fieldValue = oDataObject.TaxonLMDollarsPaid;
                        break;
                    case "PNMDPT":
                        fieldValue = oDataObject.TaxonNMDollarsPaid;
                        break;
                    // PPTDDT reads TaxonWTDDollarsPd, matching the pair used by SetField.
                    case "PPTDDT":
                        fieldValue = oDataObject.TaxonWTDDollarsPd;
                        break;
                    case "PLPDPT":
                        fieldValue = oDataObject.TaxonLWDollarsPaid;
                        break;
                    case "PTLEST":
                        fieldValue = oDataObject.TotalLaborEstimate;
                        break;
                    case "PLUEST":
                        fieldValue = oDataObject.TotalLaborUnitsEst;
                        break;
                    case "PTMEST":
                        fieldValue = oDataObject.TotalMaterialEstimate;
                        break;
                    case "PTSEST":
                        fieldValue = oDataObject.TotalSubcontractEst;
                        break;
                    case "PTEEST":
                        fieldValue = oDataObject.TotalEquipmentEstimate;
                        break;
                    case "PEUEST":
                        fieldValue = oDataObject.TotalEquipmentUnitsEst;
                        break;
                    case "PTBEST":
                        fieldValue = oDataObject.TotalOverheadEst;
                        break;
                    case "PTOEST":
                        fieldValue = oDataObject.TotalOtherEstimate;
                        break;
                    case "PTLCOM":
                        fieldValue = oDataObject.TotalLaborCommitment;
                        break;
                    case "PTMCOM":
                        fieldValue = oDataObject.TotalMaterialCommitment;
                        break;
                    case "PTSCOM":
                        fieldValue = oDataObject.TotalSubCommitment;
                        break;
                    case "PTECOM":
                        fieldValue = oDataObject.TotalEquipmentCommitmnt;
                        break;
                    case "PTBCOM":
                        fieldValue = oDataObject.TotalOverheadCommitment;
                        break;
                    case "PTOCOM":
                        fieldValue = oDataObject.TotalOtherCommitment;
                        break;
                    case "PCOMIL":
                        fieldValue = oDataObject.CommitmentInvoicdLabr;
                        break;
                    case "PCOMIM":
                        fieldValue = oDataObject.CommitmentInvcedMatrl;
                        break;
                    case "PCOMIS":
                        fieldValue = oDataObject.CommitmentInvoicedSub;
                        break;
                    case "PCOMIE":
                        fieldValue = oDataObject.CommitmentInvcdEqpmnt;
                        break;
                    case "PCOMIB":
                        fieldValue = oDataObject.CommitmentInvcedOvrhd;
                        break;
                    case "PCOMIO":
                        fieldValue = oDataObject.CommitmentInvoicdOthr;
                        break;
                    case "PJTDLC":
                        fieldValue = oDataObject.JTDLaborCost;
                        break;
                    case "PJTDLU":
                        fieldValue = oDataObject.JTDLaborUnits;
                        break;
                    case "PJTDMC":
                        fieldValue = oDataObject.JTDMaterialCost;
                        break;
                    case "PJTDSC":
                        fieldValue = oDataObject.JTDSubcontractCost;
                        break;
                    case "PJTDEC":
                        fieldValue = oDataObject.JTDEquipmentCost;
                        break;
                    case "PJTDEU":
                        fieldValue = oDataObject.JTDEquipmentUnits;
                        break;
                    case "PJTDBC":
                        fieldValue = oDataObject.JTDOverheadCost;
                        break;
                    case "PJTDOC":
                        fieldValue = oDataObject.JTDOtherCost;
                        break;
                    case "PMTDLC":
                        fieldValue = oDataObject.MTDLaborCost;
                        break;
                    case "PMTDLU":
                        fieldValue = oDataObject.MTDLaborUnits;
                        break;
                    case "PMTDMC":
                        fieldValue = oDataObject.MTDMaterialCost;
                        break;
                    case "PMTDSC":
                        fieldValue = oDataObject.MTDSubcontractCost;
                        break;
                    case "PMTDEC":
                        fieldValue = oDataObject.MTDEquipmentCost;
                        break;
                    case "PMTDEU":
                        fieldValue = oDataObject.MTDEquipmentUnits;
                        break;
                    case "PMTDBC":
                        fieldValue = oDataObject.MTDOverheadCost;
                        break;
                    case "PMTDOC":
                        fieldValue = oDataObject.MTDOtherCost;
                        break;
                    case "PLMLC":
                        fieldValue = oDataObject.LMLaborCost;
                        break;
                    case "PLMLU":
                        fieldValue = oDataObject.LMLaborUnits;
                        break;
                    case "PLMMC":
                        fieldValue = oDataObject.LMMaterialCost;
                        break;
                    case "PLMSC":
                        fieldValue = oDataObject.LMSubcontractCost;
                        break;
                    case "PLMEC":
                        fieldValue = oDataObject.LMEquipmentCost;
                        break;
                    case "PLMEU":
                        fieldValue = oDataObject.LMEquipmentUnits;
                        break;
                    case "PLMBC":
                        fieldValue = oDataObject.LMOverheadCost;
                        break;
                    case "PLMOC":
                        fieldValue = oDataObject.LMOtherCost;
                        break;
                    case "PNMLC":
                        fieldValue = oDataObject.NMLaborCost;
                        break;
                    case "PNMLU":
                        fieldValue = oDataObject.NMLaborUnits;
                        break;
                    case "PNMMC":
                        fieldValue = oDataObject.NMMaterialCost;
                        break;
                    case "PNMSC":
                        fieldValue = oDataObject.NMSubcontractCost;
                        break;
                    case "PNMEC":
                        fieldValue = oDataObject.NMEquipmentCost;
                        break;
                    case "PNMEU":
                        fieldValue = oDataObject.NMEquipmentUnits;
                        break;
                    case "PNMBC":
                        fieldValue = oDataObject.NMOverheadCost;
                        break;
                    case "PNMOC":
                        fieldValue = oDataObject.NMOtherCost;
                        break;
                    // As in SetField, only labor and equipment have WTD columns.
                    case "PPTDLC":
                        fieldValue = oDataObject.WTDLaborCost;
                        break;
                    case "PPTDLU":
                        fieldValue = oDataObject.WTDLaborUnits;
                        break;
                    case "PPTDEC":
                        fieldValue = oDataObject.WTDEquipmentCost;
                        break;
                    case "PPTDEU":
                        fieldValue = oDataObject.WTDEquipmentUnits;
                        break;
                    case "PJTDLDP":
                        fieldValue = oDataObject.JTDLaborDollarsPaid;
                        break;
                    case "PJTDMDP":
                        fieldValue = oDataObject.JTDMatDollarsPaid;
                        break;
                    case "PJTDSDP":
                        fieldValue = oDataObject.JTDSubDollarsPaid;
                        break;
                    case "PJTDEDP":
                        fieldValue = oDataObject.JTDEquipmentDollarsPd;
                        break;
                    case "PJTDBDP":
                        fieldValue = oDataObject.JTDOverheadDollarsPaid;
                        break;
                    case "PJTDODP":
                        fieldValue = oDataObject.JTDOtherDollarsPaid;
                        break;
                    // PercentComplete is returned as stored, with no scaling or clamping.
                    case "PPCTCP":
                        fieldValue = oDataObject.PercentComplete;
                        break;
                    // An empty DatePctCompleteEntered comes back as null, not as DBNull.
                    case "PDPCTCP":
                        fieldValue = oDataObject.DatePctCompleteEntered;
                        break;
                    case "PPPCTCP":
                        fieldValue = oDataObject.PreviousPercentComplete;
                        break;
                    case "PPUDESC":
                        fieldValue = oDataObject.ProductionUnitDesc;
                        break;
                    case "POPU":
                        fieldValue = oDataObject.OrigProductionUnitsEst;
                        break;
                    case "PPPUC":
                        fieldValue = oDataObject.PndngProdctnUnitChgs;
                        break;
                    case "PAPUC":
                        fieldValue = oDataObject.ApprvdProdctnUnitChgs;
                        break;
                    case "PRVPU":
                        fieldValue = oDataObject.RevisedProdctnUnitsEst;
                        break;
                    // PPUIPLC returns JTDProductionUnits, the same unusual pair used by SetField.
                    case "PPUIPLC":
                        fieldValue = oDataObject.JTDProductionUnits;
                        break;
                    case "PYTDPU":
                        fieldValue = oDataObject.YTDProductionUnits;
                        break;
                    case "PQTDPU":
                        fieldValue = oDataObject.QTDProductionUnits;
                        break;
                    case "PMTDPU":
                        fieldValue = oDataObject.MTDProductionUnits;
                        break;
                    case "PLMPU":
                        fieldValue = oDataObject.LMProductionUnits;
                        break;
                    case "PNMPU":
                        fieldValue = oDataObject.NMProductionUnits;
                        break;
                    case "PPTDPU":
                        fieldValue = oDataObject.WTDProductionUnits;
                        break;
                    case "PLPPU":
                        fieldValue = oDataObject.LWProductionUnits;
                        break;
                    case "PLRPU":
                        fieldValue = oDataObject.LastReportedPrdctnUnts;
                        break;
                    // An empty DateLastRptdPrdctnUts comes back as null.
                    case "PDLRPU":
                        fieldValue = oDataObject.DateLastRptdPrdctnUts;
                        break;
                    case "PFAMT1":
                        fieldValue = oDataObject.StoredMaterial;
                        break;
                    case "PFAMT2":
                        fieldValue = oDataObject.CostAtComp;
                        break;
                    case "PFAMT3":
                        fieldValue = oDataObject.CostToComp;
                        break;
                    case "PFAMT4":
                        fieldValue = oDataObject.LabHrsToComp;
                        break;
                    case "PFAMT5":
                        fieldValue = oDataObject.MscCCAmt5;
                        break;
                    case "PFAMT6":
                        fieldValue = oDataObject.MscCCAmt6;
                        break;
                    case "PCFAM1":
                        fieldValue = oDataObject.MscCatAmt1;
                        break;
                    case "PCFAM2":
                        fieldValue = oDataObject.MscCatAmt2;
                        break;
                    case "PCFAM3":
                        fieldValue = oDataObject.MscCatAmt3;
                        break;
                    case "PCFAM4":
                        fieldValue = oDataObject.MscCatAmt4;
                        break;
                    case "PFRMT1":
                        fieldValue = oDataObject.CustomTotal1Total;
                        break;
                    case "PFRMT2":
                        fieldValue = oDataObject.CustomTotal2Total;
                        break;
                    case "PFRMT3":
                        fieldValue = oDataObject.CustomTotal3Total;
                        break;
                    case "PFRMT4":
                        fieldValue = oDataObject.CustomTotal4Total;
                        break;
                    case "PFRMT5":
                        fieldValue = oDataObject.CustomTotal5Total;
                        break;
                    case "PFRMT6":
                        fieldValue = oDataObject.CustomTotal6Total;
                        break;
                    case "POSTAMP":
                        fieldValue = oDataObject.OperatorStamp;
                        break;
                    // PDSTAMP and PTSTAMP both return the whole DateTimeStamp, so the caller takes
                    // the date part for one column and the time part for the other. Writing both
                    // values back through SetField restores the same date and time, apart from
                    // milliseconds, which SetField's constructor drops.
                    case "PDSTAMP":
                        fieldValue = oDataObject.DateTimeStamp;
                        break;
                    case "PTSTAMP":
                        fieldValue = oDataObject.DateTimeStamp;
                        break;
                }
            }

            // A null result can mean an unknown name, a foreign object or an empty value, and
            // callers cannot tell these apart from the return value alone.
            return fieldValue;
        }

        #endregion

        #region IDataMapperNotesAndAttachments Members

        /// <summary>
        /// Returns whatever the object's Links property returns. For any other type, including
        /// null, it returns null, unlike GetNotes, which returns an empty string in the same case.
        /// </summary>
        public ArrayList GetLinks(object dataObject)
        {
            var oDataObject = dataObject as JCJobCostCode;
            if (oDataObject == null)
            {
                // Callers must be ready for a null list here, either from a foreign object or from
                // a Links property that is itself null.
                return null;
            }

            return oDataObject.Links;
        }

        /// <summary>
        /// Returns the object's Notes. A foreign or null object gives an empty string instead of
        /// null, so callers can use the result without a null check in that case.
        /// </summary>
        public string GetNotes(object dataObject)
        {
            var oDataObject = dataObject as JCJobCostCode;
            if (oDataObject == null)
            {
                // This fallback applies only to foreign objects. A JCJobCostCode whose Notes is
                // null still returns null below.
                return string.Empty;
            }

            return oDataObject.Notes;
        }

        /// <summary>
        /// Assigns the list given, null included, to the object's Links. Objects of other types are
        /// ignored without error, so a call with the wrong object changes nothing.
        /// </summary>
        public void SetLinks(object dataObject, ArrayList value)
        {
            var oDataObject = dataObject as JCJobCostCode;
            if (oDataObject != null)
            {
                oDataObject.Links = value;
            }
        }

        /// <summary>
        /// Assigns the given text, null included, to the object's Notes. Foreign objects are
        /// ignored without error, matching SetLinks.
        /// </summary>
        public void SetNotes(object dataObject, string value)
        {
            var oDataObject = dataObject as JCJobCostCode;
            if (oDataObject != null)
            {
                oDataObject.Notes = value;
            }
        }

        #endregion
    }
}

#pragma warning restore 1591
