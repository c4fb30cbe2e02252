/*
 * Converts data in both directions between JCMExtra objects and a record whose columns use short
 * codes such as XJOB and XOCNT. SetField writes one column value onto the object and GetField
 * reads one back, each through a switch on the column code. FieldMappings and ReverseFieldMappings
 * hold the same property-to-column pairs in opposite directions. SetField uses the reverse table
 * and the constructor's delegate to fetch each numeric column's decimal places before rounding,
 * while GetFieldMapping answers property-to-column lookups from the forward table. GetFields lists
 * the column codes both switches handle, GetKeyFields names the columns behind four numbered keys,
 * and BeginLoadData and EndLoadData only forward to objects that implement INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Each instance holds one delegate and its own two dictionaries, built fresh by the field
    /// initializers, so changing one mapper's tables leaves every other mapper untouched. No method
    /// keeps a reference to the data object it was given, so one mapper can fill or read many
    /// JCMExtra objects in turn. Adding a column means touching five places together: both
    /// dictionaries, the GetFields list, and the SetField and GetField switches.
    /// </summary>
    public class JCMExtraDataMapper : IEnhancedDataMapper
    {
        /// <summary>
        /// SetField calls this for each numeric column it sets, passing the property name (for
        /// example "OriginalContractAmount") and reading only NumericDecimalPlaces from the
        /// FieldDef it returns. The result is never cached, so a FieldDef whose decimal places
        /// change between calls takes effect on the next SetField. Because the field is readonly
        /// and assigned only in the constructor, a null delegate shows up only when the first
        /// numeric column is set, and invoking it then throws NullReferenceException.
        /// </summary>
        readonly Func<string, FieldDef> _getFieldDefDelegate;
        
        /// <summary>
        /// Keys are JCMExtra property names and values are column codes; in this class only
        /// GetFieldMapping reads it. The collection initializer calls Add for every pair, so a
        /// repeated key throws ArgumentException as soon as a mapper is constructed. Lookups use
        /// the default ordinal, case-sensitive string comparer, so "ZIPCode" finds "XZIP" while
        /// "ZipCode" finds nothing. OperatorStamp and DateTimeStamp have no entry, so
        /// property-to-column lookups for the stamp columns return null. As a public mutable field,
        /// entries that callers add or remove change GetFieldMapping's answers for that instance.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
        {
            { "Job", "XJOB" },
            { "Extra", "EXTRA" },
            { "Description", "XDESC" },
            { "Address1", "XADDR1" },
            { "Address2", "XADDR2" },
            { "City", "XCITY" },
            { "State", "XSTATE" },
            { "ZIPCode", "XZIP" },
            { "Status", "XSTATUS" },
            { "ExemptfromFinanceCharg", "XEXFC" },
            { "FinanceChargeType", "XFCTYPE" },
            { "FinanceChargePercentage", "XFCPCNT" },
            { "FinanceChargeFlatRate", "XFCFLAT" },
            { "EstimatedStartDate", "XESTSD" },
            { "EstimatedCompDate", "XESTCD" },
            { "RevisedStartDate", "XREVSD" },
            { "RevisedCompDate", "XREVCD" },
            { "ActualStartDate", "XACTSD" },
            { "ActualCompleteDate", "XACTCD" },
            { "LastCostUpdate", "XLCUPD" },
            { "Contract", "XCNT" },
            { "Item", "XCNI" },
            { "OriginalContractAmount", "XOCNT" },
            { "PotentialContractChangs", "XPCNTC" },
            { "SubmittedContractChangs", "XPCNTC2" },
            { "VerbalOkayContrctChngs", "XPCNTC3" },
            { "JTDAprvdContractChgs", "XACNTC" },
            { "RevisedContractAmount", "XRVCNT" },
            { "YTDAprvdContractChgs", "XYTDACN" },
            { "QTDAprvdContractChgs", "XQTDACN" },
            { "MTDAprvdContractChgs", "XMTDACN" },
            { "LMAprvdContractChgs", "XLMACN" },
            { "NMAprvdContractChgs", "XNMACN" },
            { "JTDWorkBilled", "XJTDWB" },
            { "YTDWorkBilled", "XYTDWB" },
            { "QTDWorkBilled", "XQTDWB" },
            { "MTDWorkBilled", "XMTDWB" },
            { "LMWorkBilled", "XLMWB" },
            { "NMWorkBilled", "XNMWB" },
            { "JTDRetainageHeld", "XJTDRH" },
            { "YTDRetainageHeld", "XYTDRH" },
            { "QTDRetainageHeld", "XQTDRH" },
            { "MTDRetainageHeld", "XMTDRH" },
            { "LMRetainageHeld", "XLMRH" },
            { "NMRetainageHeld", "XNMRH" },
            { "JTDPayments", "XJTDPY" },
            { "YTDPayments", "XYTDPY" },
            { "QTDPayments", "XQTDPY" },
            { "MTDPayments", "XMTDPY" },
            { "LMPayments", "XLMPY" },
            { "NMPayments", "XNMPY" },
            { "JTDAdjustment", "XJTDADJ" },
            { "YTDAdjustment", "XYTDADJ" },
            { "QTDAdjustment", "XQTDADJ" },
            { "MTDAdjustment", "XMTDADJ" },
            { "LMAdjustment", "XLMADJ" },
            { "NMAdjustment", "XNMADJ" },
            { "BillingBalance", "XBLBAL" },
            { "LastDraw", "XLSTDRR" },
            { "OriginalEstimate", "XOEST" },
            { "PendingEstimateChanges", "XPESTC" },
            { "JTDAprvdEstimateChgs", "XAESTC" },
            { "TotalEstimate", "XTEST" },
            { "YTDAprvdEstimateChgs", "XYTDAES" },
            { "QTDAprvdEstimateChgs", "XQTDAES" },
            { "MTDAprvdEstimateChgs", "XMTDAES" },
            { "LMAprvdEstimateChgs", "XLMAES" },
            { "NMAprvdEstimateChgs", "XNMAES" },
            { "OriginalCommitment", "XOCOM" },
            { "PendingCommitmentChangs", "XPCOMC" },
            { "ApprovedCommitmentChngs", "XACOMC" },
            { "RevisedCommitment", "XRVCOM" },
            { "CommitmentInvoiced", "XCOMI" },
            { "JTDCost", "XJTDC" },
            { "YTDCost", "XYTDC" },
            { "QTDCost", "XQTDC" },
            { "MTDCost", "XMTDC" },
            { "LMCost", "XLMC" },
            { "NMCost", "XNMC" },
            { "WTDCost", "XPTDC" },
            { "LWCost", "XLPC" },
            { "TaxonJTDCost", "XJTDCT" },
            { "TaxonYTDCost", "XYTDCT" },
            { "TaxonQTDCost", "XQTDCT" },
            { "TaxonMTDCost", "XMTDCT" },
            { "TaxonLMCost", "XLMCT" },
            { "TaxonNMCost", "XNMCT" },
            { "TaxonWTDCost", "XPTDCT" },
            { "TaxonLWCost", "XLPCT" },
            { "JTDDollarsPaid", "XJTDDP" },
            { "YTDDollarsPaid", "XYTDDP" },
            { "QTDDollarsPaid", "XQTDDP" },
            { "MTDDollarsPaid", "XMTDDP" },
            { "LMDollarsPaid", "XLMDP" },
            { "NMDollarsPaid", "XNMDP" },
            { "WTDDollarsPaid", "XPTDDP" },
            { "LWDollarsPaid", "XLPDP" },
            { "TaxonJTDDollarsPaid", "XJTDDPT" },
            { "TaxonYTDDollarsPaid", "XYTDDPT" },
            { "TaxonQTDDollarsPaid", "XQTDDPT" },
            { "TaxonMTDDollarsPaid", "XMTDDPT" },
            { "TaxonLMDollarsPaid", "XLMDPT" },
            { "TaxonNMDollarsPaid", "XNMDPT" },
            { "TaxonWTDDollarsPd", "XPTDDPT" },
            { "TaxonLWDollarsPaid", "XLPDPT" },
            { "TotalTaxAmount", "XTXAMT" },
            { "TotalLaborEstimate", "XTLEST" },
            { "TotalLaborUnitsEst", "XLUEST" },
            { "TotalMaterialEstimate", "XTMEST" },
            { "TotalSubcontractEst", "XTSEST" },
            { "TotalEquipmentEstimate", "XTEEST" },
            { "TotalEquipmentUnitsEst", "XEUEST" },
            { "TotalOverheadEstimate", "XTBEST" },
            { "TotalOtherEstimate", "XTOEST" },
            { "TotalLaborCommitment", "XTLCOM" },
            { "TotalMaterialCommitment", "XTMCOM" },
            { "TotalSubCommitment", "XTSCOM" },
            { "TotalEquipmentCommitmnt", "XTECOM" },
            { "TotalOverheadCommitment", "XTBCOM" },
            { "TotalOtherCommitment", "XTOCOM" },
            { "CommitmentInvoicdLabr", "XCOMIL" },
            { "CommitmentInvcedMatrl", "XCOMIM" },
            { "CommitmentInvoicedSub", "XCOMIS" },
            { "CommitmentInvcdEqpmnt", "XCOMIE" },
            { "CommitmentInvcedOvrhd", "XCOMIB" },
            { "CommitmentInvoicdOthr", "XCOMIO" },
            { "JTDLaborCost", "XJTDLC" },
            { "JTDLaborUnits", "XJTDLU" },
            { "JTDMaterialCost", "XJTDMC" },
            { "JTDSubcontractCost", "XJTDSC" },
            { "JTDEquipmentCost", "XJTDEC" },
            { "JTDEquipmentUnits", "XJTDEU" },
            { "JTDOverheadCost", "XJTDBC" },
            { "JTDOtherCost", "XJTDOC" },
            { "MTDLaborCost", "XMTDLC" },
            { "MTDLaborUnits", "XMTDLU" },
            { "MTDMaterialCost", "XMTDMC" },
            { "MTDSubcontractCost", "XMTDSC" },
            { "MTDEquipmentCost", "XMTDEC" },
            { "MTDEquipmentUnits", "XMTDEU" },
            { "MTDOverheadCost", "XMTDBC" },
            { "MTDOtherCost", "XMTDOC" },
            { "LMLaborCost", "XLMLC" },
            { "LMLaborUnits", "XLMLU" },
            { "LMMaterialCost", "XLMMC" },
            { "LMSubcontractCost", "XLMSC" },
            { "LMEquipmentCost", "XLMEC" },
            { "LMEquipmentUnits", "XLMEU" },
            { "LMOverheadCost", "XLMBC" },
            { "LMOtherCost", "XLMOC" },
            { "NMLaborCost", "XNMLC" },
            { "NMLaborUnits", "XNMLU" },
            { "NMMaterialCost", "XNMMC" },
            { "NMSubcontractCost", "XNMSC" },
            { "NMEquipmentCost", "XNMEC" },
            { "NMEquipmentUnits", "XNMEU" },
            { "NMOverheadCost", "XNMBC" },
            { "NMOtherCost", "XNMOC" },
            { "WTDLaborCost", "XPTDLC" },
            { "WTDLaborUnits", "XPTDLU" },
            { "WTDEquipmentCost", "XPTDEC" },
            { "WTDEquipmentUnits", "XPTDEU" },
            { "JTDLaborDollarsPaid", "XJTDLDP" },
            { "JTDMaterialDollarsPaid", "XJTDMDP" },
            { "JTDSubDollarsPaid", "XJTDSDP" },
            { "JTDEquipmentDollarsPd", "XJTDEDP" },
            { "JTDOverheadDollarsPaid", "XJTDBDP" },
            { "JTDOtherDollarsPaid", "XJTDODP" },
            { "DateofLastReport", "XLRDATE" },
            { "PercentComplete", "XPCTCP" },
            { "MscExtraAmt1", "XXFAM1" },
            { "MscExtraAmt2", "XXFAM2" },
            { "MscExtraAmt3", "XXFAM3" },
            { "StoredMaterial", "XPFA1" },
            { "CostAtComp", "XPFA2" },
            { "CostToComp", "XPFA3" },
            { "LabHrsToComp", "XPFA4" },
            { "MscCCAmt5", "XPFA5" },
            { "MscCCAmt6", "XPFA6" },
            { "MscCatAmt1", "XCFA1" },
            { "MscCatAmt2", "XCFA2" },
            { "MscCatAmt3", "XCFA3" },
            { "MscCatAmt4", "XCFA4" },
            { "CustomTotal1Total", "XFRMT1" },
            { "CustomTotal2Total", "XFRMT2" },
            { "CustomTotal3Total", "XFRMT3" },
            { "CustomTotal4Total", "XFRMT4" },
            { "CustomTotal5Total", "XFRMT5" },
            { "CustomTotal6Total", "XFRMT6" },
            { "RowID", "XRWID" },
            { "RowVersion", "XRWVR" }
        };

        /// <summary>
        /// The inverse of FieldMappings: column code to property name. Each numeric case in
        /// SetField indexes it with its own column code to get the property name the delegate
        /// expects, for example "XPTDDPT" gives "TaxonWTDDollarsPd". The indexer throws
        /// KeyNotFoundException for a missing code, so every numeric case needs a matching entry
        /// here; string, flag, date and stamp cases never read it. Keeping both tables as exact
        /// mirrors lets either be checked against the other when columns are added.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
        {   
            { "XJOB", "Job" },
            { "EXTRA", "Extra" },
            { "XDESC", "Description" },
            { "XADDR1", "Address1" },
            { "XADDR2", "Address2" },
            { "XCITY", "City" },
            { "XSTATE", "State" },
            { "XZIP", "ZIPCode" },
            { "XSTATUS", "Status" },
            { "XEXFC", "ExemptfromFinanceCharg" },
            { "XFCTYPE", "FinanceChargeType" },
            { "XFCPCNT", "FinanceChargePercentage" },
            { "XFCFLAT", "FinanceChargeFlatRate" },
            { "XESTSD", "EstimatedStartDate" },
            { "XESTCD", "EstimatedCompDate" },
            { "XREVSD", "RevisedStartDate" },
            { "XREVCD", "RevisedCompDate" },
            { "XACTSD", "ActualStartDate" },
            { "XACTCD", "ActualCompleteDate" },
            { "XLCUPD", "LastCostUpdate" },
            { "XCNT", "Contract" },
            { "XCNI", "Item" },
            { "XOCNT", "OriginalContractAmount" },
            { "XPCNTC", "PotentialContractChangs" },
            { "XPCNTC2", "SubmittedContractChangs" },
            { "XPCNTC3", "VerbalOkayContrctChngs" },
            { "XACNTC", "JTDAprvdContractChgs" },
            { "XRVCNT", "RevisedContractAmount" },
            { "XYTDACN", "YTDAprvdContractChgs" },
            { "XQTDACN", "QTDAprvdContractChgs" },
            { "XMTDACN", "MTDAprvdContractChgs" },
            { "XLMACN", "LMAprvdContractChgs" },
            { "XNMACN", "NMAprvdContractChgs" },
            { "XJTDWB", "JTDWorkBilled" },
            { "XYTDWB", "YTDWorkBilled" },
            { "XQTDWB", "QTDWorkBilled" },
            { "XMTDWB", "MTDWorkBilled" },
            { "XLMWB", "LMWorkBilled" },
            { "XNMWB", "NMWorkBilled" },
            { "XJTDRH", "JTDRetainageHeld" },
            { "XYTDRH", "YTDRetainageHeld" },
            { "XQTDRH", "QTDRetainageHeld" },
            { "XMTDRH", "MTDRetainageHeld" },
            { "XLMRH", "LMRetainageHeld" },
            { "XNMRH", "NMRetainageHeld" },
            { "XJTDPY", "JTDPayments" },
            { "XYTDPY", "YTDPayments" },
            { "XQTDPY", "QTDPayments" },
            { "XMTDPY", "MTDPayments" },
            { "XLMPY", "LMPayments" },
            { "XNMPY", "NMPayments" },
            { "XJTDADJ", "JTDAdjustment" },
            { "XYTDADJ", "YTDAdjustment" },
            { "XQTDADJ", "QTDAdjustment" },
            { "XMTDADJ", "MTDAdjustment" },
            { "XLMADJ", "LMAdjustment" },
            { "XNMADJ", "NMAdjustment" },
            { "XBLBAL", "BillingBalance" },
            { "XLSTDRR", "LastDraw" },
            { "XOEST", "OriginalEstimate" },
            { "XPESTC", "PendingEstimateChanges" },
            { "XAESTC", "JTDAprvdEstimateChgs" },
            { "XTEST", "TotalEstimate" },
            { "XYTDAES", "YTDAprvdEstimateChgs" },
            { "XQTDAES", "QTDAprvdEstimateChgs" },
            { "XMTDAES", "MTDAprvdEstimateChgs" },
            { "XLMAES", "LMAprvdEstimateChgs" },
            { "XNMAES", "NMAprvdEstimateChgs" },
            { "XOCOM", "OriginalCommitment" },
            { "XPCOMC", "PendingCommitmentChangs" },
            { "XACOMC", "ApprovedCommitmentChngs" },
            { "XRVCOM", "RevisedCommitment" },
            { "XCOMI", "CommitmentInvoiced" },
            { "XJTDC", "JTDCost" },
            { "XYTDC", "YTDCost" },
            { "XQTDC", "QTDCost" },
            { "XMTDC", "MTDCost" },
            { "XLMC", "LMCost" },
            { "XNMC", "NMCost" },
            { "XPTDC", "WTDCost" },
            { "XLPC", "LWCost" },
            { "XJTDCT", "TaxonJTDCost" },
            { "XYTDCT", "TaxonYTDCost" },
            { "XQTDCT", "TaxonQTDCost" },
            { "XMTDCT", "TaxonMTDCost" },
            { "XLMCT", "TaxonLMCost" },
            { "XNMCT", "TaxonNMCost" },
            { "XPTDCT", "TaxonWTDCost" },
            { "XLPCT", "TaxonLWCost" },
            { "XJTDDP", "JTDDollarsPaid" },
            { "XYTDDP", "YTDDollarsPaid" },
            { "XQTDDP", "QTDDollarsPaid" },
            { "XMTDDP", "MTDDollarsPaid" },
            { "XLMDP", "LMDollarsPaid" },
            { "XNMDP", "NMDollarsPaid" },
            { "XPTDDP", "WTDDollarsPaid" },
            { "XLPDP", "LWDollarsPaid" },
            { "XJTDDPT", "TaxonJTDDollarsPaid" },
            { "XYTDDPT", "TaxonYTDDollarsPaid" },
            { "XQTDDPT", "TaxonQTDDollarsPaid" },
            { "XMTDDPT", "TaxonMTDDollarsPaid" },
            { "XLMDPT", "TaxonLMDollarsPaid" },
            { "XNMDPT", "TaxonNMDollarsPaid" },
            { "XPTDDPT", "TaxonWTDDollarsPd" },
            { "XLPDPT", "TaxonLWDollarsPaid" },
            { "XTXAMT", "TotalTaxAmount" },
            { "XTLEST", "TotalLaborEstimate" },
            { "XLUEST", "TotalLaborUnitsEst" },
            { "XTMEST", "TotalMaterialEstimate" },
            { "XTSEST", "TotalSubcontractEst" },
            { "XTEEST", "TotalEquipmentEstimate" },
            { "XEUEST", "TotalEquipmentUnitsEst" },
            { "XTBEST", "TotalOverheadEstimate" },
            { "XTOEST", "TotalOtherEstimate" },
            { "XTLCOM", "TotalLaborCommitment" },
            { "XTMCOM", "TotalMaterialCommitment" },
            { "XTSCOM", "TotalSubCommitment" },
            { "XTECOM", "TotalEquipmentCommitmnt" },
            { "XTBCOM", "TotalOverheadCommitment" },
            { "XTOCOM", "TotalOtherCommitment" },
            { "XCOMIL", "CommitmentInvoicdLabr" },
            { "XCOMIM", "CommitmentInvcedMatrl" },
            { "XCOMIS", "CommitmentInvoicedSub" },
            { "XCOMIE", "CommitmentInvcdEqpmnt" },
            { "XCOMIB", "CommitmentInvcedOvrhd" },
            { "XCOMIO", "CommitmentInvoicdOthr" },
            { "XJTDLC", "JTDLaborCost" },
            { "XJTDLU", "JTDLaborUnits" },
            { "XJTDMC", "JTDMaterialCost" },
            { "XJTDSC", "JTDSubcontractCost" },
            { "XJTDEC", "JTDEquipmentCost" },
            { "XJTDEU", "JTDEquipmentUnits" },
            { "XJTDBC", "JTDOverheadCost" },
            { "XJTDOC", "JTDOtherCost" },
            { "XMTDLC", "MTDLaborCost" },
            { "XMTDLU", "MTDLaborUnits" },
            { "XMTDMC", "MTDMaterialCost" },
            { "XMTDSC", "MTDSubcontractCost" },
            { "XMTDEC", "MTDEquipmentCost" },
            { "XMTDEU", "MTDEquipmentUnits" },
            { "XMTDBC", "MTDOverheadCost" },
            { "XMTDOC", "MTDOtherCost" },
            { "XLMLC", "LMLaborCost" },
            { "XLMLU", "LMLaborUnits" },
            { "XLMMC", "LMMaterialCost" },
            { "XLMSC", "LMSubcontractCost" },
            { "XLMEC", "LMEquipmentCost" },
            { "XLMEU", "LMEquipmentUnits" },
            { "XLMBC", "LMOverheadCost" },
            { "XLMOC", "LMOtherCost" },
            { "XNMLC", "NMLaborCost" },
            { "XNMLU", "NMLaborUnits" },
            { "XNMMC", "NMMaterialCost" },
            { "XNMSC", "NMSubcontractCost" },
            { "XNMEC", "NMEquipmentCost" },
            { "XNMEU", "NMEquipmentUnits" },
            { "XNMBC", "NMOverheadCost" },
            { "XNMOC", "NMOtherCost" },
            { "XPTDLC", "WTDLaborCost" },
            { "XPTDLU", "WTDLaborUnits" },
            { "XPTDEC", "WTDEquipmentCost" },
            { "XPTDEU", "WTDEquipmentUnits" },
            { "XJTDLDP", "JTDLaborDollarsPaid" },
            { "XJTDMDP", "JTDMaterialDollarsPaid" },
            { "XJTDSDP", "JTDSubDollarsPaid" },
            { "XJTDEDP", "JTDEquipmentDollarsPd" },
            { "XJTDBDP", "JTDOverheadDollarsPaid" },
            { "XJTDODP", "JTDOtherDollarsPaid" },
            { "XLRDATE", "DateofLastReport" },
            { "XPCTCP", "PercentComplete" },
            { "XXFAM1", "MscExtraAmt1" },
            { "XXFAM2", "MscExtraAmt2" },
            { "XXFAM3", "MscExtraAmt3" },
            { "XPFA1", "StoredMaterial" },
            { "XPFA2", "CostAtComp" },
            { "XPFA3", "CostToComp" },
            { "XPFA4", "LabHrsToComp" },
            { "XPFA5", "MscCCAmt5" },
            { "XPFA6", "MscCCAmt6" },
            { "XCFA1", "MscCatAmt1" },
            { "XCFA2", "MscCatAmt2" },
            { "XCFA3", "MscCatAmt3" },
            { "XCFA4", "MscCatAmt4" },
            { "XFRMT1", "CustomTotal1Total" },
            { "XFRMT2", "CustomTotal2Total" },
            { "XFRMT3", "CustomTotal3Total" },
            { "XFRMT4", "CustomTotal4Total" },
            { "XFRMT5", "CustomTotal5Total" },
            { "XFRMT6", "CustomTotal6Total" },
            { "XRWID", "RowID" },
            { "XRWVR", "RowVersion" }
        };

        /// <summary>
        /// Both dictionaries are already filled when this body runs, because C# runs field
        /// initializers before the constructor body. The delegate is the only value the caller
        /// supplies, and it decides how precision is looked up for every numeric column.
        /// </summary>
        public JCMExtraDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            // The delegate is stored as given and not invoked here, so resolving FieldDefs costs
            // nothing until SetField meets its first numeric column.
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        #region IDataMapper Members

        /// <summary>
        /// Signals the start of a load to data objects that support it. The pattern test is false
        /// for null and for any type that does not implement INotifyLoadData, so such calls do
        /// nothing and throw nothing. What "begin" means is decided entirely inside the data
        /// object; this mapper keeps no state about it.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            // Tests and casts in one step, binding queryItem to the same reference so no second
            // cast is needed.
            if (dataObject is INotifyLoadData queryItem)
            {
                // Forwarded as is; no counter or flag records the call, so this mapper cannot tell
                // whether Begin and End calls are balanced.
                queryItem.BeginLoadData();
            }
        }

        /// <summary>
        /// Mirror of BeginLoadData for the end of a load. It likewise does nothing for null or for
        /// objects that do not implement INotifyLoadData.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            // The same pattern test as BeginLoadData, so an object that received a begin signal
            // also receives this one.
            if (dataObject is INotifyLoadData queryItem)
            {
                // Called even if BeginLoadData was never called for this object, because the
                // mapper keeps no record of earlier calls.
                queryItem.EndLoadData();
            }
        }

        /// <summary>
        /// Returns the column codes that SetField and GetField switch on, in a fixed order. For
        /// codes that also appear in the dictionaries, the order matches those tables; XOSTAMP,
        /// XDSTAMP and XTSTAMP, which exist only here and in the two switches, come just before
        /// XRWID and XRWVR. XDSTAMP and XTSTAMP both refer to the single DateTimeStamp property,
        /// which SetField splits into its date and time parts.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            // A new List is built on every call, so a caller can sort or change the result without
            // affecting later calls. The declared return type is IEnumerable<string>, but the
            // object returned is a List<string>.
            return new List<string>
            {
                "XJOB",
                "EXTRA",
                "XDESC",
                "XADDR1",
                "XADDR2",
                "XCITY",
                "XSTATE",
                "XZIP",
                "XSTATUS",
                "XEXFC",
                "XFCTYPE",
                "XFCPCNT",
                "XFCFLAT",
                "XESTSD",
                "XESTCD",
                "XREVSD",
                "XREVCD",
                "XACTSD",
                "XACTCD",
                "XLCUPD",
                "XCNT",
                "XCNI",
                "XOCNT",
                "XPCNTC",
                "XPCNTC2",
                "XPCNTC3",
                "XACNTC",
                "XRVCNT",
                "XYTDACN",
                "XQTDACN",
                "XMTDACN",
                "XLMACN",
                "XNMACN",
                "XJTDWB",
                "XYTDWB",
                "XQTDWB",
                "XMTDWB",
                "XLMWB",
                "XNMWB",
                "XJTDRH",
                "XYTDRH",
                "XQTDRH",
                "XMTDRH",
                "XLMRH",
                "XNMRH",
                "XJTDPY",
                "XYTDPY",
                "XQTDPY",
                "XMTDPY",
                "XLMPY",
                "XNMPY",
                "XJTDADJ",
                "XYTDADJ",
                "XQTDADJ",
                "XMTDADJ",
                "XLMADJ",
                "XNMADJ",
                "XBLBAL",
                "XLSTDRR",
                "XOEST",
                "XPESTC",
                "XAESTC",
                "XTEST",
                "XYTDAES",
                "XQTDAES",
                "XMTDAES",
                "XLMAES",
                "XNMAES",
                "XOCOM",
                "XPCOMC",
                "XACOMC",
                "XRVCOM",
                "XCOMI",
                "XJTDC",
                "XYTDC",
                "XQTDC",
                "XMTDC",
                "XLMC",
                "XNMC",
                "XPTDC",
                "XLPC",
                "XJTDCT",
                "XYTDCT",
                "XQTDCT",
                "XMTDCT",
                "XLMCT",
                "XNMCT",
                "XPTDCT",
                "XLPCT",
                "XJTDDP",
                "XYTDDP",
                "XQTDDP",
                "XMTDDP",
                "XLMDP",
                "XNMDP",
                "XPTDDP",
                "XLPDP",
                "XJTDDPT",
                "XYTDDPT",
                "XQTDDPT",
                "XMTDDPT",
                "XLMDPT",
                "XNMDPT",
                "XPTDDPT",
                "XLPDPT",
                "XTXAMT",
                "XTLEST",
                "XLUEST",
                "XTMEST",
                "XTSEST",
                "XTEEST",
                "XEUEST",
                "XTBEST",
                "XTOEST",
                "XTLCOM",
                "XTMCOM",
                "XTSCOM",
                "XTECOM",
                "XTBCOM",
                "XTOCOM",
                "XCOMIL",
                "XCOMIM",
                "XCOMIS",
                "XCOMIE",
                "XCOMIB",
                "XCOMIO",
                "XJTDLC",
                "XJTDLU",
                "XJTDMC",
                "XJTDSC",
                "XJTDEC",
                "XJTDEU",
                "XJTDBC",
                "XJTDOC",
                "XMTDLC",
                "XMTDLU",
                "XMTDMC",
                "XMTDSC",
                "XMTDEC",
                "XMTDEU",
                "XMTDBC",
                "XMTDOC",
                "XLMLC",
                "XLMLU",
                "XLMMC",
                "XLMSC",
                "XLMEC",
                "XLMEU",
                "XLMBC",
                "XLMOC",
                "XNMLC",
                "XNMLU",
                "XNMMC",
                "XNMSC",
                "XNMEC",
                "XNMEU",
                "XNMBC",
                "XNMOC",
                "XPTDLC",
                "XPTDLU",
                "XPTDEC",
                "XPTDEU",
                "XJTDLDP",
                "XJTDMDP",
                "XJTDSDP",
                "XJTDEDP",
                "XJTDBDP",
                "XJTDODP",
                "XLRDATE",
                "XPCTCP",
                "XXFAM1",
                "XXFAM2",
                "XXFAM3",
                "XPFA1",
                "XPFA2",
                "XPFA3",
                "XPFA4",
                "XPFA5",
                "XPFA6",
                "XCFA1",
                "XCFA2",
                "XCFA3",
                "XCFA4",
                "XFRMT1",
                "XFRMT2",
                "XFRMT3",
                "XFRMT4",
                "XFRMT5",
                "XFRMT6",
                "XOSTAMP",
                "XDSTAMP",
                "XTSTAMP",
                "XRWID",
                "XRWVR"
            };
        }

        /// <summary>
        /// Maps a key number to the ordered column codes that make up that key. Only 0, 10, 57 and
        /// 58 are defined; any other number, including a negative one, throws
        /// NotImplementedException. For example, keyNum 0 returns XJOB followed by EXTRA, and
        /// keyNum 57 returns only XRWID.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            // A fresh list on each call, so callers cannot alter the key definitions seen by later
            // calls.
            var tmpKeyFields = new List<string>();

            // Each defined case adds its columns and breaks; no case falls through to another.
            switch (keyNum)
            {
                // key 0 XJOB,EXTRA
                case 0:
                    // The order of these Add calls is the order callers receive, so XJOB comes
                    // before EXTRA in the compound key; swapping the two lines changes the key's
                    // column order.
                    tmpKeyFields.Add("XJOB");
                    tmpKeyFields.Add("EXTRA");
                    break;
                case 10: 
                    // Key 10 is the single column XCNT, which SetField stores in the Contract
                    // property.
                    tmpKeyFields.Add("XCNT");
                    break;
                // Key 57 uses XRWID alone, the column SetField stores in RowID.
                case 57: tmpKeyFields.Add("XRWID"); break;
                // Key 58 uses XRWVR alone, the column SetField stores in RowVersion.
                case 58: tmpKeyFields.Add("XRWVR"); break;
                // Throwing, rather than returning an empty list, makes a request for an undefined
                // key fail at once instead of passing a zero-column key to the caller.
                default: throw new NotImplementedException();
            }

            // Holds one or two entries, depending on which case ran.
            return tmpKeyFields;
        }

        /// <summary>
        /// Writes one column value onto a JCMExtra object, choosing the conversion by column code.
        /// String columns take a reference cast, Int16 and bool columns take an exact unbox,
        /// numeric columns are unboxed as Double and then rounded to the decimal places from their
        /// FieldDef, date columns turn DBNull into null, and the two stamp columns each replace
        /// half of DateTimeStamp. A data object of any other type, or a column code that no case
        /// matches, leaves everything unchanged and raises no error.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // The as operator gives null both for a null argument and for any type other than
            // JCMExtra, so neither case throws.
            var jcmExtra = dataObject as JCMExtra;

            // Skipping the switch means an unexpected object type is ignored without any signal;
            // callers that need to detect this must check the type themselves.
            if (jcmExtra != null)
            {
                // Declared once here and reassigned by each numeric case before use. Each numeric
                // case reads only the value it has just fetched, so the starting value of 0 is
                // never used for rounding.
                int precision = 0;

                // C# string switches compare ordinally, so the code must match exactly; "xjob"
                // matches no case and reaches the default branch.
                switch (fieldName)
                {
                    // Text columns use a plain reference cast: null or a string is stored
                    // unchanged, while any other runtime type, DBNull included, throws
                    // InvalidCastException. An empty text column must therefore arrive as null or
                    // as a string.
                    case "XJOB":
                        jcmExtra.Job = (string)(value); break;
                    case "EXTRA":
                        jcmExtra.Extra = (string)(value); break;
                    case "XDESC":
                        jcmExtra.Description = (string)(value); break;
                    case "XADDR1":
                        jcmExtra.Address1 = (string)(value); break;
                    case "XADDR2":
                        jcmExtra.Address2 = (string)(value); break;
                    case "XCITY":
                        jcmExtra.City = (string)(value); break;
                    case "XSTATE":
                        jcmExtra.State = (string)(value); break;
                    case "XZIP":
                        jcmExtra.ZIPCode = (string)(value); break;
                    case "XSTATUS":
                        // Unboxing needs the boxed type to be exactly Int16: a boxed Int16 value
                        // of 1 works, but a boxed int 1 throws InvalidCastException even though
                        // the number fits.
                        jcmExtra.Status = (Int16)(value); break;
                    case "XEXFC":
                        // The same exact-unbox rule applies: only a boxed bool is accepted, so 0
                        // or 1 stored as a number throws InvalidCastException.
                        jcmExtra.ExemptfromFinanceCharg = (bool)(value); break;
                    case "XFCTYPE":
                        // Unboxed exactly like Status, so the caller must supply a boxed Int16
                        // here as well.
                        jcmExtra.FinanceChargeType = (Int16)(value); break;
                    case "XFCPCNT":
                        // Trace for this column: ReverseFieldMappings["XFCPCNT"] gives
                        // "FinanceChargePercentage", the delegate turns that name into a FieldDef,
                        // and its NumericDecimalPlaces becomes precision. Every numeric case below
                        // repeats this three-step lookup with its own code.
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        // The unbox accepts only a boxed Double; a boxed float, decimal or int
                        // throws InvalidCastException before any rounding happens. With a value of
                        // 1.23456 and a FieldDef that reports 3 places, the call made is
                        // AcctgMath.Round(1.23456, 3), and its result goes into the property.
                        jcmExtra.FinanceChargePercentage = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XFCFLAT":
                        // This column does its own lookup, so the two finance-charge amounts can
                        // round to different precisions if their FieldDefs differ.
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.FinanceChargeFlatRate = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XESTSD":
                        // Date columns accept DBNull as "no date" and store null for it, so an
                        // empty database date clears the property rather than throwing.
                        if (value is DBNull)
                        {
                            // Setting null here means GetField later returns null for this column,
                            // not DBNull.
                            jcmExtra.EstimatedStartDate = null;
                            break;
                        }
                        else
                        {
                            // Unboxing to DateTime? accepts a boxed DateTime or a null reference;
                            // any other type, such as a date held in a string, throws
                            // InvalidCastException.
                            jcmExtra.EstimatedStartDate = (DateTime?)(value);
                            break;
                        }
                    // Handled independently of XESTSD: nothing compares the start and completion
                    // dates, so each is stored exactly as received, in whatever order the two
                    // columns arrive.
                    case "XESTCD":
                        if (value is DBNull)
                        {
                            jcmExtra.EstimatedCompDate = null;
                            break;
                        }
                        else
                        {
                            jcmExtra.EstimatedCompDate = (DateTime?)(value);
                            break;
                        }
                    // Same DBNull-to-null rule as the estimated dates; the revised pair does not
                    // affect the estimated pair.
                    case "XREVSD":
                        if (value is DBNull)
                        {
                            jcmExtra.RevisedStartDate = null;
                            break;
                        }
                        else
                        {
                            jcmExtra.RevisedStartDate = (DateTime?)(value);
                            break;
                        }
                    // Like every date case, both branches end in break, so control never reaches
                    // the next case label.
                    case "XREVCD":
                        if (value is DBNull)
                        {
                            jcmExtra.RevisedCompDate = null;
                            break;
                        }
                        else
                        {
                            jcmExtra.RevisedCompDate = (DateTime?)(value);
                            break;
                        }
                    // Actual start follows the same pattern; a DBNull here clears only
                    // ActualStartDate.
                    case "XACTSD":
                        if (value is DBNull)
                        {
                            jcmExtra.ActualStartDate = null;
                            break;
                        }
                        else
                        {
                            jcmExtra.ActualStartDate = (DateTime?)(value);
                            break;
                        }
                    // A null completion date stays null after a GetField and SetField round trip,
                    // because GetField returns null for an empty date and the cast below turns
                    // null back into null.
                    case "XACTCD":
                        if (value is DBNull)
                        {
                            jcmExtra.ActualCompleteDate = null;
                            break;
                        }
                        else
                        {
                            jcmExtra.ActualCompleteDate = (DateTime?)(value);
                            break;
                        }
                    // No time-of-day adjustment is made: the DateTime is stored exactly as
                    // unboxed, unlike the stamp columns further down.
                    case "XLCUPD":
                        if (value is DBNull)
                        {
                            jcmExtra.LastCostUpdate = null;
                            break;
                        }
                        else
                        {
                            jcmExtra.LastCostUpdate = (DateTime?)(value);
                            break;
                        }
                    // Contract is also the only column of key 10 in GetKeyFields, so a value set
                    // here becomes the key value for that index.
                    case "XCNT":
                        jcmExtra.Contract = (string)(value); break;
                    // Text like the other string columns; no precision lookup is made for it.
                    case "XCNI":
                        jcmExtra.Item = (string)(value); break;
                    // Worked example: SetField(obj, "XOCNT", 1500.256) looks up
                    // "OriginalContractAmount"; if its FieldDef reports 2 decimal places, the
                    // mapper calls AcctgMath.Round(1500.256, 2) and stores the result in
                    // OriginalContractAmount.
                    case "XOCNT":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.OriginalContractAmount = AcctgMath.Round((Double)(value), precision);
                        break;
                    // XPCNTC, XPCNTC2 and XPCNTC3 differ only in a trailing digit but set three
                    // different properties; a wrong code here writes into the wrong total without
                    // any error.
                    case "XPCNTC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.PotentialContractChangs = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XPCNTC2":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.SubmittedContractChangs = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XPCNTC3":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.VerbalOkayContrctChngs = AcctgMath.Round((Double)(value), precision);
                        break;
                    // The code XACNTC does not carry the JTD prefix that its property
                    // JTDAprvdContractChgs does; only the reverse-table entry links this column to
                    // its FieldDef.
                    case "XACNTC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.JTDAprvdContractChgs = AcctgMath.Round((Double)(value), precision);
                        break;
                    // Stored independently as rounded: nothing here derives it from the original
                    // amount and the approved changes, so the stored value is whatever the caller
                    // sends.
                    case "XRVCNT":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.RevisedContractAmount = AcctgMath.Round((Double)(value), precision);
                        break;
                    // The approved-change period series (YTD, QTD, MTD, LM, NM) follows: each
                    // column fetches its own FieldDef and rounds separately, so the period values
                    // are never adjusted against each other.
                    case "XYTDACN":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.YTDAprvdContractChgs = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XQTDACN":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.QTDAprvdContractChgs = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XMTDACN":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.MTDAprvdContractChgs = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XLMACN":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.LMAprvdContractChgs = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XNMACN":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.NMAprvdContractChgs = AcctgMath.Round((Double)(value), precision);
                        break;
                    // Work-billed period series. Each assignment replaces the stored value;
                    // nothing is added to an earlier value.
                    case "XJTDWB":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.JTDWorkBilled = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XYTDWB":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.YTDWorkBilled = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XQTDWB":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.QTDWorkBilled = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XMTDWB":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.MTDWorkBilled = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XLMWB":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.LMWorkBilled = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XNMWB":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.NMWorkBilled = AcctgMath.Round((Double)(value), precision);
                        break;
                    // Retainage series, one FieldDef lookup per column. A value set through
                    // SetField is already rounded when GetField returns it.
                    case "XJTDRH":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.JTDRetainageHeld = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XYTDRH":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.YTDRetainageHeld = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XQTDRH":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.QTDRetainageHeld = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XMTDRH":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.MTDRetainageHeld = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XLMRH":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.LMRetainageHeld = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XNMRH":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.NMRetainageHeld = AcctgMath.Round((Double)(value), precision);
                        break;
                    // Payments series; values are stored as sent after rounding, and nothing
                    // checks their sign or size.
                    case "XJTDPY":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.JTDPayments = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XYTDPY":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.YTDPayments = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XQTDPY":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.QTDPayments = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XMTDPY":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.MTDPayments = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XLMPY":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.LMPayments = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XNMPY":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.NMPayments = AcctgMath.Round((Double)(value), precision);
                        break;
                    // Adjustment series; negative amounts are not rejected, since no range check
                    // is applied before rounding.
                    case "XJTDADJ":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.JTDAdjustment = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XYTDADJ":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.YTDAdjustment = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XQTDADJ":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.QTDAdjustment = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XMTDADJ":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.MTDAdjustment = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XLMADJ":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.LMAdjustment = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XNMADJ":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.NMAdjustment = AcctgMath.Round((Double)(value), precision);
                        break;
                    // Billing balance is stored as sent after rounding; it is not recomputed from
                    // billed, payment or retainage amounts.
                    case "XBLBAL":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.BillingBalance = AcctgMath.Round((Double)(value), precision);
                        break;
                    // LastDraw is text, even though it sits among numeric columns: it takes the
                    // string cast, skips the FieldDef lookup, and must be passed as a string or
                    // null.
                    case "XLSTDRR":
                        jcmExtra.LastDraw = (string)(value); break;
                    // The estimate group starts here; like every numeric case, it needs an entry
                    // in ReverseFieldMappings or the indexer throws KeyNotFoundException before
                    // the property is touched.
                    case "XOEST":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.OriginalEstimate = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XPESTC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.PendingEstimateChanges = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XAESTC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.JTDAprvdEstimateChgs = AcctgMath.Round((Double)(value), precision);
                        break;
                    // Stored as received after rounding; it is not computed from the original
                    // estimate plus changes.
                    case "XTEST":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.TotalEstimate = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XYTDAES":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.YTDAprvdEstimateChgs = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XQTDAES":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.QTDAprvdEstimateChgs = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XMTDAES":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.MTDAprvdEstimateChgs = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XLMAES":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.LMAprvdEstimateChgs = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XNMAES":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.NMAprvdEstimateChgs = AcctgMath.Round((Double)(value), precision);
                        break;
                    // Commitment amounts start here. Each column asks for its own FieldDef, so the
                    // delegate is invoked once per column set.
                    case "XOCOM":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.OriginalCommitment = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XPCOMC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.PendingCommitmentChangs = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XACOMC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.ApprovedCommitmentChngs = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XRVCOM":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.RevisedCommitment = AcctgMath.Round((Double)(value), precision);
                        break;
                    // Invoiced commitment total; the per-category invoiced columns further down
                    // are set separately and are not summed into it here.
                    case "XCOMI":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.CommitmentInvoiced = AcctgMath.Round((Double)(value), precision);
                        break;
                    // Cost period series. The codes XPTDC and XLPC below set WTDCost and LWCost,
                    // so the code prefix does not match the property prefix; the reverse table
                    // keeps the precision lookup on the property's name.
                    case "XJTDC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.JTDCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XYTDC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.YTDCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XQTDC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.QTDCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XMTDC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.MTDCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XLMC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.LMCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XNMC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.NMCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    // Worked example: SetField(obj, "XPTDC", 250.125) looks up "WTDCost" through
                    // the reverse table and passes precision from that FieldDef to AcctgMath.Round
                    // before storing into WTDCost.
                    case "XPTDC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.WTDCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XLPC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.LWCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    // Tax-on-cost series; the codes add a T suffix to the cost codes (XJTDC
                    // becomes XJTDCT), and each sets a separate Taxon property.
                    case "XJTDCT":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.TaxonJTDCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XYTDCT":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.TaxonYTDCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XQTDCT":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.TaxonQTDCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XMTDCT":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.TaxonMTDCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XLMCT":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.TaxonLMCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XNMCT":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.TaxonNMCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XPTDCT":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.TaxonWTDCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XLPCT":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.TaxonLWCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    // Dollars-paid period series, including the XPTD and XLP codes that set the
                    // WTD and LW properties.
                    case "XJTDDP":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.JTDDollarsPaid = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XYTDDP":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.YTDDollarsPaid = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XQTDDP":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.QTDDollarsPaid = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XMTDDP":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.MTDDollarsPaid = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XLMDP":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.LMDollarsPaid = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XNMDP":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.NMDollarsPaid = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XPTDDP":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.WTDDollarsPaid = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XLPDP":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.LWDollarsPaid = AcctgMath.Round((Double)(value), precision);
                        break;
                    // Tax on dollars paid. XPTDDPT sets the property spelled TaxonWTDDollarsPd,
                    // and GetFieldMapping finds it only under that exact spelling.
                    case "XJTDDPT":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.TaxonJTDDollarsPaid = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XYTDDPT":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.TaxonYTDDollarsPaid = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XQTDDPT":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.TaxonQTDDollarsPaid = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XMTDDPT":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.TaxonMTDDollarsPaid = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XLMDPT":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.TaxonLMDollarsPaid = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XNMDPT":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.TaxonNMDollarsPaid = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XPTDDPT":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.TaxonWTDDollarsPd = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XLPDPT":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.TaxonLWDollarsPaid = AcctgMath.Round((Double)(value), precision);
                        break;
                    // A single tax total, rounded like any other amount; it is not derived from
                    // the Taxon columns.
                    case "XTXAMT":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.TotalTaxAmount = AcctgMath.Round((Double)(value), precision);
                        break;
                    // Category estimates. Unit columns such as XLUEST and XEUEST are also rounded
                    // through their own FieldDef, so a unit count keeps however many decimal
                    // places that FieldDef reports.
                    case "XTLEST":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.TotalLaborEstimate = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XLUEST":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.TotalLaborUnitsEst = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XTMEST":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.TotalMaterialEstimate = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XTSEST":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.TotalSubcontractEst = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XTEEST":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.TotalEquipmentEstimate = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XEUEST":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.TotalEquipmentUnitsEst = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XTBEST":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.TotalOverheadEstimate = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XTOEST":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.TotalOtherEstimate = AcctgMath.Round((Double)(value), precision);
                        break;
                    // Category commitments: labor, material, subcontract, equipment, overhead and
                    // other, each rounded independently.
                    case "XTLCOM":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.TotalLaborCommitment = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XTMCOM":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.TotalMaterialCommitment = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XTSCOM":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.TotalSubCommitment = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XTECOM":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.TotalEquipmentCommitmnt = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XTBCOM":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.TotalOverheadCommitment = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XTOCOM":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.TotalOtherCommitment = AcctgMath.Round((Double)(value), precision);
                        break;
                    // Invoiced commitment by category; every one of the six codes needs its own
                    // reverse-table entry for the precision lookup.
                    case "XCOMIL":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.CommitmentInvoicdLabr = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XCOMIM":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.CommitmentInvcedMatrl = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XCOMIS":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.CommitmentInvoicedSub = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XCOMIE":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.CommitmentInvcdEqpmnt = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XCOMIB":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.CommitmentInvcedOvrhd = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XCOMIO":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.CommitmentInvoicdOthr = AcctgMath.Round((Double)(value), precision);
                        break;
                    // Job-to-date cost and units by category. Units and cost are rounded by
                    // separate FieldDefs, so they can keep different numbers of decimals.
                    case "XJTDLC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.JTDLaborCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XJTDLU":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.JTDLaborUnits = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XJTDMC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.JTDMaterialCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XJTDSC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.JTDSubcontractCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XJTDEC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.JTDEquipmentCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XJTDEU":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.JTDEquipmentUnits = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XJTDBC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.JTDOverheadCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XJTDOC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.JTDOtherCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    // Month-to-date category breakdown, parallel to the JTD block with an MTD code
                    // prefix.
                    case "XMTDLC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.MTDLaborCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XMTDLU":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.MTDLaborUnits = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XMTDMC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.MTDMaterialCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XMTDSC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.MTDSubcontractCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XMTDEC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.MTDEquipmentCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XMTDEU":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.MTDEquipmentUnits = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XMTDBC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.MTDOverheadCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XMTDOC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.MTDOtherCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    // Last-month category breakdown with LM-prefixed codes.
                    case "XLMLC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.LMLaborCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XLMLU":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.LMLaborUnits = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XLMMC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.LMMaterialCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XLMSC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.LMSubcontractCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XLMEC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.LMEquipmentCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XLMEU":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.LMEquipmentUnits = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XLMBC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.LMOverheadCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XLMOC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.LMOtherCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    // Next-month category breakdown with NM-prefixed codes.
                    case "XNMLC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.NMLaborCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XNMLU":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.NMLaborUnits = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XNMMC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.NMMaterialCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XNMSC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.NMSubcontractCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XNMEC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.NMEquipmentCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XNMEU":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.NMEquipmentUnits = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XNMBC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.NMOverheadCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XNMOC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.NMOtherCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    // The XPTD codes here set the WTD properties, and only labor and equipment
                    // have columns for this period.
                    case "XPTDLC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.WTDLaborCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XPTDLU":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.WTDLaborUnits = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XPTDEC":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.WTDEquipmentCost = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XPTDEU":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.WTDEquipmentUnits = AcctgMath.Round((Double)(value), precision);
                        break;
                    // Job-to-date dollars paid by category; each value is rounded separately and
                    // is not combined with XJTDDP.
                    case "XJTDLDP":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.JTDLaborDollarsPaid = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XJTDMDP":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.JTDMaterialDollarsPaid = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XJTDSDP":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.JTDSubDollarsPaid = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XJTDEDP":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.JTDEquipmentDollarsPd = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XJTDBDP":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.JTDOverheadDollarsPaid = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XJTDODP":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.JTDOtherDollarsPaid = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XLRDATE":
                        // Same DBNull-to-null rule as the other date columns, so an empty report
                        // date clears the property.
                        if (value is DBNull)
                        {
                            jcmExtra.DateofLastReport = null;
                            break;
                        }
                        else
                        {
                            jcmExtra.DateofLastReport = (DateTime?)(value);
                            break;
                        }
                    // Percent complete is rounded like a money amount, with its decimal places
                    // taken from its FieldDef; no range check is applied, so any value that
                    // unboxes as Double is stored.
                    case "XPCTCP":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.PercentComplete = AcctgMath.Round((Double)(value), precision);
                        break;
                    // Three numbered miscellaneous amounts, each looked up and rounded on its own.
                    case "XXFAM1":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.MscExtraAmt1 = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XXFAM2":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.MscExtraAmt2 = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XXFAM3":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.MscExtraAmt3 = AcctgMath.Round((Double)(value), precision);
                        break;
                    // The numbered codes XPFA1 to XPFA6 set properties with unrelated names
                    // (StoredMaterial, CostAtComp, CostToComp, LabHrsToComp, MscCCAmt5,
                    // MscCCAmt6); only these case labels and the reverse table link each number to
                    // its property.
                    case "XPFA1":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.StoredMaterial = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XPFA2":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.CostAtComp = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XPFA3":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.CostToComp = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XPFA4":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.LabHrsToComp = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XPFA5":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.MscCCAmt5 = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XPFA6":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.MscCCAmt6 = AcctgMath.Round((Double)(value), precision);
                        break;
                    // XCFA1 to XCFA4 set MscCatAmt1 to MscCatAmt4, and the digits line up one to
                    // one.
                    case "XCFA1":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.MscCatAmt1 = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XCFA2":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.MscCatAmt2 = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XCFA3":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.MscCatAmt3 = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XCFA4":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.MscCatAmt4 = AcctgMath.Round((Double)(value), precision);
                        break;
                    // Six custom totals, XFRMT1 to XFRMT6, each stored after its own rounding.
                    case "XFRMT1":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.CustomTotal1Total = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XFRMT2":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.CustomTotal2Total = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XFRMT3":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.CustomTotal3Total = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XFRMT4":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.CustomTotal4Total = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XFRMT5":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.CustomTotal5Total = AcctgMath.Round((Double)(value), precision);
                        break;
                    case "XFRMT6":
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        jcmExtra.CustomTotal6Total = AcctgMath.Round((Double)(value), precision);
                        break;
                    // The operator stamp has no entry in either dictionary, and none is needed
                    // because this string case never looks up a FieldDef.
                    case "XOSTAMP":
                        jcmExtra.OperatorStamp = (string)value;
                        break;
                    case "XDSTAMP":
                        // Unboxing to a non-nullable DateTime throws InvalidCastException for
                        // DBNull and NullReferenceException for null, so this column always needs
                        // a real date value.
                        DateTime tmpDate = (DateTime)value;
                        // Takes year, month and day from the incoming value and keeps hour, minute
                        // and second from the current DateTimeStamp; any time part of the incoming
                        // value is discarded. The six-argument constructor sets milliseconds to
                        // zero.
                        jcmExtra.DateTimeStamp = new DateTime(
                            tmpDate.Year,
                            tmpDate.Month,
                            tmpDate.Day,
                            jcmExtra.DateTimeStamp.Hour,
                            jcmExtra.DateTimeStamp.Minute,
                            jcmExtra.DateTimeStamp.Second);
                        break;
                    case "XTSTAMP":
                        // The same unbox rule as XDSTAMP: the value must be a boxed DateTime, and
                        // only its time-of-day fields are used.
                        DateTime tmpTime = (DateTime)value;
                        // The reverse of XDSTAMP: keeps the stored date and takes hour, minute and
                        // second from the value. Because each case keeps the other half, setting
                        // XDSTAMP then XTSTAMP gives the same DateTimeStamp as the opposite order.
                        // For example, an incoming time of 17:45:30 replaces only the time and
                        // leaves the date as XDSTAMP set it.
                        jcmExtra.DateTimeStamp = new DateTime(
                            jcmExtra.DateTimeStamp.Year,
                            jcmExtra.DateTimeStamp.Month,
                            jcmExtra.DateTimeStamp.Day,
                            tmpTime.Hour,
                            tmpTime.Minute,
                            tmpTime.Second);
                        break;
                    // RowID is the only column of key 57 in GetKeyFields.
                    case "XRWID":
                        jcmExtra.RowID = (string)(value); break;
                    // RowVersion is the only column of key 58 in GetKeyFields.
                    case "XRWVR":
                        jcmExtra.RowVersion = (string)(value); break;
                    // Unknown codes are ignored on purpose: nothing is written and no exception is
                    // raised, so a misspelled code leaves the object unchanged.
                    default: break;
                }
            }
        }

        /// <summary>
        /// Reads one column value from a JCMExtra object and returns it boxed as object, with no
        /// conversion or rounding. A null return has several causes: the argument was not a
        /// JCMExtra, the code matched no case, or the property itself held null.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            // The as operator yields null for a null argument or any other type, which skips the
            // switch and leads to a null return.
            var jcmExtra = dataObject as JCMExtra;
            // Stays null unless a case assigns it, so unmatched codes return null instead of
            // throwing.
            object returnValue = null;

            // Mirrors SetField: an object of the wrong type is ignored rather than reported.
            if (jcmExtra != null)
            {
                // Case labels match SetField's one for one, so every code that SetField accepts
                // can be read back.
                switch (fieldName)
                {
                    // Text values are returned as stored, so null comes back as null, not DBNull.
                    case "XJOB": returnValue = jcmExtra.Job; break;
                    case "EXTRA": returnValue = jcmExtra.Extra; break;
                    case "XDESC": returnValue = jcmExtra.Description; break;
                    case "XADDR1": returnValue = jcmExtra.Address1; break;
                    case "XADDR2": returnValue = jcmExtra.Address2; break;
                    case "XCITY": returnValue = jcmExtra.City; break;
                    case "XSTATE": returnValue = jcmExtra.State; break;
                    case "XZIP": returnValue = jcmExtra.ZIPCode; break;
                    // The value comes back boxed as the property's own type; passing it straight
                    // back to SetField works only if that type is the Int16 that SetField unboxes.
                    case "XSTATUS": returnValue = jcmExtra.Status; break;
                    case "XEXFC": returnValue = jcmExtra.ExemptfromFinanceCharg; break;
                    case "XFCTYPE": returnValue = jcmExtra.FinanceChargeType; break;
                    // Returned exactly as stored: values set through SetField are already rounded,
                    // but values assigned to the property directly bypass that rounding and come
                    // back unchanged.
                    case "XFCPCNT": returnValue = jcmExtra.FinanceChargePercentage; break;
                    case "XFCFLAT": returnValue = jcmExtra.FinanceChargeFlatRate; break;
                    // Boxing an empty DateTime? gives a null reference, not DBNull. Writing that
                    // result back through SetField takes the non-DBNull branch, where the cast
                    // turns null into null again, so the round trip keeps the empty date.
                    case "XESTSD": returnValue = jcmExtra.EstimatedStartDate; break;
                    case "XESTCD": returnValue = jcmExtra.EstimatedCompDate; break;
                    case "XREVSD": returnValue = jcmExtra.RevisedStartDate; break;
                    case "XREVCD": returnValue = jcmExtra.RevisedCompDate; break;
                    case "XACTSD": returnValue = jcmExtra.ActualStartDate; break;
                    case "XACTCD": returnValue = jcmExtra.ActualCompleteDate; break;
                    case "XLCUPD": returnValue = jcmExtra.LastCostUpdate; break;
                    case "XCNT": returnValue = jcmExtra.Contract; break;
                    case "XCNI": returnValue = jcmExtra.Item; break;
                    case "XOCNT": returnValue = jcmExtra.OriginalContractAmount; break;
                    case "XPCNTC": returnValue = jcmExtra.PotentialContractChangs; break;
                    case "XPCNTC2": returnValue = jcmExtra.SubmittedContractChangs; break;
                    case "XPCNTC3": returnValue = jcmExtra.VerbalOkayContrctChngs; break;
                    case "XACNTC": returnValue = jcmExtra.JTDAprvdContractChgs; break;
                    case "XRVCNT": returnValue = jcmExtra.RevisedContractAmount; break;
                    case "XYTDACN": returnValue = jcmExtra.YTDAprvdContractChgs; break;
                    case "XQTDACN": returnValue = jcmExtra.QTDAprvdContractChgs; break;
                    case "XMTDACN": returnValue = jcmExtra.MTDAprvdContractChgs; break;
                    case "XLMACN": returnValue = jcmExtra.LMAprvdContractChgs; break;
                    case "XNMACN": returnValue = jcmExtra.NMAprvdContractChgs; break;
                    case "XJTDWB": returnValue = jcmExtra.JTDWorkBilled; break;
                    case "XYTDWB": returnValue = jcmExtra.YTDWorkBilled; break;
                    case "XQTDWB": returnValue = jcmExtra.QTDWorkBilled; break;
                    case "XMTDWB": returnValue = jcmExtra.MTDWorkBilled; break;
                    case "XLMWB": returnValue = jcmExtra.LMWorkBilled; break;
                    case "XNMWB": returnValue = jcmExtra.NMWorkBilled; break;
                    case "XJTDRH": returnValue = jcmExtra.JTDRetainageHeld; break;
                    case "XYTDRH": returnValue = jcmExtra.YTDRetainageHeld; break;
                    case "XQTDRH": returnValue = jcmExtra.QTDRetainageHeld; break;
                    case "XMTDRH": returnValue = jcmExtra.MTDRetainageHeld; break;
                    case "XLMRH": returnValue = jcmExtra.LMRetainageHeld; break;
                    case "XNMRH": returnValue = jcmExtra.NMRetainageHeld; break;
                    case "XJTDPY": returnValue = jcmExtra.JTDPayments; break;
                    case "XYTDPY": returnValue = jcmExtra.YTDPayments; break;
                    case "XQTDPY": returnValue = jcmExtra.QTDPayments; break;
                    case "XMTDPY": returnValue = jcmExtra.MTDPayments; break;
                    case "XLMPY": returnValue = jcmExtra.LMPayments; break;
                    case "XNMPY": returnValue = jcmExtra.NMPayments; break;
                    case "XJTDADJ": returnValue = jcmExtra.JTDAdjustment; break;
                    case "XYTDADJ": returnValue = jcmExtra.YTDAdjustment; break;
                    case "XQTDADJ": returnValue = jcmExtra.QTDAdjustment; break;
                    case "XMTDADJ": returnValue = jcmExtra.MTDAdjustment; break;
                    case "XLMADJ": returnValue = jcmExtra.LMAdjustment; break;
                    case "XNMADJ": returnValue = jcmExtra.NMAdjustment; break;
                    case "XBLBAL": returnValue = jcmExtra.BillingBalance; break;
                    case "XLSTDRR": returnValue = jcmExtra.LastDraw; break;
                    case "XOEST": returnValue = jcmExtra.OriginalEstimate; break;
                    case "XPESTC": returnValue = jcmExtra.PendingEstimateChanges; break;
                    case "XAESTC": returnValue = jcmExtra.JTDAprvdEstimateChgs; break;
                    case "XTEST": returnValue = jcmExtra.TotalEstimate; break;
                    case "XYTDAES": returnValue = jcmExtra.YTDAprvdEstimateChgs; break;
                    case "XQTDAES": returnValue = jcmExtra.QTDAprvdEstimateChgs; break;
                    case "XMTDAES": returnValue = jcmExtra.MTDAprvdEstimateChgs; break;
                    case "XLMAES": returnValue = jcmExtra.LMAprvdEstimateChgs; break;
                    case "XNMAES": returnValue = jcmExtra.NMAprvdEstimateChgs; break;
                    case "XOCOM": returnValue = jcmExtra.OriginalCommitment; break;
                    case "XPCOMC": returnValue = jcmExtra.PendingCommitmentChangs; break;
                    case "XACOMC": returnValue = jcmExtra.ApprovedCommitmentChngs; break;
                    case "XRVCOM": returnValue = jcmExtra.RevisedCommitment; break;
                    case "XCOMI": returnValue = jcmExtra.CommitmentInvoiced; break;
                    case "XJTDC": returnValue = jcmExtra.JTDCost; break;
                    case "XYTDC": returnValue = jcmExtra.YTDCost; break;
                    case "XQTDC": returnValue = jcmExtra.QTDCost; break;
                    case "XMTDC": returnValue = jcmExtra.MTDCost; break;
                    case "XLMC": returnValue = jcmExtra.LMCost; break;
                    case "XNMC": returnValue = jcmExtra.NMCost; break;
                    case "XPTDC": returnValue = jcmExtra.WTDCost; break;
                    case "XLPC": returnValue = jcmExtra.LWCost; break;
                    case "XJTDCT": returnValue = jcmExtra.TaxonJTDCost; break;
                    case "XYTDCT": returnValue = jcmExtra.TaxonYTDCost; break;
                    case "XQTDCT": returnValue = jcmExtra.TaxonQTDCost; break;
                    case "XMTDCT": returnValue = jcmExtra.TaxonMTDCost; break;
                    case "XLMCT": returnValue = jcmExtra.TaxonLMCost; break;
                    case "XNMCT": returnValue = jcmExtra.TaxonNMCost; break;
                    case "XPTDCT": returnValue = jcmExtra.TaxonWTDCost; break;
                    case "XLPCT": returnValue = jcmExtra.TaxonLWCost; break;
                    case "XJTDDP": returnValue = jcmExtra.JTDDollarsPaid; break;
                    case "XYTDDP": returnValue = jcmExtra.YTDDollarsPaid; break;
                    case "XQTDDP": returnValue = jcmExtra.QTDDollarsPaid; break;
                    case "XMTDDP": returnValue = jcmExtra.MTDDollarsPaid; break;
                    case "XLMDP": returnValue = jcmExtra.LMDollarsPaid; break;
                    case "XNMDP": returnValue = jcmExtra.NMDollarsPaid; break;
                    case "XPTDDP": returnValue = jcmExtra.WTDDollarsPaid; break;
                    case "XLPDP": returnValue = jcmExtra.LWDollarsPaid; break;
                    case "XJTDDPT": returnValue = jcmExtra.TaxonJTDDollarsPaid; break;
                    case "XYTDDPT": returnValue = jcmExtra.TaxonYTDDollarsPaid; break;
                    case "XQTDDPT": returnValue = jcmExtra.TaxonQTDDollarsPaid; break;
                    case "XMTDDPT": returnValue = jcmExtra.TaxonMTDDollarsPaid; break;
                    case "XLMDPT": returnValue = jcmExtra.TaxonLMDollarsPaid; break;
                    case "XNMDPT": returnValue = jcmExtra.TaxonNMDollarsPaid; break;
                    case "XPTDDPT": returnValue = jcmExtra.TaxonWTDDollarsPd; break;
                    case "XLPDPT": returnValue = jcmExtra.TaxonLWDollarsPaid; break;
                    case "XTXAMT": returnValue = jcmExtra.TotalTaxAmount; break;
                    case "XTLEST": returnValue = jcmExtra.TotalLaborEstimate; break;
                    case "XLUEST": returnValue = jcmExtra.TotalLaborUnitsEst; break;
                    case "XTMEST": returnValue = jcmExtra.TotalMaterialEstimate; break;
                    case "XTSEST": returnValue = jcmExtra.TotalSubcontractEst; break;
                    case "XTEEST": returnValue = jcmExtra.TotalEquipmentEstimate; break;
                    case "XEUEST": returnValue = jcmExtra.TotalEquipmentUnitsEst; break;
                    case "XTBEST": returnValue = jcmExtra.TotalOverheadEstimate; break;
                    case "XTOEST": returnValue = jcmExtra.TotalOtherEstimate; break;
                    case "XTLCOM": returnValue = jcmExtra.TotalLaborCommitment; break;
                    case "XTMCOM": returnValue = jcmExtra.TotalMaterialCommitment; break;
                    case "XTSCOM": returnValue = jcmExtra.TotalSubCommitment; break;
                    case "XTECOM": returnValue = jcmExtra.TotalEquipmentCommitmnt; break;
                    case "XTBCOM": returnValue = jcmExtra.TotalOverheadCommitment; break;
                    case "XTOCOM": returnValue = jcmExtra.TotalOtherCommitment; break;
                    case "XCOMIL": returnValue = jcmExtra.CommitmentInvoicdLabr; break;
                    case "XCOMIM": returnValue = jcmExtra.CommitmentInvcedMatrl; break;
                    case "XCOMIS": returnValue = jcmExtra.CommitmentInvoicedSub; break;
                    case "XCOMIE": returnValue = jcmExtra.CommitmentInvcdEqpmnt; break;
                    case "XCOMIB": returnValue = jcmExtra.CommitmentInvcedOvrhd; break;
                    case "XCOMIO": returnValue = jcmExtra.CommitmentInvoicdOthr; break;
                    case "XJTDLC": returnValue = jcmExtra.JTDLaborCost; break;
                    case "XJTDLU": returnValue = jcmExtra.JTDLaborUnits; break;
                    case "XJTDMC": returnValue = jcmExtra.JTDMaterialCost; break;
                    case "XJTDSC": returnValue = jcmExtra.JTDSubcontractCost; break;
                    case "XJTDEC": returnValue = jcmExtra.JTDEquipmentCost; break;
                    case "XJTDEU": returnValue = jcmExtra.JTDEquipmentUnits; break;
                    case "XJTDBC": returnValue = jcmExtra.JTDOverheadCost; break;
                    case "XJTDOC": returnValue = jcmExtra.JTDOtherCost; break;
                    case "XMTDLC": returnValue = jcmExtra.MTDLaborCost; break;
                    case "XMTDLU": returnValue = jcmExtra.MTDLaborUnits; break;
                    case "XMTDMC": returnValue = jcmExtra.MTDMaterialCost; break;
                    case "XMTDSC": returnValue = jcmExtra.MTDSubcontractCost; break;
                    case "XMTDEC": returnValue = jcmExtra.MTDEquipmentCost; break;
                    case "XMTDEU": returnValue = jcmExtra.MTDEquipmentUnits; break;
                    case "XMTDBC": returnValue = jcmExtra.MTDOverheadCost; break;
                    case "XMTDOC": returnValue = jcmExtra.MTDOtherCost; break;
                    case "XLMLC": returnValue = jcmExtra.LMLaborCost; break;
                    case "XLMLU": returnValue = jcmExtra.LMLaborUnits; break;
                    case "XLMMC": returnValue = jcmExtra.LMMaterialCost; break;
                    case "XLMSC": returnValue = jcmExtra.LMSubcontractCost; break;
                    case "XLMEC": returnValue = jcmExtra.LMEquipmentCost; break;
                    case "XLMEU": returnValue = jcmExtra.LMEquipmentUnits; break;
                    case "XLMBC": returnValue = jcmExtra.LMOverheadCost; break;
                    case "XLMOC": returnValue = jcmExtra.LMOtherCost; break;
                    case "XNMLC": returnValue = jcmExtra.NMLaborCost; break;
                    case "XNMLU": returnValue = jcmExtra.NMLaborUnits; break;
                    case "XNMMC": returnValue = jcmExtra.NMMaterialCost; break;
                    case "XNMSC": returnValue = jcmExtra.NMSubcontractCost; break;
                    case "XNMEC": returnValue = jcmExtra.NMEquipmentCost; break;
                    case "XNMEU": returnValue = jcmExtra.NMEquipmentUnits; break;
                    case "XNMBC": returnValue = jcmExtra.NMOverheadCost; break;
                    case "XNMOC": returnValue = jcmExtra.NMOtherCost; break;
                    case "XPTDLC": returnValue = jcmExtra.WTDLaborCost; break;
                    case "XPTDLU": returnValue = jcmExtra.WTDLaborUnits; break;
                    case "XPTDEC": returnValue = jcmExtra.WTDEquipmentCost; break;
                    case "XPTDEU": returnValue = jcmExtra.WTDEquipmentUnits; break;
                    case "XJTDLDP": returnValue = jcmExtra.JTDLaborDollarsPaid; break;
                    case "XJTDMDP": returnValue = jcmExtra.JTDMaterialDollarsPaid; break;
                    case "XJTDSDP": returnValue = jcmExtra.JTDSubDollarsPaid; break;
                    case "XJTDEDP": returnValue = jcmExtra.JTDEquipmentDollarsPd; break;
                    case "XJTDBDP": returnValue = jcmExtra.JTDOverheadDollarsPaid; break;
                    case "XJTDODP": returnValue = jcmExtra.JTDOtherDollarsPaid; break;
                    case "XLRDATE": returnValue = jcmExtra.DateofLastReport; break;
                    case "XPCTCP": returnValue = jcmExtra.PercentComplete; break;
                    case "XXFAM1": returnValue = jcmExtra.MscExtraAmt1; break;
                    case "XXFAM2": returnValue = jcmExtra.MscExtraAmt2; break;
                    case "XXFAM3": returnValue = jcmExtra.MscExtraAmt3; break;
                    case "XPFA1": returnValue = jcmExtra.StoredMaterial; break;
                    case "XPFA2": returnValue = jcmExtra.CostAtComp; break;
                    case "XPFA3": returnValue = jcmExtra.CostToComp; break;
                    case "XPFA4": returnValue = jcmExtra.LabHrsToComp; break;
                    case "XPFA5": returnValue = jcmExtra.MscCCAmt5; break;
                    case "XPFA6": returnValue = jcmExtra.MscCCAmt6; break;
                    case "XCFA1": returnValue = jcmExtra.MscCatAmt1; break;
                    case "XCFA2": returnValue = jcmExtra.MscCatAmt2; break;
                    case "XCFA3": returnValue = jcmExtra.MscCatAmt3; break;
                    case "XCFA4": returnValue = jcmExtra.MscCatAmt4; break;
                    case "XFRMT1": returnValue = jcmExtra.CustomTotal1Total; break;
                    case "XFRMT2": returnValue = jcmExtra.CustomTotal2Total; break;
                    case "XFRMT3": returnValue = jcmExtra.CustomTotal3Total; break;
                    case "XFRMT4": returnValue = jcmExtra.CustomTotal4Total; break;
                    case "XFRMT5": returnValue = jcmExtra.CustomTotal5Total; break;
                    case "XFRMT6": returnValue = jcmExtra.CustomTotal6Total; break;
                    // Returns OperatorStamp unchanged; the property has no dictionary entry, but
                    // the switch does not need one.
                    case "XOSTAMP": returnValue = jcmExtra.OperatorStamp; break;
                    // Returns the whole DateTimeStamp, including its time. Writing it back under
                    // XDSTAMP uses only the date part, so the round trip keeps the value to the
                    // second.
                    case "XDSTAMP": returnValue = jcmExtra.DateTimeStamp; break;
                    // The same full DateTimeStamp as XDSTAMP; SetField uses only the hour, minute
                    // and second when this value is written back under XTSTAMP.
                    case "XTSTAMP": returnValue = jcmExtra.DateTimeStamp; break;
                    // RowID comes back as stored; SetField needed a string or null for it.
                    case "XRWID": returnValue = jcmExtra.RowID; break;
                    case "XRWVR": returnValue = jcmExtra.RowVersion; break;

                    // Leaves returnValue null for codes the switch does not know.
                    default: break;
                }
            }
            // A null result cannot be told apart from a null property value; callers that need to
            // know which happened must check the code against GetFields themselves.
            return returnValue;
        }

        #endregion IDataMapper Members

        /// <summary>
        /// Translates a JCMExtra property name into its column code using FieldMappings. For
        /// example, "ZIPCode" gives "XZIP" and "WTDCost" gives "XPTDC"; "OperatorStamp",
        /// "DateTimeStamp" and any misspelled or differently cased name give null.
        /// </summary>
        public string GetFieldMapping(string propertyName)
        {
            // Dictionary lookups already throw for a null key, so this check keeps the exception
            // type the same while reporting the caller's parameter name instead of the
            // dictionary's.
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }
            // typeString receives the column code, not a type name.
            string typeString;
            // The boolean result is discarded: on a miss, TryGetValue sets typeString to null, and
            // that null is what the method returns.
            FieldMappings.TryGetValue(propertyName, out typeString);

            // Returns null for unmapped names instead of throwing, so callers must check for null
            // before using the code.
            return typeString;
        }
    }
}
