/*
 * Copies values between JCMCostCode entities and a record whose columns carry short codes such as
 * PJOB and PHASE. Two public dictionaries pair each property name with its column code:
 * GetFieldMapping reads the forward one, and SetField reads the reverse one to get the property
 * name it passes to the injected FieldDef delegate. SetField writes one column value into the
 * entity. It unboxes the value to the property's type, turns DBNull into null for nullable date
 * columns, and rounds double columns to the decimal places the FieldDef reports. GetField reads
 * the same property back boxed, GetFields lists the column codes handled, and GetKeyFields gives
 * the column order of five numbered keys. BeginLoadData and EndLoadData forward to the entity when
 * it implements INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Holds no per-row state. Apart from the two dictionaries, its only field is the delegate
    /// given at construction, so one instance can serve any number of JCMCostCode objects. Every
    /// method that takes a dataObject checks its type itself and either does nothing or returns
    /// null when the object is something else, so a wrong entity type raises no error here and is
    /// easy to miss. A column code appears in five places: both dictionaries, GetFields, and the
    /// SetField and GetField switches. GetKeyFields is a sixth place for key columns. A new column
    /// must be added to each place to work in every direction.
    /// </summary>
    public class JCMCostCodeDataMapper : IEnhancedDataMapper
    {
        /// <summary>
        /// Keyed by entity property name, giving the column code; within this class only
        /// GetFieldMapping reads it. The collection initializer calls Add for each pair, so a
        /// repeated key makes construction of the mapper throw ArgumentException. Lookups use the
        /// default string comparer, which is case-sensitive: 'CostCode' gives 'PHASE' while
        /// 'costcode' finds nothing. The field is public and not readonly, so other code can
        /// replace or edit the dictionary, and GetFieldMapping follows those edits. OperatorStamp
        /// and DateTimeStamp have no entry here, although SetField and GetField do handle their
        /// columns.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
        {
            { "Job", "PJOB" },
            { "Extra", "PEXTRA" },
            { "CostCode", "PHASE" },
            { "Description", "PDESC" },
            { "GroupCostCode", "PGPHASE" },
            { "Status", "PSTATUS" },
            { "EstimatedStartDate", "PESTSD" },
            { "EstimatedCompDate", "PESTCD" },
            { "RevisedStartDate", "PREVSD" },
            { "RevisedCompDate", "PREVCD" },
            { "ActualStartDate", "PACTSD" },
            { "ActualCompleteDate", "PACTCD" },
            { "LastCostUpdate", "PLCUPD" },
            { "UseEmplWorkStateLocal", "PUEWSL" },
            { "AccumulateAs", "PCTYPE" },
            { "CostUnitDescription", "PUDESC" },
            { "CostAccount", "PCSTACC" },
            { "OverheadTable", "POVRHT" },
            { "BillingItemMemo", "PBIMEMO" },
            { "BoughtOut", "PBTOUT" },
            { "OrigScheduledValue", "POSV" },
            { "PotentialSchdldValChgs", "PPSVC" },
            { "SubmittedSchdldValChgs", "PPSVC2" },
            { "VerblOkySchdldValChgs", "PPSVC3" },
            { "JTDAprvdSchdValueChgs", "PASVC" },
            { "RevisedScheduledValue", "PRSVC" },
            { "YTDAprvdSchdValueChgs", "PYTDASV" },
            { "QTDAprvdSchdValueChgs", "PQTDASV" },
            { "MTDAprvdSchdValueChgs", "PMTDASV" },
            { "LMAprvdSchdValueChgs", "PLMASV" },
            { "NMAprvdSchdValueChgs", "PNMASV" },
            { "Contract", "PCNT" },
            { "Item", "PCNI" },
            { "SendCosttoBillings", "PSNDBL" },
            { "ExemptStatus", "PTAXEX" },
            { "JTDWorkBilled", "PJTDWB" },
            { "YTDWorkBilled", "PYTDWB" },
            { "QTDWorkBilled", "PQTDWB" },
            { "MTDWorkBilled", "PMTDWB" },
            { "LMWorkBilled", "PLMWB" },
            { "NMWorkBilled", "PNMWB" },
            { "JTDRetainageHeld", "PJTDRH" },
            { "YTDRetainageHeld", "PYTDRH" },
            { "QTDRetainageHeld", "PQTDRH" },
            { "MTDRetainageHeld", "PMTDRH" },
            { "LMRetainageHeld", "PLMRH" },
            { "NMRetainageHeld", "PNMRH" },
            { "OriginalEstimate", "POEST" },
            { "PendingEstimateChanges", "PPESTC" },
            { "JTDAprvdEstimateChgs", "PAESTC" },
            { "TotalEstimate", "PTEST" },
            { "YTDAprvdEstimateChgs", "PYTDAES" },
            { "QTDAprvdEstimateChgs", "PQTDAES" },
            { "MTDAprvdEstimateChgs", "PMTDAES" },
            { "LMAprvdEstimateChgs", "PLMAES" },
            { "NMAprvdEstimateChgs", "PNMAES" },
            { "OriginalEstimateUnits", "POUEST" },
            { "PendingEstUnitChanges", "PPUESTC" },
            { "ApprovedEstUnitChanges", "PAUESTC" },
            { "TotalEstimateUnits", "PTUEST" },
            { "OriginalCommitment", "POCOM" },
            { "PendingCommitmentChangs", "PPCOMC" },
            { "ApprovedCommitmentChngs", "PACOMC" },
            { "RevisedCommitment", "PRVCOM" },
            { "CommitmentInvoiced", "PCOMI" },
            { "JTDCost", "PJTDC" },
            { "YTDCost", "PYTDC" },
            { "QTDCost", "PQTDC" },
            { "MTDCost", "PMTDC" },
            { "LMCost", "PLMC" },
            { "NMCost", "PNMC" },
            { "WTDCost", "PPTDC" },
            { "LWCost", "PLPC" },
            { "TaxonJTDCost", "PJTDCT" },
            { "TaxonYTDCost", "PYTDCT" },
            { "TaxonQTDCost", "PQTDCT" },
            { "TaxonMTDCost", "PMTDCT" },
            { "TaxonLMCost", "PLMCT" },
            { "TaxonNMCost", "PNMCT" },
            { "TaxonWTDCost", "PPTDCT" },
            { "TaxonLWCost", "PLPCT" },
            { "JTDUnits", "PJTDU" },
            { "YTDUnits", "PYTDU" },
            { "QTDUnits", "PQTDU" },
            { "MTDUnits", "PMTDU" },
            { "LMUnits", "PLMU" },
            { "NMUnits", "PNMU" },
            { "WTDUnits", "PPTDU" },
            { "LWUnits", "PLPU" },
            { "JTDDollarsPaid", "PJTDDP" },
            { "YTDDollarsPaid", "PYTDDP" },
            { "QTDDollarsPaid", "PQTDDP" },
            { "MTDDollarsPaid", "PMTDDP" },
            { "LMDollarsPaid", "PLMDP" },
            { "NMDollarsPaid", "PNMDP" },
            { "WTDDollarsPaid", "PPTDDP" },
            { "LWDollarsPaid", "PLPDP" },
            { "TaxonJTDDollarsPaid", "PJTDDPT" },
            { "TaxonYTDDollarsPaid", "PYTDDPT" },
            { "TaxonQTDDollarsPaid", "PQTDDPT" },
            { "TaxonMTDDollarsPaid", "PMTDDPT" },
            { "TaxonLMDollarsPaid", "PLMDPT" },
            { "TaxonNMDollarsPaid", "PNMDPT" },
            { "TaxonWTDDollarsPd", "PPTDDT" },
            { "TaxonLWDollarsPaid", "PLPDPT" },
            { "TotalLaborEstimate", "PTLEST" },
            { "TotalLaborUnitsEst", "PLUEST" },
            { "TotalMaterialEstimate", "PTMEST" },
            { "TotalSubcontractEst", "PTSEST" },
            { "TotalEquipmentEstimate", "PTEEST" },
            { "TotalEquipmentUnitsEst", "PEUEST" },
            { "TotalOverheadEst", "PTBEST" },
            { "TotalOtherEstimate", "PTOEST" },
            { "TotalLaborCommitment", "PTLCOM" },
            { "TotalMaterialCommitment", "PTMCOM" },
            { "TotalSubCommitment", "PTSCOM" },
            { "TotalEquipmentCommitmnt", "PTECOM" },
            { "TotalOverheadCommitment", "PTBCOM" },
            { "TotalOtherCommitment", "PTOCOM" },
            { "CommitmentInvoicdLabr", "PCOMIL" },
            { "CommitmentInvcedMatrl", "PCOMIM" },
            { "CommitmentInvoicedSub", "PCOMIS" },
            { "CommitmentInvcdEqpmnt", "PCOMIE" },
            { "CommitmentInvcedOvrhd", "PCOMIB" },
            { "CommitmentInvoicdOthr", "PCOMIO" },
            { "JTDLaborCost", "PJTDLC" },
            { "JTDLaborUnits", "PJTDLU" },
            { "JTDMaterialCost", "PJTDMC" },
            { "JTDSubcontractCost", "PJTDSC" },
            { "JTDEquipmentCost", "PJTDEC" },
            { "JTDEquipmentUnits", "PJTDEU" },
            { "JTDOverheadCost", "PJTDBC" },
            { "JTDOtherCost", "PJTDOC" },
            { "MTDLaborCost", "PMTDLC" },
            { "MTDLaborUnits", "PMTDLU" },
            { "MTDMaterialCost", "PMTDMC" },
            { "MTDSubcontractCost", "PMTDSC" },
            { "MTDEquipmentCost", "PMTDEC" },
            { "MTDEquipmentUnits", "PMTDEU" },
            { "MTDOverheadCost", "PMTDBC" },
            { "MTDOtherCost", "PMTDOC" },
            { "LMLaborCost", "PLMLC" },
            { "LMLaborUnits", "PLMLU" },
            { "LMMaterialCost", "PLMMC" },
            { "LMSubcontractCost", "PLMSC" },
            { "LMEquipmentCost", "PLMEC" },
            { "LMEquipmentUnits", "PLMEU" },
            { "LMOverheadCost", "PLMBC" },
            { "LMOtherCost", "PLMOC" },
            { "NMLaborCost", "PNMLC" },
            { "NMLaborUnits", "PNMLU" },
            { "NMMaterialCost", "PNMMC" },
            { "NMSubcontractCost", "PNMSC" },
            { "NMEquipmentCost", "PNMEC" },
            { "NMEquipmentUnits", "PNMEU" },
            { "NMOverheadCost", "PNMBC" },
            { "NMOtherCost", "PNMOC" },
            { "WTDLaborCost", "PPTDLC" },
            { "WTDLaborUnits", "PPTDLU" },
            { "WTDEquipmentCost", "PPTDEC" },
            { "WTDEquipmentUnits", "PPTDEU" },
            { "JTDLaborDollarsPaid", "PJTDLDP" },
            { "JTDMatDollarsPaid", "PJTDMDP" },
            { "JTDSubDollarsPaid", "PJTDSDP" },
            { "JTDEquipmentDollarsPd", "PJTDEDP" },
            { "JTDOverheadDollarsPaid", "PJTDBDP" },
            { "JTDOtherDollarsPaid", "PJTDODP" },
            { "PercentComplete", "PPCTCP" },
            { "DatePctCompleteEntered", "PDPCTCP" },
            { "PreviousPercentComplete", "PPPCTCP" },
            { "ProductionUnitDesc", "PPUDESC" },
            { "OrigProductionUnitsEst", "POPU" },
            { "PndngProdctnUnitChgs", "PPPUC" },
            { "ApprvdProdctnUnitChgs", "PAPUC" },
            { "RevisedProdctnUnitsEst", "PRVPU" },
            { "JTDProductionUnits", "PPUIPLC" },
            { "YTDProductionUnits", "PYTDPU" },
            { "QTDProductionUnits", "PQTDPU" },
            { "MTDProductionUnits", "PMTDPU" },
            { "LMProductionUnits", "PLMPU" },
            { "NMProductionUnits", "PNMPU" },
            { "WTDProductionUnits", "PPTDPU" },
            { "LWProductionUnits", "PLPPU" },
            { "LastReportedPrdctnUnts", "PLRPU" },
            { "DateLastRptdPrdctnUts", "PDLRPU" },
            { "StoredMaterial", "PFAMT1" },
            { "CostAtComp", "PFAMT2" },
            { "CostToComp", "PFAMT3" },
            { "LabHrsToComp", "PFAMT4" },
            { "MscCCAmt5", "PFAMT5" },
            { "MscCCAmt6", "PFAMT6" },
            { "MscCatAmt1", "PCFAM1" },
            { "MscCatAmt2", "PCFAM2" },
            { "MscCatAmt3", "PCFAM3" },
            { "MscCatAmt4", "PCFAM4" },
            { "CustomTotal1Total", "PFRMT1" },
            { "CustomTotal2Total", "PFRMT2" },
            { "CustomTotal3Total", "PFRMT3" },
            { "CustomTotal4Total", "PFRMT4" },
            { "CustomTotal5Total", "PFRMT5" },
            { "CustomTotal6Total", "PFRMT6" },
            { "RowID", "PRWID" },
            { "RowVersion", "PRWVR" },
        };

        /// <summary>
        /// Keyed by column code, giving the property name. SetField reads it with the indexer for
        /// every column it rounds, for example turning 'POSV' into 'OrigScheduledValue' before
        /// asking the FieldDef delegate for decimal places. Each such column therefore needs an
        /// entry here, or its case throws KeyNotFoundException. The stamp columns POSTAMP, PDSTAMP
        /// and PTSTAMP have no entry, which does not matter because their cases never look them up.
        /// As with FieldMappings, a duplicate key throws ArgumentException when the mapper is
        /// built, and other code can edit this public field at runtime.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
        {
            { "PJOB", "Job" },
            { "PEXTRA", "Extra" },
            { "PHASE", "CostCode" },
            { "PDESC", "Description" },
            { "PGPHASE", "GroupCostCode" },
            { "PSTATUS", "Status" },
            { "PESTSD", "EstimatedStartDate" },
            { "PESTCD", "EstimatedCompDate" },
            { "PREVSD", "RevisedStartDate" },
            { "PREVCD", "RevisedCompDate" },
            { "PACTSD", "ActualStartDate" },
            { "PACTCD", "ActualCompleteDate" },
            { "PLCUPD", "LastCostUpdate" },
            { "PUEWSL", "UseEmplWorkStateLocal" },
            { "PCTYPE", "AccumulateAs" },
            { "PUDESC", "CostUnitDescription" },
            { "PCSTACC", "CostAccount" },
            { "POVRHT", "OverheadTable" },
            { "PBIMEMO", "BillingItemMemo" },
            { "PBTOUT", "BoughtOut" },
            { "POSV", "OrigScheduledValue" },
            { "PPSVC", "PotentialSchdldValChgs" },
            { "PPSVC2", "SubmittedSchdldValChgs" },
            { "PPSVC3", "VerblOkySchdldValChgs" },
            { "PASVC", "JTDAprvdSchdValueChgs" },
            { "PRSVC", "RevisedScheduledValue" },
            { "PYTDASV", "YTDAprvdSchdValueChgs" },
            { "PQTDASV", "QTDAprvdSchdValueChgs" },
            { "PMTDASV", "MTDAprvdSchdValueChgs" },
            { "PLMASV", "LMAprvdSchdValueChgs" },
            { "PNMASV", "NMAprvdSchdValueChgs" },
            { "PCNT", "Contract" },
            { "PCNI", "Item" },
            { "PSNDBL", "SendCosttoBillings" },
            { "PTAXEX", "ExemptStatus" },
            { "PJTDWB", "JTDWorkBilled" },
            { "PYTDWB", "YTDWorkBilled" },
            { "PQTDWB", "QTDWorkBilled" },
            { "PMTDWB", "MTDWorkBilled" },
            { "PLMWB", "LMWorkBilled" },
            { "PNMWB", "NMWorkBilled" },
            { "PJTDRH", "JTDRetainageHeld" },
            { "PYTDRH", "YTDRetainageHeld" },
            { "PQTDRH", "QTDRetainageHeld" },
            { "PMTDRH", "MTDRetainageHeld" },
            { "PLMRH", "LMRetainageHeld" },
            { "PNMRH", "NMRetainageHeld" },
            { "POEST", "OriginalEstimate" },
            { "PPESTC", "PendingEstimateChanges" },
            { "PAESTC", "JTDAprvdEstimateChgs" },
            { "PTEST", "TotalEstimate" },
            { "PYTDAES", "YTDAprvdEstimateChgs" },
            { "PQTDAES", "QTDAprvdEstimateChgs" },
            { "PMTDAES", "MTDAprvdEstimateChgs" },
            { "PLMAES", "LMAprvdEstimateChgs" },
            { "PNMAES", "NMAprvdEstimateChgs" },
            { "POUEST", "OriginalEstimateUnits" },
            { "PPUESTC", "PendingEstUnitChanges" },
            { "PAUESTC", "ApprovedEstUnitChanges" },
            { "PTUEST", "TotalEstimateUnits" },
            { "POCOM", "OriginalCommitment" },
            { "PPCOMC", "PendingCommitmentChangs" },
            { "PACOMC", "ApprovedCommitmentChngs" },
            { "PRVCOM", "RevisedCommitment" },
            { "PCOMI", "CommitmentInvoiced" },
            { "PJTDC", "JTDCost" },
            { "PYTDC", "YTDCost" },
            { "PQTDC", "QTDCost" },
            { "PMTDC", "MTDCost" },
            { "PLMC", "LMCost" },
            { "PNMC", "NMCost" },
            { "PPTDC", "WTDCost" },
            { "PLPC", "LWCost" },
            { "PJTDCT", "TaxonJTDCost" },
            { "PYTDCT", "TaxonYTDCost" },
            { "PQTDCT", "TaxonQTDCost" },
            { "PMTDCT", "TaxonMTDCost" },
            { "PLMCT", "TaxonLMCost" },
            { "PNMCT", "TaxonNMCost" },
            { "PPTDCT", "TaxonWTDCost" },
            { "PLPCT", "TaxonLWCost" },
            { "PJTDU", "JTDUnits" },
            { "PYTDU", "YTDUnits" },
            { "PQTDU", "QTDUnits" },
            { "PMTDU", "MTDUnits" },
            { "PLMU", "LMUnits" },
            { "PNMU", "NMUnits" },
            { "PPTDU", "WTDUnits" },
            { "PLPU", "LWUnits" },
            { "PJTDDP", "JTDDollarsPaid" },
            { "PYTDDP", "YTDDollarsPaid" },
            { "PQTDDP", "QTDDollarsPaid" },
            { "PMTDDP", "MTDDollarsPaid" },
            { "PLMDP", "LMDollarsPaid" },
            { "PNMDP", "NMDollarsPaid" },
            { "PPTDDP", "WTDDollarsPaid" },
            { "PLPDP", "LWDollarsPaid" },
            { "PJTDDPT", "TaxonJTDDollarsPaid" },
            { "PYTDDPT", "TaxonYTDDollarsPaid" },
            { "PQTDDPT", "TaxonQTDDollarsPaid" },
            { "PMTDDPT", "TaxonMTDDollarsPaid" },
            { "PLMDPT", "TaxonLMDollarsPaid" },
            { "PNMDPT", "TaxonNMDollarsPaid" },
            { "PPTDDT", "TaxonWTDDollarsPd" },
            { "PLPDPT", "TaxonLWDollarsPaid" },
            { "PTLEST", "TotalLaborEstimate" },
            { "PLUEST", "TotalLaborUnitsEst" },
            { "PTMEST", "TotalMaterialEstimate" },
            { "PTSEST", "TotalSubcontractEst" },
            { "PTEEST", "TotalEquipmentEstimate" },
            { "PEUEST", "TotalEquipmentUnitsEst" },
            { "PTBEST", "TotalOverheadEst" },
            { "PTOEST", "TotalOtherEstimate" },
            { "PTLCOM", "TotalLaborCommitment" },
            { "PTMCOM", "TotalMaterialCommitment" },
            { "PTSCOM", "TotalSubCommitment" },
            { "PTECOM", "TotalEquipmentCommitmnt" },
            { "PTBCOM", "TotalOverheadCommitment" },
            { "PTOCOM", "TotalOtherCommitment" },
            { "PCOMIL", "CommitmentInvoicdLabr" },
            { "PCOMIM", "CommitmentInvcedMatrl" },
            { "PCOMIS", "CommitmentInvoicedSub" },
            { "PCOMIE", "CommitmentInvcdEqpmnt" },
            { "PCOMIB", "CommitmentInvcedOvrhd" },
            { "PCOMIO", "CommitmentInvoicdOthr" },
            { "PJTDLC", "JTDLaborCost" },
            { "PJTDLU", "JTDLaborUnits" },
            { "PJTDMC", "JTDMaterialCost" },
            { "PJTDSC", "JTDSubcontractCost" },
            { "PJTDEC", "JTDEquipmentCost" },
            { "PJTDEU", "JTDEquipmentUnits" },
            { "PJTDBC", "JTDOverheadCost" },
            { "PJTDOC", "JTDOtherCost" },
            { "PMTDLC", "MTDLaborCost" },
            { "PMTDLU", "MTDLaborUnits" },
            { "PMTDMC", "MTDMaterialCost" },
            { "PMTDSC", "MTDSubcontractCost" },
            { "PMTDEC", "MTDEquipmentCost" },
            { "PMTDEU", "MTDEquipmentUnits" },
            { "PMTDBC", "MTDOverheadCost" },
            { "PMTDOC", "MTDOtherCost" },
            { "PLMLC", "LMLaborCost" },
            { "PLMLU", "LMLaborUnits" },
            { "PLMMC", "LMMaterialCost" },
            { "PLMSC", "LMSubcontractCost" },
            { "PLMEC", "LMEquipmentCost" },
            { "PLMEU", "LMEquipmentUnits" },
            { "PLMBC", "LMOverheadCost" },
            { "PLMOC", "LMOtherCost" },
            { "PNMLC", "NMLaborCost" },
            { "PNMLU", "NMLaborUnits" },
            { "PNMMC", "NMMaterialCost" },
            { "PNMSC", "NMSubcontractCost" },
            { "PNMEC", "NMEquipmentCost" },
            { "PNMEU", "NMEquipmentUnits" },
            { "PNMBC", "NMOverheadCost" },
            { "PNMOC", "NMOtherCost" },
            { "PPTDLC", "WTDLaborCost" },
            { "PPTDLU", "WTDLaborUnits" },
            { "PPTDEC", "WTDEquipmentCost" },
            { "PPTDEU", "WTDEquipmentUnits" },
            { "PJTDLDP", "JTDLaborDollarsPaid" },
            { "PJTDMDP", "JTDMatDollarsPaid" },
            { "PJTDSDP", "JTDSubDollarsPaid" },
            { "PJTDEDP", "JTDEquipmentDollarsPd" },
            { "PJTDBDP", "JTDOverheadDollarsPaid" },
            { "PJTDODP", "JTDOtherDollarsPaid" },
            { "PPCTCP", "PercentComplete" },
            { "PDPCTCP", "DatePctCompleteEntered" },
            { "PPPCTCP", "PreviousPercentComplete" },
            { "PPUDESC", "ProductionUnitDesc" },
            { "POPU", "OrigProductionUnitsEst" },
            { "PPPUC", "PndngProdctnUnitChgs" },
            { "PAPUC", "ApprvdProdctnUnitChgs" },
            { "PRVPU", "RevisedProdctnUnitsEst" },
            { "PPUIPLC", "JTDProductionUnits" },
            { "PYTDPU", "YTDProductionUnits" },
            { "PQTDPU", "QTDProductionUnits" },
            { "PMTDPU", "MTDProductionUnits" },
            { "PLMPU", "LMProductionUnits" },
            { "PNMPU", "NMProductionUnits" },
            { "PPTDPU", "WTDProductionUnits" },
            { "PLPPU", "LWProductionUnits" },
            { "PLRPU", "LastReportedPrdctnUnts" },
            { "PDLRPU", "DateLastRptdPrdctnUts" },
            { "PFAMT1", "StoredMaterial" },
            { "PFAMT2", "CostAtComp" },
            { "PFAMT3", "CostToComp" },
            { "PFAMT4", "LabHrsToComp" },
            { "PFAMT5", "MscCCAmt5" },
            { "PFAMT6", "MscCCAmt6" },
            { "PCFAM1", "MscCatAmt1" },
            { "PCFAM2", "MscCatAmt2" },
            { "PCFAM3", "MscCatAmt3" },
            { "PCFAM4", "MscCatAmt4" },
            { "PFRMT1", "CustomTotal1Total" },
            { "PFRMT2", "CustomTotal2Total" },
            { "PFRMT3", "CustomTotal3Total" },
            { "PFRMT4", "CustomTotal4Total" },
            { "PFRMT5", "CustomTotal5Total" },
            { "PFRMT6", "CustomTotal6Total" },
            { "PRWID", "RowID" },
            { "PRWVR", "RowVersion" },
        };

        /// <summary>
        /// Returns a FieldDef for a name. SetField calls it with the entity property name taken
        /// from ReverseFieldMappings, not with the column code, and reads only NumericDecimalPlaces
        /// from the result. It is invoked once per rounded column on every SetField call, with
        /// nothing cached here. Loading one record therefore calls it once for each numeric column
        /// written. Being readonly, the delegate itself is fixed for the mapper's lifetime.
        /// </summary>
        private readonly Func<string, Sage.Data.CRE.Transactional.FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// The delegate is stored as given, with no null check. With a null delegate the mapper can
        /// still be built, and strings, booleans, shorts, dates and stamps still load. Any SetField
        /// call for a rounded column then fails with NullReferenceException at Invoke, before the
        /// property is written. GetField, GetFields, GetKeyFields and GetFieldMapping never touch
        /// the delegate.
        /// </summary>
        public JCMCostCodeDataMapper(Func<string, Sage.Data.CRE.Transactional.FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        /// <summary>
        /// Forwards to the object's own BeginLoadData when it implements INotifyLoadData. Any other
        /// object, null included, fails the pattern match and nothing happens. The mapper keeps no
        /// record of the call, so pairing it with EndLoadData is left to the caller and the entity.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            // The is pattern both tests and casts, so the call reaches the entity's own
            // implementation. Nothing here catches exceptions, so anything that method throws
            // reaches the caller unchanged.
            if (dataObject is INotifyLoadData entity)
                entity.BeginLoadData();
        }

        /// <summary>
        /// Same type test as BeginLoadData and the same silent no-op for other objects and null.
        /// The mapper holds no load state, so EndLoadData without a prior BeginLoadData is simply
        /// passed on. What that does is decided by the entity's INotifyLoadData implementation.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            // Exceptions from the entity's EndLoadData are not caught here either and go straight
            // to the caller.
            if (dataObject is INotifyLoadData entity)
                entity.EndLoadData();
        }

        /// <summary>
        /// Builds a new list on each call, so a caller may change the result without affecting
        /// later calls. Besides codes that also appear in the mapping dictionaries, it includes
        /// POSTAMP, PDSTAMP and PTSTAMP, which SetField and GetField handle directly without any
        /// dictionary entry. The three stamp codes sit just before PRWID and PRWVR.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            // The codes are written here as literals, not derived from the dictionaries. Editing a
            // dictionary entry does not change what GetFields reports, so the two must be kept in
            // step by hand, along with both switches.
            return new List<string>
            {
                "PJOB",
"PEXTRA",
"PHASE",
"PDESC",
"PGPHASE",
"PSTATUS",
"PESTSD",
"PESTCD",
"PREVSD",
"PREVCD",
"PACTSD",
"PACTCD",
"PLCUPD",
"PUEWSL",
"PCTYPE",
"PUDESC",
"PCSTACC",
"POVRHT",
"PBIMEMO",
"PBTOUT",
"POSV",
"PPSVC",
"PPSVC2",
"PPSVC3",
"PASVC",
"PRSVC",
"PYTDASV",
"PQTDASV",
"PMTDASV",
"PLMASV",
"PNMASV",
"PCNT",
"PCNI",
"PSNDBL",
"PTAXEX",
"PJTDWB",
"PYTDWB",
"PQTDWB",
"PMTDWB",
"PLMWB",
"PNMWB",
"PJTDRH",
"PYTDRH",
"PQTDRH",
"PMTDRH",
"PLMRH",
"PNMRH",
"POEST",
"PPESTC",
"PAESTC",
"PTEST",
"PYTDAES",
"PQTDAES",
"PMTDAES",
"PLMAES",
"PNMAES",
"POUEST",
"PPUESTC",
"PAUESTC",
"PTUEST",
"POCOM",
"PPCOMC",
"PACOMC",
"PRVCOM",
"PCOMI",
"PJTDC",
"PYTDC",
"PQTDC",
"PMTDC",
"PLMC",
"PNMC",
"PPTDC",
"PLPC",
"PJTDCT",
"PYTDCT",
"PQTDCT",
"PMTDCT",
"PLMCT",
"PNMCT",
"PPTDCT",
"PLPCT",
"PJTDU",
"PYTDU",
"PQTDU",
"PMTDU",
"PLMU",
"PNMU",
"PPTDU",
"PLPU",
"PJTDDP",
"PYTDDP",
"PQTDDP",
"PMTDDP",
"PLMDP",
"PNMDP",
"PPTDDP",
"PLPDP",
"PJTDDPT",
"PYTDDPT",
"PQTDDPT",
"PMTDDPT",
"PLMDPT",
"PNMDPT",
"PPTDDT",
"PLPDPT",
"PTLEST",
"PLUEST",
"PTMEST",
"PTSEST",
"PTEEST",
"PEUEST",
"PTBEST",
"PTOEST",
"PTLCOM",
"PTMCOM",
"PTSCOM",
"PTECOM",
"PTBCOM",
"PTOCOM",
"PCOMIL",
"PCOMIM",
"PCOMIS",
"PCOMIE",
"PCOMIB",
"PCOMIO",
"PJTDLC",
"PJTDLU",
"PJTDMC",
"PJTDSC",
"PJTDEC",
"PJTDEU",
"PJTDBC",
"PJTDOC",
"PMTDLC",
"PMTDLU",
"PMTDMC",
"PMTDSC",
"PMTDEC",
"PMTDEU",
"PMTDBC",
"PMTDOC",
"PLMLC",
"PLMLU",
"PLMMC",
"PLMSC",
"PLMEC",
"PLMEU",
"PLMBC",
"PLMOC",
"PNMLC",
"PNMLU",
"PNMMC",
"PNMSC",
"PNMEC",
"PNMEU",
"PNMBC",
"PNMOC",
"PPTDLC",
"PPTDLU",
"PPTDEC",
"PPTDEU",
"PJTDLDP",
"PJTDMDP",
"PJTDSDP",
"PJTDEDP",
"PJTDBDP",
"PJTDODP",
"PPCTCP",
"PDPCTCP",
"PPPCTCP",
"PPUDESC",
"POPU",
"PPPUC",
"PAPUC",
"PRVPU",
"PPUIPLC",
"PYTDPU",
"PQTDPU",
"PMTDPU",
"PLMPU",
"PNMPU",
"PPTDPU",
"PLPPU",
"PLRPU",
"PDLRPU",
"PFAMT1",
"PFAMT2",
"PFAMT3",
"PFAMT4",
"PFAMT5",
"PFAMT6",
"PCFAM1",
"PCFAM2",
"PCFAM3",
"PCFAM4",
"PFRMT1",
"PFRMT2",
"PFRMT3",
"PFRMT4",
"PFRMT5",
"PFRMT6",
"POSTAMP",
"PDSTAMP",
"PTSTAMP",
"PRWID",
"PRWVR"
            };
        }

        /// <summary>
        /// Returns the columns of one numbered key in the order the key is composed. Keys 0, 11 and
        /// 14 share columns but place them differently, so callers must not sort or reorder the
        /// result. Only 0, 11, 14, 59 and 60 are known. Any other number throws
        /// NotImplementedException rather than returning an empty list, so a caller probing for
        /// keys has to catch it. Each call builds a fresh list.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            // Filled by exactly one case and then returned, so no two calls share a list.
            var retval = new List<string>();
            // Switching on an int matches exact values only; 12 or 13 fall to the default even
            // though they lie between 11 and 14.
            switch (keyNum)
            {
                // Key 0 is the three-part identity made of PJOB, PEXTRA and PHASE, in that order.
                // A record with PJOB 'J1', PEXTRA 'E1' and PHASE '100' is addressed by the tuple
                // ('J1', 'E1', '100').
                case 0:
                    // Within a key, the Add order is the key order. Swapping two Add calls changes
                    // the key even though the same columns remain in it.
                    retval.Add("PJOB");
                    retval.Add("PEXTRA");
                    retval.Add("PHASE");
                    break;
                // Key 11 leads with PCNT and PCNI and then appends the three key-0 columns in
                // their key-0 order, giving five columns in all.
                case 11:
                    retval.Add("PCNT");
                    retval.Add("PCNI");
                    retval.Add("PJOB");
                    retval.Add("PEXTRA");
                    retval.Add("PHASE");
                    break;
                // Key 14 has the same three columns as key 0, but PHASE moves to the front ahead
                // of PJOB and PEXTRA. Only that position differs, which is why the two lists are
                // built separately.
                case 14:
                    retval.Add("PHASE");
                    retval.Add("PJOB");
                    retval.Add("PEXTRA");
                    break;
                // Keys 59 and 60 each consist of a single column, PRWID and PRWVR respectively.
                // Both map to string properties, RowID and RowVersion, which SetField and GetField
                // copy without conversion.
                case 59:
                    retval.Add("PRWID");
                    break;
                case 60:
                    retval.Add("PRWVR");
                    break;
                default:
                    // Reached by every key number not listed above. The throw happens before any
                    // return, so no partly filled list ever reaches the caller.
                    throw new NotImplementedException();
            }
            return retval;
        }

        /// <summary>
        /// Writes one column value into the JCMCostCode property chosen by an exact match on
        /// fieldName. Each case converts value with a C# cast or unbox, so the boxed type must
        /// match exactly. A string column needs a string or null, a bool column a boxed bool, a
        /// short column a boxed short, and a rounded column a boxed double; anything else throws
        /// InvalidCastException. A non-JCMCostCode dataObject or an unknown fieldName is ignored
        /// without error. Rounded columns pass through ReverseFieldMappings, the FieldDef delegate
        /// and AcctgMath.Round, in that order.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // The as cast yields null both for a null dataObject and for any other type, which
            // skips the whole switch; nothing signals the miss.
            var entity = dataObject as JCMCostCode;
            // Scratch value shared by the rounding cases. Each such case overwrites it before
            // calling AcctgMath.Round, so the initial zero is never used for rounding, and the
            // other cases never read it.
            int decimals = 0;
            // All the work sits inside this test, with no else branch, so a mismatched object
            // produces neither a write nor an error.
            if (entity != null)
            {
                // A C# switch on a string compares by ordinal equality, so 'pjob' or ' PJOB' falls
                // to the default case and is dropped. The labels must match GetFields and the
                // dictionary keys character for character.
                switch (fieldName)
                {
                    // String columns have no DBNull test, unlike the nullable date columns. A null
                    // reference is stored as null, but DBNull cannot be cast to string and throws
                    // InvalidCastException. The same applies to PEXTRA, PHASE, PDESC and every
                    // other string column below.
                    case "PJOB":
                        entity.Job = (string)value;
                        break;
                    // PEXTRA is second in key 0, fourth in key 11 and last in key 14; it is stored
                    // exactly as received, with no trimming or padding.
                    case "PEXTRA":
                        entity.Extra = (string)value;
                        break;
                    // PHASE fills CostCode and takes part in keys 0, 11 and 14, so this write
                    // helps fix the record's identity on the entity.
                    case "PHASE":
                        entity.CostCode = (string)value;
                        break;
                    // No length check or trimming happens here; the string reaches Description
                    // exactly as passed.
                    case "PDESC":
                        entity.Description = (string)value;
                        break;
                    // Unboxing to bool accepts only a boxed bool. A boxed integer such as 1, or a
                    // string such as 'Y', throws InvalidCastException, and null throws
                    // NullReferenceException because bool is a value type.
                    case "PGPHASE":
                        entity.GroupCostCode = (bool)value;
                        break;
                    // Unboxing to short requires a boxed short exactly. A boxed int holding 3
                    // still throws InvalidCastException, even though 3 fits in a short.
                    case "PSTATUS":
                        entity.Status = (short)value;
                        break;
                    // The DBNull test comes first because unboxing DBNull to DateTime? throws. A
                    // null reference needs no test, since it unboxes to a DateTime? with no value.
                    // Both DBNull and null therefore end as a null date, and a boxed DateTime is
                    // stored as it is.
                    case "PESTSD":
                        if (value is DBNull)
                            entity.EstimatedStartDate = null;
                        else
                            entity.EstimatedStartDate = (DateTime?)value;
                        break;
                    // Same DBNull-to-null handling as PESTSD. It recurs for PREVSD, PREVCD,
                    // PACTSD, PACTCD, PLCUPD, PDPCTCP and PDLRPU. A value boxed as anything other
                    // than DateTime, such as a date held in a string, throws InvalidCastException.
                    case "PESTCD":
                        if (value is DBNull)
                            entity.EstimatedCompDate = null;
                        else
                            entity.EstimatedCompDate = (DateTime?)value;
                        break;
                    case "PREVSD":
                        if (value is DBNull)
                            entity.RevisedStartDate = null;
                        else
                            entity.RevisedStartDate = (DateTime?)value;
                        break;
                    case "PREVCD":
                        if (value is DBNull)
                            entity.RevisedCompDate = null;
                        else
                            entity.RevisedCompDate = (DateTime?)value;
                        break;
                    case "PACTSD":
                        if (value is DBNull)
                            entity.ActualStartDate = null;
                        else
                            entity.ActualStartDate = (DateTime?)value;
                        break;
                    case "PACTCD":
                        if (value is DBNull)
                            entity.ActualCompleteDate = null;
                        else
                            entity.ActualCompleteDate = (DateTime?)value;
                        break;
                    // Nothing here compares this date with the start or completion dates. The
                    // mapper enforces no ordering between any of the dates it writes.
                    case "PLCUPD":
                        if (value is DBNull)
                            entity.LastCostUpdate = null;
                        else
                            entity.LastCostUpdate = (DateTime?)value;
                        break;
                    // PGPHASE, PUEWSL, PBTOUT and PSNDBL are the four boolean columns; each
                    // follows the unboxing rule noted at PGPHASE.
                    case "PUEWSL":
                        entity.UseEmplWorkStateLocal = (bool)value;
                        break;
                    // Unboxed as a short and stored with no range check, so any short value,
                    // negatives included, reaches AccumulateAs unchanged.
                    case "PCTYPE":
                        entity.AccumulateAs = (short)value;
                        break;
                    case "PUDESC":
                        entity.CostUnitDescription = (string)value;
                        break;
                    // Plain string copy; the mapper does not look up or validate the account.
                    case "PCSTACC":
                        entity.CostAccount = (string)value;
                        break;
                    // Also copied as a string, with no check on the value.
                    case "POVRHT":
                        entity.OverheadTable = (string)value;
                        break;
                    case "PBIMEMO":
                        entity.BillingItemMemo = (string)value;
                        break;
                    case "PBTOUT":
                        entity.BoughtOut = (bool)value;
                        break;
                    // Worked trace: fieldName 'POSV' is looked up in ReverseFieldMappings, giving
                    // 'OrigScheduledValue'. That property name, not 'POSV', is passed to the
                    // delegate. If the returned FieldDef reports NumericDecimalPlaces of 2, the
                    // entity receives AcctgMath.Round((double)value, 2). A DBNull value fails the
                    // (double) unbox with InvalidCastException before any of this happens.
                    case "POSV":
                        // The delegate is called afresh for each rounded column on each SetField
                        // call. Because nothing is cached, a change in the delegate's answer takes
                        // effect on the next value written.
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.OrigScheduledValue = AcctgMath.Round((double)value, decimals);
                        break;
                    // PPSVC, PPSVC2 and PPSVC3 differ only by a trailing digit, and that digit is
                    // part of both the switch label and the ReverseFieldMappings key. A label
                    // without a matching dictionary key makes the indexer throw
                    // KeyNotFoundException for every value of that column.
                    case "PPSVC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.PotentialSchdldValChgs = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PPSVC2":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.SubmittedSchdldValChgs = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PPSVC3":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.VerblOkySchdldValChgs = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PASVC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.JTDAprvdSchdValueChgs = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PRSVC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.RevisedScheduledValue = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PYTDASV":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.YTDAprvdSchdValueChgs = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PQTDASV":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.QTDAprvdSchdValueChgs = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PMTDASV":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.MTDAprvdSchdValueChgs = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PLMASV":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.LMAprvdSchdValueChgs = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PNMASV":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.NMAprvdSchdValueChgs = AcctgMath.Round((double)value, decimals);
                        break;
                    // PCNT and PCNI lead key 11 but are copied like any other string. Values that
                    // differ only by spaces or letter case stay distinct on the entity.
                    case "PCNT":
                        entity.Contract = (string)value;
                        break;
                    case "PCNI":
                        entity.Item = (string)value;
                        break;
                    case "PSNDBL":
                        entity.SendCosttoBillings = (bool)value;
                        break;
                    // Stored as given, with no check against any set of allowed values.
                    case "PTAXEX":
                        entity.ExemptStatus = (string)value;
                        break;
                    // The work-billed, retainage and estimate columns that follow use the rounding
                    // pattern unchanged. None of them tests for DBNull or null: both fail at the
                    // (double) unbox, DBNull with InvalidCastException and null with
                    // NullReferenceException.
                    case "PJTDWB":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.JTDWorkBilled = AcctgMath.Round((double)value, decimals);
                        break;
                    // Each work-billed column is rounded and written on its own. The mapper
                    // neither adds these columns together nor compares them with PJTDWB.
                    case "PYTDWB":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.YTDWorkBilled = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PQTDWB":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.QTDWorkBilled = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PMTDWB":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.MTDWorkBilled = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PLMWB":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.LMWorkBilled = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PNMWB":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.NMWorkBilled = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PJTDRH":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.JTDRetainageHeld = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PYTDRH":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.YTDRetainageHeld = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PQTDRH":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.QTDRetainageHeld = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PMTDRH":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.MTDRetainageHeld = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PLMRH":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.LMRetainageHeld = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PNMRH":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.NMRetainageHeld = AcctgMath.Round((double)value, decimals);
                        break;
                    // Each column is rounded on its own, using its own FieldDef. Nothing is
                    // carried between columns, so a sum of separately rounded parts need not equal
                    // a separately rounded total to the last digit.
                    case "POEST":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.OriginalEstimate = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PPESTC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.PendingEstimateChanges = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PAESTC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.JTDAprvdEstimateChgs = AcctgMath.Round((double)value, decimals);
                        break;
                    // PTEST is taken from its column as stored, not computed from POEST and the
                    // change columns. The mapper does no arithmetic on any value beyond rounding
                    // it.
                    case "PTEST":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.TotalEstimate = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PYTDAES":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.YTDAprvdEstimateChgs = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PQTDAES":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.QTDAprvdEstimateChgs = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PMTDAES":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.MTDAprvdEstimateChgs = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PLMAES":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.LMAprvdEstimateChgs = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PNMAES":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.NMAprvdEstimateChgs = AcctgMath.Round((double)value, decimals);
                        break;
                    case "POUEST":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.OriginalEstimateUnits = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PPUESTC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.PendingEstUnitChanges = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PAUESTC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.ApprovedEstUnitChanges = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PTUEST":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.TotalEstimateUnits = AcctgMath.Round((double)value, decimals);
                        break;
                    case "POCOM":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.OriginalCommitment = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PPCOMC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.PendingCommitmentChangs = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PACOMC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.ApprovedCommitmentChngs = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PRVCOM":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.RevisedCommitment = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PCOMI":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.CommitmentInvoiced = AcctgMath.Round((double)value, decimals);
                        break;
                    // A value boxed as float, decimal or int fails the (double) unbox with
                    // InvalidCastException, even when the number itself is exact. The caller must
                    // supply a boxed double here and for every other rounded column.
                    case "PJTDC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.JTDCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PYTDC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.YTDCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PQTDC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.QTDCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PMTDC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.MTDCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PLMC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.LMCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PNMC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.NMCost = AcctgMath.Round((double)value, decimals);
                        break;
                    // PPTDC fills WTDCost and PLPC fills LWCost. The case label is what links code
                    // and property in SetField, and the dictionaries repeat the same pairing for
                    // the delegate lookup, so each pair must agree in both places.
                    case "PPTDC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.WTDCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PLPC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.LWCost = AcctgMath.Round((double)value, decimals);
                        break;
                    // The Taxon cost columns go through the same independent rounding as the cost
                    // columns above them, each with its own FieldDef.
                    case "PJTDCT":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.TaxonJTDCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PYTDCT":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.TaxonYTDCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PQTDCT":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.TaxonQTDCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PMTDCT":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.TaxonMTDCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PLMCT":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.TaxonLMCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PNMCT":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.TaxonNMCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PPTDCT":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.TaxonWTDCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PLPCT":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.TaxonLWCost = AcctgMath.Round((double)value, decimals);
                        break;
                    // Unit columns use the same double rounding as amounts; the FieldDef decides
                    // whether fractions survive. For example, a FieldDef reporting 0 decimal
                    // places makes AcctgMath.Round receive 0 as its digit count.
                    case "PJTDU":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.JTDUnits = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PYTDU":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.YTDUnits = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PQTDU":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.QTDUnits = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PMTDU":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.MTDUnits = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PLMU":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.LMUnits = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PNMU":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.NMUnits = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PPTDU":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.WTDUnits = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PLPU":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.LWUnits = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PJTDDP":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.JTDDollarsPaid = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PYTDDP":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.YTDDollarsPaid = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PQTDDP":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.QTDDollarsPaid = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PMTDDP":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.MTDDollarsPaid = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PLMDP":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.LMDollarsPaid = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PNMDP":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.NMDollarsPaid = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PPTDDP":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.WTDDollarsPaid = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PLPDP":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.LWDollarsPaid = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PJTDDPT":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.TaxonJTDDollarsPaid = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PYTDDPT":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.TaxonYTDDollarsPaid = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PQTDDPT":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.TaxonQTDDollarsPaid = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PMTDDPT":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.TaxonMTDDollarsPaid = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PLMDPT":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.TaxonLMDollarsPaid = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PNMDPT":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.TaxonNMDollarsPaid = AcctgMath.Round((double)value, decimals);
                        break;
                    // The delegate is given the property name exactly as ReverseFieldMappings
                    // spells it, here 'TaxonWTDDollarsPd'. A FieldDef source keyed by property
                    // name must therefore hold that same string.
                    case "PPTDDT":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.TaxonWTDDollarsPd = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PLPDPT":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.TaxonLWDollarsPaid = AcctgMath.Round((double)value, decimals);
                        break;
                    // If the delegate returns null, reading NumericDecimalPlaces throws
                    // NullReferenceException before the assignment runs, so the entity keeps its
                    // previous value for that column.
                    case "PTLEST":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.TotalLaborEstimate = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PLUEST":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.TotalLaborUnitsEst = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PTMEST":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.TotalMaterialEstimate = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PTSEST":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.TotalSubcontractEst = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PTEEST":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.TotalEquipmentEstimate = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PEUEST":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.TotalEquipmentUnitsEst = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PTBEST":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.TotalOverheadEst = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PTOEST":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.TotalOtherEstimate = AcctgMath.Round((double)value, decimals);
                        break;
                    // Columns are written one SetField call at a time. If a call fails partway
                    // through a record, for example with InvalidCastException, the values written
                    // before the failure stay on the entity and later ones are never set.
                    case "PTLCOM":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.TotalLaborCommitment = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PTMCOM":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.TotalMaterialCommitment = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PTSCOM":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.TotalSubCommitment = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PTECOM":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.TotalEquipmentCommitmnt = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PTBCOM":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.TotalOverheadCommitment = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PTOCOM":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.TotalOtherCommitment = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PCOMIL":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.CommitmentInvoicdLabr = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PCOMIM":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.CommitmentInvcedMatrl = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PCOMIS":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.CommitmentInvoicedSub = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PCOMIE":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.CommitmentInvcdEqpmnt = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PCOMIB":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.CommitmentInvcedOvrhd = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PCOMIO":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.CommitmentInvoicdOthr = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PJTDLC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.JTDLaborCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PJTDLU":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.JTDLaborUnits = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PJTDMC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.JTDMaterialCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PJTDSC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.JTDSubcontractCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PJTDEC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.JTDEquipmentCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PJTDEU":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.JTDEquipmentUnits = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PJTDBC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.JTDOverheadCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PJTDOC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.JTDOtherCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PMTDLC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.MTDLaborCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PMTDLU":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.MTDLaborUnits = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PMTDMC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.MTDMaterialCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PMTDSC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.MTDSubcontractCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PMTDEC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.MTDEquipmentCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PMTDEU":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.MTDEquipmentUnits = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PMTDBC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.MTDOverheadCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PMTDOC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.MTDOtherCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PLMLC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.LMLaborCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PLMLU":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.LMLaborUnits = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PLMMC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.LMMaterialCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PLMSC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.LMSubcontractCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PLMEC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.LMEquipmentCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PLMEU":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.LMEquipmentUnits = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PLMBC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.LMOverheadCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PLMOC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.LMOtherCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PNMLC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.NMLaborCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PNMLU":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.NMLaborUnits = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PNMMC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.NMMaterialCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PNMSC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.NMSubcontractCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PNMEC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.NMEquipmentCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PNMEU":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.NMEquipmentUnits = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PNMBC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.NMOverheadCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PNMOC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.NMOtherCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PPTDLC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.WTDLaborCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PPTDLU":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.WTDLaborUnits = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PPTDEC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.WTDEquipmentCost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PPTDEU":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.WTDEquipmentUnits = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PJTDLDP":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.JTDLaborDollarsPaid = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PJTDMDP":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.JTDMatDollarsPaid = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PJTDSDP":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.JTDSubDollarsPaid = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PJTDEDP":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.JTDEquipmentDollarsPd = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PJTDBDP":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.JTDOverheadDollarsPaid = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PJTDODP":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.JTDOtherDollarsPaid = AcctgMath.Round((double)value, decimals);
                        break;
                    // Rounded through the same path as amounts. No range such as 0 to 100 is
                    // enforced, so any double that arrives is stored after rounding.
                    case "PPCTCP":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.PercentComplete = AcctgMath.Round((double)value, decimals);
                        break;
                    // Although it sits between the two percentage columns, this is a date and
                    // takes the DBNull-to-null path instead of rounding.
                    case "PDPCTCP":
                        if (value is DBNull)
                            entity.DatePctCompleteEntered = null;
                        else
                            entity.DatePctCompleteEntered = (DateTime?)value;
                        break;
                    // Written independently of PPCTCP. The mapper does not copy the current
                    // percentage into the previous one when a new value arrives.
                    case "PPPCTCP":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.PreviousPercentComplete = AcctgMath.Round((double)value, decimals);
                        break;
                    // A string column among numeric ones: no delegate call and no rounding, just a
                    // cast that keeps null and throws on DBNull.
                    case "PPUDESC":
                        entity.ProductionUnitDesc = (string)value;
                        break;
                    case "POPU":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.OrigProductionUnitsEst = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PPPUC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.PndngProdctnUnitChgs = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PAPUC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.ApprvdProdctnUnitChgs = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PRVPU":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.RevisedProdctnUnitsEst = AcctgMath.Round((double)value, decimals);
                        break;
                    // PPUIPLC pairs with JTDProductionUnits in both dictionaries. Renaming either
                    // side means changing this label, the GetField label, both dictionary entries
                    // and the GetFields list together.
                    case "PPUIPLC":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.JTDProductionUnits = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PYTDPU":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.YTDProductionUnits = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PQTDPU":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.QTDProductionUnits = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PMTDPU":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.MTDProductionUnits = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PLMPU":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.LMProductionUnits = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PNMPU":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.NMProductionUnits = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PPTDPU":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.WTDProductionUnits = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PLPPU":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.LWProductionUnits = AcctgMath.Round((double)value, decimals);
                        break;
                    // PLRPU is rounded here, while its companion date PDLRPU arrives in a separate
                    // SetField call. Nothing links the two, so one can be set without the other.
                    case "PLRPU":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.LastReportedPrdctnUnts = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PDLRPU":
                        if (value is DBNull)
                            entity.DateLastRptdPrdctnUts = null;
                        else
                            entity.DateLastRptdPrdctnUts = (DateTime?)value;
                        break;
                    // The PFAMT, PCFAM and PFRMT families pair numbered codes with property names
                    // that follow a different pattern. The only link is this case and the
                    // dictionary pairing, so PFAMT1 writes StoredMaterial while PFAMT5 writes
                    // MscCCAmt5.
                    case "PFAMT1":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.StoredMaterial = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PFAMT2":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.CostAtComp = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PFAMT3":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.CostToComp = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PFAMT4":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.LabHrsToComp = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PFAMT5":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.MscCCAmt5 = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PFAMT6":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.MscCCAmt6 = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PCFAM1":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.MscCatAmt1 = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PCFAM2":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.MscCatAmt2 = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PCFAM3":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.MscCatAmt3 = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PCFAM4":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.MscCatAmt4 = AcctgMath.Round((double)value, decimals);
                        break;
                    // Each of the six PFRMT columns rounds with the decimals of its own
                    // CustomTotal FieldDef. Two of them may keep different precision even though
                    // their names differ only by a digit.
                    case "PFRMT1":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.CustomTotal1Total = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PFRMT2":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.CustomTotal2Total = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PFRMT3":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.CustomTotal3Total = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PFRMT4":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.CustomTotal4Total = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PFRMT5":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.CustomTotal5Total = AcctgMath.Round((double)value, decimals);
                        break;
                    case "PFRMT6":
                        decimals = _getFieldDefDelegate.Invoke(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.CustomTotal6Total = AcctgMath.Round((double)value, decimals);
                        break;
                    // The stamp columns are outside both dictionaries, so none of them is rounded
                    // or passed to the delegate. POSTAMP is a plain string copy with the same null
                    // and DBNull behaviour as the other string columns.
                    case "POSTAMP":
                        entity.OperatorStamp = (string)value;
                        break;
                    // PDSTAMP supplies only the date part. The new DateTimeStamp takes year, month
                    // and day from value and keeps hour, minute and second from the current stamp.
                    // Because PDSTAMP and PTSTAMP each preserve what the other set, they can
                    // arrive in either order and still combine into one timestamp. Example: a
                    // stamp whose time is 14:30:05 that receives PDSTAMP for day D becomes D at
                    // 14:30:05. This DateTime constructor carries no milliseconds, so they end as
                    // zero, and the result's Kind is Unspecified.
                    case "PDSTAMP":
                        // Unlike the nullable date columns, there is no DBNull test here. DBNull
                        // throws InvalidCastException and null throws NullReferenceException at
                        // this unbox, and in both cases the stamp keeps its previous value.
                        var dateTimeStampDate = (DateTime)value;
                        entity.DateTimeStamp = new DateTime(dateTimeStampDate.Year, dateTimeStampDate.Month, dateTimeStampDate.Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
                        break;
                    // PTSTAMP supplies hour, minute and second and keeps the date of the current
                    // stamp. If PDSTAMP has not been written yet, the kept date is whatever the
                    // entity already holds. A later PDSTAMP write replaces that date and keeps the
                    // time set here.
                    case "PTSTAMP":
                        var dateTimeStampTime = (DateTime)value;
                        entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, dateTimeStampTime.Hour, dateTimeStampTime.Minute, dateTimeStampTime.Second);
                        break;
                    // PRWID and PRWVR form the single-column keys 59 and 60, and both are copied
                    // as strings with no format check.
                    case "PRWID":
                        entity.RowID = (string)value;
                        break;
                    case "PRWVR":
                        entity.RowVersion = (string)value;
                        break;
                    // Unknown codes are dropped silently, including ones listed in GetFields but
                    // lacking a case here. A column added to GetFields without a case never
                    // reaches the entity.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Reads one property back as an object for the given column code. Bool, short and numeric
        /// properties come back boxed, and a nullable date without a value comes back as null,
        /// never DBNull. This side does no conversion or rounding. A non-JCMCostCode object or an
        /// unknown code yields null, which a caller cannot tell apart from a property whose value
        /// is null.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            // Same type test as in SetField: anything other than a JCMCostCode leaves entity null.
            var entity = dataObject as JCMCostCode;
            // Starts as null, so every path that matches nothing returns null: a wrong object type
            // or an unknown code.
            object retval = null;
            if (entity != null)
            {
                // The labels mirror SetField's. A column in one switch but missing from the other
                // becomes write-only or read-only without any error.
                switch (fieldName)
                {
                    case "PJOB":
                        retval = entity.Job;
                        break;
                    case "PEXTRA":
                        retval = entity.Extra;
                        break;
                    case "PHASE":
                        retval = entity.CostCode;
                        break;
                    case "PDESC":
                        retval = entity.Description;
                        break;
                    // Boxing copies the value, so the returned object is detached from the entity,
                    // and changing it cannot change the entity.
                    case "PGPHASE":
                        retval = entity.GroupCostCode;
                        break;
                    // Status comes back as a boxed short. A caller that unboxes it directly as
                    // (int) gets InvalidCastException and must unbox as short first.
                    case "PSTATUS":
                        retval = entity.Status;
                        break;
                    // A DateTime? without a value boxes to a null reference. A date that SetField
                    // received as DBNull is therefore returned as null, and a caller that needs
                    // DBNull must convert it.
                    case "PESTSD":
                        retval = entity.EstimatedStartDate;
                        break;
                    case "PESTCD":
                        retval = entity.EstimatedCompDate;
                        break;
                    case "PREVSD":
                        retval = entity.RevisedStartDate;
                        break;
                    case "PREVCD":
                        retval = entity.RevisedCompDate;
                        break;
                    case "PACTSD":
                        retval = entity.ActualStartDate;
                        break;
                    case "PACTCD":
                        retval = entity.ActualCompleteDate;
                        break;
                    case "PLCUPD":
                        retval = entity.LastCostUpdate;
                        break;
                    case "PUEWSL":
                        retval = entity.UseEmplWorkStateLocal;
                        break;
                    case "PCTYPE":
                        retval = entity.AccumulateAs;
                        break;
                    case "PUDESC":
                        retval = entity.CostUnitDescription;
                        break;
                    case "PCSTACC":
                        retval = entity.CostAccount;
                        break;
                    case "POVRHT":
                        retval = entity.OverheadTable;
                        break;
                    case "PBIMEMO":
                        retval = entity.BillingItemMemo;
                        break;
                    case "PBTOUT":
                        retval = entity.BoughtOut;
                        break;
                    // The mapper applies no rounding on read; the value returned is whatever the
                    // property holds.
                    case "POSV":
                        retval = entity.OrigScheduledValue;
                        break;
                    case "PPSVC":
                        retval = entity.PotentialSchdldValChgs;
                        break;
                    case "PPSVC2":
                        retval = entity.SubmittedSchdldValChgs;
                        break;
                    case "PPSVC3":
                        retval = entity.VerblOkySchdldValChgs;
                        break;
                    case "PASVC":
                        retval = entity.JTDAprvdSchdValueChgs;
                        break;
                    case "PRSVC":
                        retval = entity.RevisedScheduledValue;
                        break;
                    case "PYTDASV":
                        retval = entity.YTDAprvdSchdValueChgs;
                        break;
                    case "PQTDASV":
                        retval = entity.QTDAprvdSchdValueChgs;
                        break;
                    case "PMTDASV":
                        retval = entity.MTDAprvdSchdValueChgs;
                        break;
                    case "PLMASV":
                        retval = entity.LMAprvdSchdValueChgs;
                        break;
                    case "PNMASV":
                        retval = entity.NMAprvdSchdValueChgs;
                        break;
                    case "PCNT":
                        retval = entity.Contract;
                        break;
                    case "PCNI":
                        retval = entity.Item;
                        break;
                    case "PSNDBL":
                        retval = entity.SendCosttoBillings;
                        break;
                    case "PTAXEX":
                        retval = entity.ExemptStatus;
                        break;
                    case "PJTDWB":
                        retval = entity.JTDWorkBilled;
                        break;
                    case "PYTDWB":
                        retval = entity.YTDWorkBilled;
                        break;
                    case "PQTDWB":
                        retval = entity.QTDWorkBilled;
                        break;
                    case "PMTDWB":
                        retval = entity.MTDWorkBilled;
                        break;
                    case "PLMWB":
                        retval = entity.LMWorkBilled;
                        break;
                    case "PNMWB":
                        retval = entity.NMWorkBilled;
                        break;
                    case "PJTDRH":
                        retval = entity.JTDRetainageHeld;
                        break;
                    case "PYTDRH":
                        retval = entity.YTDRetainageHeld;
                        break;
                    case "PQTDRH":
                        retval = entity.QTDRetainageHeld;
                        break;
                    case "PMTDRH":
                        retval = entity.MTDRetainageHeld;
                        break;
                    case "PLMRH":
                        retval = entity.LMRetainageHeld;
                        break;
                    case "PNMRH":
                        retval = entity.NMRetainageHeld;
                        break;
                    case "POEST":
                        retval = entity.OriginalEstimate;
                        break;
                    case "PPESTC":
                        retval = entity.PendingEstimateChanges;
                        break;
                    case "PAESTC":
                        retval = entity.JTDAprvdEstimateChgs;
                        break;
                    case "PTEST":
                        retval = entity.TotalEstimate;
                        break;
                    case "PYTDAES":
                        retval = entity.YTDAprvdEstimateChgs;
                        break;
                    case "PQTDAES":
                        retval = entity.QTDAprvdEstimateChgs;
                        break;
                    case "PMTDAES":
                        retval = entity.MTDAprvdEstimateChgs;
                        break;
                    case "PLMAES":
                        retval = entity.LMAprvdEstimateChgs;
                        break;
                    case "PNMAES":
                        retval = entity.NMAprvdEstimateChgs;
                        break;
                    case "POUEST":
                        retval = entity.OriginalEstimateUnits;
                        break;
                    case "PPUESTC":
                        retval = entity.PendingEstUnitChanges;
                        break;
                    case "PAUESTC":
                        retval = entity.ApprovedEstUnitChanges;
                        break;
                    case "PTUEST":
                        retval = entity.TotalEstimateUnits;
                        break;
                    case "POCOM":
                        retval = entity.OriginalCommitment;
                        break;
                    case "PPCOMC":
                        retval = entity.PendingCommitmentChangs;
                        break;
                    case "PACOMC":
                        retval = entity.ApprovedCommitmentChngs;
                        break;
                    case "PRVCOM":
                        retval = entity.RevisedCommitment;
                        break;
                    case "PCOMI":
                        retval = entity.CommitmentInvoiced;
                        break;
                    case "PJTDC":
                        retval = entity.JTDCost;
                        break;
                    case "PYTDC":
                        retval = entity.YTDCost;
                        break;
                    case "PQTDC":
                        retval = entity.QTDCost;
                        break;
                    case "PMTDC":
                        retval = entity.MTDCost;
                        break;
                    case "PLMC":
                        retval = entity.LMCost;
                        break;
                    case "PNMC":
                        retval = entity.NMCost;
                        break;
                    case "PPTDC":
                        retval = entity.WTDCost;
                        break;
                    case "PLPC":
                        retval = entity.LWCost;
                        break;
                    case "PJTDCT":
                        retval = entity.TaxonJTDCost;
                        break;
                    case "PYTDCT":
                        retval = entity.TaxonYTDCost;
                        break;
                    case "PQTDCT":
                        retval = entity.TaxonQTDCost;
                        break;
                    case "PMTDCT":
                        retval = entity.TaxonMTDCost;
                        break;
                    case "PLMCT":
                        retval = entity.TaxonLMCost;
                        break;
                    case "PNMCT":
                        retval = entity.TaxonNMCost;
                        break;
                    case "PPTDCT":
                        retval = entity.TaxonWTDCost;
                        break;
                    case "PLPCT":
                        retval = entity.TaxonLWCost;
                        break;
                    case "PJTDU":
                        retval = entity.JTDUnits;
                        break;
                    case "PYTDU":
                        retval = entity.YTDUnits;
                        break;
                    case "PQTDU":
                        retval = entity.QTDUnits;
                        break;
                    case "PMTDU":
                        retval = entity.MTDUnits;
                        break;
                    case "PLMU":
                        retval = entity.LMUnits;
                        break;
                    case "PNMU":
                        retval = entity.NMUnits;
                        break;
                    case "PPTDU":
                        retval = entity.WTDUnits;
                        break;
                    case "PLPU":
                        retval = entity.LWUnits;
                        break;
                    case "PJTDDP":
                        retval = entity.JTDDollarsPaid;
                        break;
                    case "PYTDDP":
                        retval = entity.YTDDollarsPaid;
                        break;
                    case "PQTDDP":
                        retval = entity.QTDDollarsPaid;
                        break;
                    case "PMTDDP":
                        retval = entity.MTDDollarsPaid;
                        break;
                    case "PLMDP":
                        retval = entity.LMDollarsPaid;
                        break;
                    case "PNMDP":
                        retval = entity.NMDollarsPaid;
                        break;
                    case "PPTDDP":
                        retval = entity.WTDDollarsPaid;
                        break;
                    case "PLPDP":
                        retval = entity.LWDollarsPaid;
                        break;
                    case "PJTDDPT":
                        retval = entity.TaxonJTDDollarsPaid;
                        break;
                    case "PYTDDPT":
                        retval = entity.TaxonYTDDollarsPaid;
                        break;
                    case "PQTDDPT":
                        retval = entity.TaxonQTDDollarsPaid;
                        break;
                    case "PMTDDPT":
                        retval = entity.TaxonMTDDollarsPaid;
                        break;
                    case "PLMDPT":
                        retval = entity.TaxonLMDollarsPaid;
                        break;
                    case "PNMDPT":
                        retval = entity.TaxonNMDollarsPaid;
                        break;
                    case "PPTDDT":
                        retval = entity.TaxonWTDDollarsPd;
                        break;
                    case "PLPDPT":
                        retval = entity.TaxonLWDollarsPaid;
                        break;
                    case "PTLEST":
                        retval = entity.TotalLaborEstimate;
                        break;
                    case "PLUEST":
                        retval = entity.TotalLaborUnitsEst;
                        break;
                    case "PTMEST":
                        retval = entity.TotalMaterialEstimate;
                        break;
                    case "PTSEST":
                        retval = entity.TotalSubcontractEst;
                        break;
                    case "PTEEST":
                        retval = entity.TotalEquipmentEstimate;
                        break;
                    case "PEUEST":
                        retval = entity.TotalEquipmentUnitsEst;
                        break;
                    case "PTBEST":
                        retval = entity.TotalOverheadEst;
                        break;
                    case "PTOEST":
                        retval = entity.TotalOtherEstimate;
                        break;
                    case "PTLCOM":
                        retval = entity.TotalLaborCommitment;
                        break;
                    case "PTMCOM":
                        retval = entity.TotalMaterialCommitment;
                        break;
                    case "PTSCOM":
                        retval = entity.TotalSubCommitment;
                        break;
                    case "PTECOM":
                        retval = entity.TotalEquipmentCommitmnt;
                        break;
                    case "PTBCOM":
                        retval = entity.TotalOverheadCommitment;
                        break;
                    case "PTOCOM":
                        retval = entity.TotalOtherCommitment;
                        break;
                    case "PCOMIL":
                        retval = entity.CommitmentInvoicdLabr;
                        break;
                    case "PCOMIM":
                        retval = entity.CommitmentInvcedMatrl;
                        break;
                    case "PCOMIS":
                        retval = entity.CommitmentInvoicedSub;
                        break;
                    case "PCOMIE":
                        retval = entity.CommitmentInvcdEqpmnt;
                        break;
                    case "PCOMIB":
                        retval = entity.CommitmentInvcedOvrhd;
                        break;
                    case "PCOMIO":
                        retval = entity.CommitmentInvoicdOthr;
                        break;
                    case "PJTDLC":
                        retval = entity.JTDLaborCost;
                        break;
                    case "PJTDLU":
                        retval = entity.JTDLaborUnits;
                        break;
                    case "PJTDMC":
                        retval = entity.JTDMaterialCost;
                        break;
                    case "PJTDSC":
                        retval = entity.JTDSubcontractCost;
                        break;
                    case "PJTDEC":
                        retval = entity.JTDEquipmentCost;
                        break;
                    case "PJTDEU":
                        retval = entity.JTDEquipmentUnits;
                        break;
                    case "PJTDBC":
                        retval = entity.JTDOverheadCost;
                        break;
                    case "PJTDOC":
                        retval = entity.JTDOtherCost;
                        break;
                    case "PMTDLC":
                        retval = entity.MTDLaborCost;
                        break;
                    case "PMTDLU":
                        retval = entity.MTDLaborUnits;
                        break;
                    case "PMTDMC":
                        retval = entity.MTDMaterialCost;
                        break;
                    case "PMTDSC":
                        retval = entity.MTDSubcontractCost;
                        break;
                    case "PMTDEC":
                        retval = entity.MTDEquipmentCost;
                        break;
                    case "PMTDEU":
                        retval = entity.MTDEquipmentUnits;
                        break;
                    case "PMTDBC":
                        retval = entity.MTDOverheadCost;
                        break;
                    case "PMTDOC":
                        retval = entity.MTDOtherCost;
                        break;
                    case "PLMLC":
                        retval = entity.LMLaborCost;
                        break;
                    case "PLMLU":
                        retval = entity.LMLaborUnits;
                        break;
                    case "PLMMC":
                        retval = entity.LMMaterialCost;
                        break;
                    case "PLMSC":
                        retval = entity.LMSubcontractCost;
                        break;
                    case "PLMEC":
                        retval = entity.LMEquipmentCost;
                        break;
                    case "PLMEU":
                        retval = entity.LMEquipmentUnits;
                        break;
                    case "PLMBC":
                        retval = entity.LMOverheadCost;
                        break;
                    case "PLMOC":
                        retval = entity.LMOtherCost;
                        break;
                    case "PNMLC":
                        retval = entity.NMLaborCost;
                        break;
                    case "PNMLU":
                        retval = entity.NMLaborUnits;
                        break;
                    case "PNMMC":
                        retval = entity.NMMaterialCost;
                        break;
                    case "PNMSC":
                        retval = entity.NMSubcontractCost;
                        break;
                    case "PNMEC":
                        retval = entity.NMEquipmentCost;
                        break;
                    case "PNMEU":
                        retval = entity.NMEquipmentUnits;
                        break;
                    case "PNMBC":
                        retval = entity.NMOverheadCost;
                        break;
                    case "PNMOC":
                        retval = entity.NMOtherCost;
                        break;
                    case "PPTDLC":
                        retval = entity.WTDLaborCost;
                        break;
                    case "PPTDLU":
                        retval = entity.WTDLaborUnits;
                        break;
                    case "PPTDEC":
                        retval = entity.WTDEquipmentCost;
                        break;
                    case "PPTDEU":
                        retval = entity.WTDEquipmentUnits;
                        break;
                    case "PJTDLDP":
                        retval = entity.JTDLaborDollarsPaid;
                        break;
                    case "PJTDMDP":
                        retval = entity.JTDMatDollarsPaid;
                        break;
                    case "PJTDSDP":
                        retval = entity.JTDSubDollarsPaid;
                        break;
                    case "PJTDEDP":
                        retval = entity.JTDEquipmentDollarsPd;
                        break;
                    case "PJTDBDP":
                        retval = entity.JTDOverheadDollarsPaid;
                        break;
                    case "PJTDODP":
                        retval = entity.JTDOtherDollarsPaid;
                        break;
                    // Returned in the property's own type, boxed, with no conversion to double,
                    // although SetField required a boxed double going in.
                    case "PPCTCP":
                        retval = entity.PercentComplete;
                        break;
                    case "PDPCTCP":
                        retval = entity.DatePctCompleteEntered;
                        break;
                    case "PPPCTCP":
                        retval = entity.PreviousPercentComplete;
                        break;
                    case "PPUDESC":
                        retval = entity.ProductionUnitDesc;
                        break;
                    case "POPU":
                        retval = entity.OrigProductionUnitsEst;
                        break;
                    case "PPPUC":
                        retval = entity.PndngProdctnUnitChgs;
                        break;
                    case "PAPUC":
                        retval = entity.ApprvdProdctnUnitChgs;
                        break;
                    case "PRVPU":
                        retval = entity.RevisedProdctnUnitsEst;
                        break;
                    case "PPUIPLC":
                        retval = entity.JTDProductionUnits;
                        break;
                    case "PYTDPU":
                        retval = entity.YTDProductionUnits;
                        break;
                    case "PQTDPU":
                        retval = entity.QTDProductionUnits;
                        break;
                    case "PMTDPU":
                        retval = entity.MTDProductionUnits;
                        break;
                    case "PLMPU":
                        retval = entity.LMProductionUnits;
                        break;
                    case "PNMPU":
                        retval = entity.NMProductionUnits;
                        break;
                    case "PPTDPU":
                        retval = entity.WTDProductionUnits;
                        break;
                    case "PLPPU":
                        retval = entity.LWProductionUnits;
                        break;
                    case "PLRPU":
                        retval = entity.LastReportedPrdctnUnts;
                        break;
                    case "PDLRPU":
                        retval = entity.DateLastRptdPrdctnUts;
                        break;
                    case "PFAMT1":
                        retval = entity.StoredMaterial;
                        break;
                    case "PFAMT2":
                        retval = entity.CostAtComp;
                        break;
                    case "PFAMT3":
                        retval = entity.CostToComp;
                        break;
                    case "PFAMT4":
                        retval = entity.LabHrsToComp;
                        break;
                    case "PFAMT5":
                        retval = entity.MscCCAmt5;
                        break;
                    case "PFAMT6":
                        retval = entity.MscCCAmt6;
                        break;
                    case "PCFAM1":
                        retval = entity.MscCatAmt1;
                        break;
                    case "PCFAM2":
                        retval = entity.MscCatAmt2;
                        break;
                    case "PCFAM3":
                        retval = entity.MscCatAmt3;
                        break;
                    case "PCFAM4":
                        retval = entity.MscCatAmt4;
                        break;
                    case "PFRMT1":
                        retval = entity.CustomTotal1Total;
                        break;
                    case "PFRMT2":
                        retval = entity.CustomTotal2Total;
                        break;
                    case "PFRMT3":
                        retval = entity.CustomTotal3Total;
                        break;
                    case "PFRMT4":
                        retval = entity.CustomTotal4Total;
                        break;
                    case "PFRMT5":
                        retval = entity.CustomTotal5Total;
                        break;
                    case "PFRMT6":
                        retval = entity.CustomTotal6Total;
                        break;
                    // The stamp columns have no dictionary entry but are read here like any other
                    // column.
                    case "POSTAMP":
                        retval = entity.OperatorStamp;
                        break;
                    // PDSTAMP and PTSTAMP both return the whole DateTimeStamp, date and time
                    // together, and the caller takes the part it needs. Reading PDSTAMP and
                    // writing it back through SetField applies only its date; the same round trip
                    // for PTSTAMP applies only its time.
                    case "PDSTAMP":
                        retval = entity.DateTimeStamp;
                        break;
                    case "PTSTAMP":
                        retval = entity.DateTimeStamp;
                        break;
                    // RowID and RowVersion are returned exactly as last stored, with no
                    // conversion.
                    case "PRWID":
                        retval = entity.RowID;
                        break;
                    case "PRWVR":
                        retval = entity.RowVersion;
                        break;
                    // Unknown codes fall through with retval still null.
                    default:
                        break;
                }
            }

            return retval;
        }

        /// <summary>
        /// Translates a property name to its column code using FieldMappings only. A null name
        /// throws ArgumentNullException. A name with no entry, such as 'OperatorStamp' or
        /// 'DateTimeStamp', returns null instead of throwing, so callers must test the result. For
        /// example, 'CostCode' gives 'PHASE' and 'RowVersion' gives 'PRWVR'.
        /// </summary>
        public string GetFieldMapping(string propertyName)
        {
            // Dictionary.TryGetValue would also throw ArgumentNullException for a null key; this
            // check throws first and names propertyName.
            if (propertyName == null) throw new ArgumentNullException(nameof(propertyName));

            // The boolean result of TryGetValue is ignored; on a miss it sets retVal to null, and
            // that null is returned.
            FieldMappings.TryGetValue(propertyName, out var retVal);
            // A null return means no entry; none of the pairs shown maps to a null value.
            return retVal;
        }
    }
}
