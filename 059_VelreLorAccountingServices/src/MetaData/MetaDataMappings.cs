/*
 * Static lookup tables resolve a metadata alias to the table names it covers, and each table name
 * to a table number and to a default file name paired with an integer. The usual path is
 * MetaDataTableMappings[alias], which yields one or more table names; each name then keys both
 * Pervasive dictionaries. Every name reachable from MetaDataTableMappings, PJDChangeRequestTables
 * or PJDChangeRequestDetailTables is a key in both. No state is shared: each => property builds a
 * new collection on every read, while the two { get; } properties are built once. No call order is
 * required.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace VelreLor.AccountingServices.MetaData
{
    /// <summary>
    /// Has no instance members, so it is used only through static access on the type name.
    /// </summary>
    public class MetaDataMappings
    {
        /// <summary>
        /// These sixteen values are not keys in any dictionary of this class, since
        /// MetaDataTableMappings is keyed by MetaDataAlias.
        /// </summary>
        public enum DppMetaDataAlias
        {
            PJFEquipment,
            PJFEvent,
            PJFExtra,
            PJFFieldReport,
            PJFJournalEntry,
            PJFLabor,
            PJFMaterial,
            PJFPayrollTime,
            PJFSubcontractor,
            PJFVisitor,
            PJFWeatherSiteConditions,
            PJFWorkActivity,
            PJDRFI,
            PJDRFICustomFields,
            PJDChangeRequest,
            PJDChangeRequestItem
        }

        /// <summary>
        /// Each of the 33 values has exactly one entry in MetaDataTableMappings, so indexing it
        /// with any declared value succeeds. An integer cast to MetaDataAlias outside the declared
        /// range throws KeyNotFoundException, and so would a new value added here without a
        /// matching entry.
        /// </summary>
        public enum MetaDataAlias
        {
            Weather,
            Subcontractor,
            Labor,
            Field_Report,
            Field_Report_Full,
            AB_Company,
            AB_Contact,
            AB_Person,
            AB_Address,
            RFI,
            RFICustomFields,
            ChangeRequest,
            ChangeRequestTotal,
            ChangeRequestDetail,
            AddonMarkup,
            Drawing,
            PJ_Equipment,
            PJ_Event,
            PJ_Extra,
            PJ_JournalEntry,
            PJ_Materials,
            PJ_Payroll,
            PJ_Visitor,
            PJ_WorkActivities,
            PJ_SubcontractorHrsWorked,
            JC_Extra,
            JC_Job,
            JC_CostCode,
            JC_Category,
            PJ_CommitmentChangeOrder,
            PJ_CommitmentChangeOrderDetail,
            ContractItem,
            PJ_ChangeOrder
        }

        /// <summary>
        /// Each Get...Tables property returns a new List on every read, so a caller that adds or
        /// removes names changes only its own copy. Names follow the form MODULE_FILE__TABLE, and
        /// each one is a key in both Pervasive dictionaries below.
        /// </summary>
        public static IEnumerable<string> GetABCompanyPersonAddressTables => new List<string>() { "ABM_MASTER__COMPANY_PERSON_ADDRESS" };

        public static IEnumerable<string> GetABCompanyTables => new List<string>() { "ABM_MASTER__COMPANY" };

        public static IEnumerable<string> GetABContactTables => new List<string>() { "ABM_MASTER__CONTACT" };

        public static IEnumerable<string> GetABPersonTables => new List<string>() { "ABM_MASTER__PERSON" };

        public static IEnumerable<string> GetCNContractItemTables => new List<string>() { "CNC_ACTIVE__CONTRACT_ITEM" };

        public static IEnumerable<string> GetJCMExtraTables => new List<string>() { "JCM_MASTER__EXTRA" };

        public static IEnumerable<string> GetPJAddonMarkupTables => new List<string>() { "PJD_DOCUMENT__ADDON" };

        /// <summary>
        /// The detail table comes first, then ABM_MASTER__CONTACT. PJDChangeRequestDetailTables
        /// instead pairs the same detail table with ABM_MASTER__COMPANY and puts the company table
        /// first.
        /// </summary>
        public static IEnumerable<string> GetPJChangeRequestDetailTables => new List<string>() { "PJD_DOCUMENT__CHANGE_REQUEST_DETAIL", "ABM_MASTER__CONTACT" };

        /// <summary>
        /// Same shape as the detail list: the change request table, then ABM_MASTER__CONTACT.
        /// PJDChangeRequestTables pairs it with ABM_MASTER__COMPANY instead.
        /// </summary>
        public static IEnumerable<string> GetPJChangeRequestTables => new List<string>() { "PJD_DOCUMENT__CHANGE_REQUEST", "ABM_MASTER__CONTACT" };

        public static IEnumerable<string> GetPJChangeRequestTotalTables => new List<string>() { "PJD_DOCUMENT__CHANGE_REQUEST_TOTAL" };

        public static IEnumerable<string> GetPJDChangeOrderTables => new List<string>() { "PJD_DOCUMENT__CHANGE_ORDER" };

        public static IEnumerable<string> GetPJDCommitmentChangeOrderDetailTables => new List<string>() { "PJD_DOCUMENT__COMMITMENT_CO_DETAIL" };

        public static IEnumerable<string> GetPJDCommitmentChangeOrderTables => new List<string>() { "PJD_DOCUMENT__COMMITMENT_CO" };

        public static IEnumerable<string> GetPJDrawingTables => new List<string>() { "PJD_DOCUMENT__DRAWING" };

        public static IEnumerable<string> GetPJFREquipmentTables => new List<string>() { "PJF_FIELDREPORTS__EQUIPMENT" };

        public static IEnumerable<string> GetPJFREventTables => new List<string>() { "PJF_FIELDREPORTS__EVENT" };

        public static IEnumerable<string> GetPJFRExtraTables => new List<string>() { "PJF_FIELDREPORTS__EXTRA" };

        /// <summary>
        /// Differs from GetPJFRFieldReportTables only by the added ABM_MASTER__CONTACT, which is
        /// why Field_Report_Full covers one more table than Field_Report.
        /// </summary>
        public static IEnumerable<string> GetPJFRFieldReportFullTables => new List<string>() { "PJF_FIELDREPORTS__FIELD_REPORT", "ABM_MASTER__CONTACT" };

        public static IEnumerable<string> GetPJFRFieldReportTables => new List<string>() { "PJF_FIELDREPORTS__FIELD_REPORT" };

        public static IEnumerable<string> GetPJFRJournalEntryTables => new List<string>() { "PJF_FIELDREPORTS__JOURNAL_ENTRY" };

        public static IEnumerable<string> GetPJFRLaborTables => new List<string>() { "PJF_FIELDREPORTS__LABOR" };

        public static IEnumerable<string> GetPJFRMaterialTables => new List<string>() { "PJF_FIELDREPORTS__MATERIAL" };

        public static IEnumerable<string> GetPJFRPayrollTimeTables => new List<string>() { "PJF_FIELDREPORTS__PAYROLL_TIME" };

        public static IEnumerable<string> GetPJFRSubcontractorHrsWorkedTables => new List<string>() { "PJF_FIELDREPORTS__SUBCONTRACTOR_HRS_WORKED" };

        public static IEnumerable<string> GetPJFRSubcontractorTables => new List<string>() { "PJF_FIELDREPORTS__SUBCONTRACTOR" };

        public static IEnumerable<string> GetPJFRVisitorTables => new List<string>() { "PJF_FIELDREPORTS__VISITOR" };

        public static IEnumerable<string> GetPJFRWeatherSiteConditionsTables => new List<string>() { "PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS" };

        public static IEnumerable<string> GetPJFRWorkActivitiesTables => new List<string>() { "PJF_FIELDREPORTS__WORK_ACTIVITIES" };

        public static IEnumerable<string> GetPJRFICustomFieldsTables => new List<string>() { "PJD_DOCUMENT__RFI_CUSTOM_FIELDS" };

        /// <summary>
        /// Includes the custom fields table, so the RFI alias already covers everything
        /// RFICustomFields covers. Reading both aliases yields PJD_DOCUMENT__RFI_CUSTOM_FIELDS
        /// twice.
        /// </summary>
        public static IEnumerable<string> GetPJRFITables => new List<string>() { "PJD_DOCUMENT__RFI", "PJD_DOCUMENT__RFI_CUSTOM_FIELDS" };


        /// <summary>
        /// Built anew on every read, along with all the lists it references, so a caller resolving
        /// several aliases can keep one instance in a local. The collection initializer calls Add,
        /// so a duplicate alias key would throw ArgumentException on every read. JC_Job,
        /// JC_CostCode and JC_Category use inline arrays rather than Get...Tables properties.
        /// Arrays are fixed size, so Add or Remove through ICollection&lt;string&gt; throws
        /// NotSupportedException for those values only.
        /// </summary>
        public static IDictionary<MetaDataAlias, IEnumerable<string>> MetaDataTableMappings =>
            new Dictionary<MetaDataAlias, IEnumerable<string>>()
            {
                {MetaDataAlias.Weather, GetPJFRWeatherSiteConditionsTables},
                {MetaDataAlias.Subcontractor, GetPJFRSubcontractorTables},
                {MetaDataAlias.Labor, GetPJFRLaborTables},
                {MetaDataAlias.Field_Report, GetPJFRFieldReportTables},
                {MetaDataAlias.Field_Report_Full, GetPJFRFieldReportFullTables},
                {MetaDataAlias.AB_Company, GetABCompanyTables},
                {MetaDataAlias.AB_Contact, GetABContactTables},
                {MetaDataAlias.AB_Person, GetABPersonTables},
                {MetaDataAlias.AB_Address, GetABCompanyPersonAddressTables},
                {MetaDataAlias.RFI, GetPJRFITables},
                {MetaDataAlias.RFICustomFields, GetPJRFICustomFieldsTables},
                {MetaDataAlias.ChangeRequest, GetPJChangeRequestTables},
                {MetaDataAlias.ChangeRequestTotal, GetPJChangeRequestTotalTables},
                {MetaDataAlias.ChangeRequestDetail, GetPJChangeRequestDetailTables},
                {MetaDataAlias.AddonMarkup, GetPJAddonMarkupTables},
                {MetaDataAlias.Drawing, GetPJDrawingTables},
                {MetaDataAlias.PJ_Equipment, GetPJFREquipmentTables},
                {MetaDataAlias.PJ_Event, GetPJFREventTables},
                {MetaDataAlias.PJ_Extra, GetPJFRExtraTables},
                {MetaDataAlias.PJ_JournalEntry, GetPJFRJournalEntryTables},
                {MetaDataAlias.PJ_Materials, GetPJFRMaterialTables},
                {MetaDataAlias.PJ_Payroll, GetPJFRPayrollTimeTables},
                {MetaDataAlias.PJ_Visitor, GetPJFRVisitorTables},
                {MetaDataAlias.PJ_WorkActivities, GetPJFRWorkActivitiesTables},
                {MetaDataAlias.PJ_SubcontractorHrsWorked, GetPJFRSubcontractorHrsWorkedTables},
                {MetaDataAlias.JC_Extra, GetJCMExtraTables},
                {MetaDataAlias.JC_Job, new[]{
                    "JCM_MASTER__JOB",
                    }},
                {MetaDataAlias.JC_CostCode, new[]{
                    "JCM_MASTER__COST_CODE",
                    }},
                {MetaDataAlias.JC_Category, new[]{
                    "JCM_MASTER__CATEGORY",
                    }},
                {MetaDataAlias.PJ_CommitmentChangeOrder, GetPJDCommitmentChangeOrderTables},
                {MetaDataAlias.PJ_CommitmentChangeOrderDetail, GetPJDCommitmentChangeOrderDetailTables},
                {MetaDataAlias.ContractItem, GetCNContractItemTables},
                {MetaDataAlias.PJ_ChangeOrder, GetPJDChangeOrderTables},
            };

        /// <summary>
        /// Unlike the properties above, this initializer runs once and every read returns the same
        /// ReadOnlyCollection. Its mutating interface methods throw NotSupportedException, so one
        /// caller cannot alter what another sees. The company table is enumerated before the change
        /// request table.
        /// </summary>
        public static IEnumerable<string> PJDChangeRequestTables { get; } = new ReadOnlyCollection<string>(new[] { "ABM_MASTER__COMPANY", "PJD_DOCUMENT__CHANGE_REQUEST" });

        /// <summary>
        /// Built once and read-only like PJDChangeRequestTables, with
        /// PJD_DOCUMENT__CHANGE_REQUEST_DETAIL in place of PJD_DOCUMENT__CHANGE_REQUEST.
        /// </summary>
        public static IEnumerable<string> PJDChangeRequestDetailTables { get; } = new ReadOnlyCollection<string>(new[] { "ABM_MASTER__COMPANY", "PJD_DOCUMENT__CHANGE_REQUEST_DETAIL" });

        /// <summary>
        /// The numbers repeat across modules: 1 belongs to ABM_MASTER__CONTACT, JCM_MASTER__JOB and
        /// PJF_FIELDREPORTS__FIELD_REPORT. Within one default file from
        /// PervasiveTableToDefaultFileNameMappings the numbers shown are distinct; the PJF tables,
        /// for example, use 1 through 13 once each. A number therefore identifies a table only
        /// together with its file. Keys use the default case-sensitive string comparer, so a name
        /// must match exactly.
        /// </summary>
        public static IDictionary<string, int> PervasiveTableToTableNumberMappings =>
           new Dictionary<string, int>
           {
                {"ABM_MASTER__CONTACT",1 },
                {"ABM_MASTER__COMPANY",2 },
                {"ABM_MASTER__PERSON",6 },
                {"ABM_MASTER__COMPANY_PERSON_ADDRESS",5 },
                {"CNC_ACTIVE__CONTRACT_ITEM",10 },
                {"JCM_MASTER__EXTRA",2 },
                {"JCM_MASTER__JOB", 1},
                {"JCM_MASTER__CATEGORY", 4},
                {"JCM_MASTER__COST_CODE", 3},
                {"PJD_DOCUMENT__RFI", 4},
                {"PJD_DOCUMENT__RFI_CUSTOM_FIELDS", 5},
                {"PJD_DOCUMENT__ADDON", 20},
                {"PJD_DOCUMENT__CHANGE_REQUEST_DETAIL", 19},
                {"PJD_DOCUMENT__CHANGE_REQUEST", 18},
                {"PJD_DOCUMENT__CHANGE_REQUEST_TOTAL", 21},
                {"PJD_DOCUMENT__CHANGE_ORDER", 22},
                {"PJD_DOCUMENT__COMMITMENT_CO_DETAIL", 25},
                {"PJD_DOCUMENT__COMMITMENT_CO", 24},
                {"PJD_DOCUMENT__DRAWING", 17},
                {"PJF_FIELDREPORTS__WORK_ACTIVITIES", 12},
                {"PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS", 11},
                {"PJF_FIELDREPORTS__EQUIPMENT", 2},
                {"PJF_FIELDREPORTS__EVENT", 3},
                {"PJF_FIELDREPORTS__EXTRA", 4},
                {"PJF_FIELDREPORTS__FIELD_REPORT", 1},
                {"PJF_FIELDREPORTS__JOURNAL_ENTRY", 5},
                {"PJF_FIELDREPORTS__LABOR", 6},
                {"PJF_FIELDREPORTS__MATERIAL", 7},
                {"PJF_FIELDREPORTS__PAYROLL_TIME", 13},
                {"PJF_FIELDREPORTS__SUBCONTRACTOR_HRS_WORKED", 9},
                {"PJF_FIELDREPORTS__SUBCONTRACTOR", 8},
                {"PJF_FIELDREPORTS__VISITOR", 10},
           };

        /// <summary>
        /// The file name swaps the two parts before the double underscore and joins them with a
        /// dot: JCM_MASTER__JOB gives MASTER.JCM and CNC_ACTIVE__CONTRACT_ITEM gives ACTIVE.CNC.
        /// The integer is 0 for every entry except CNC_ACTIVE__CONTRACT_ITEM, which has 1. The 32
        /// keys match those of PervasiveTableToTableNumberMappings exactly, so a new table needs an
        /// entry in both dictionaries to keep lookups from throwing.
        /// </summary>
        public static IDictionary<string, System.Tuple<string, int>> PervasiveTableToDefaultFileNameMappings =>
           new Dictionary<string, System.Tuple<string, int>>
           {
                {"ABM_MASTER__CONTACT",new System.Tuple<string, int>("MASTER.ABM", 0) },
                {"ABM_MASTER__COMPANY",new System.Tuple<string, int>("MASTER.ABM", 0) },
                {"ABM_MASTER__PERSON",new System.Tuple<string, int>("MASTER.ABM", 0) },
                {"ABM_MASTER__COMPANY_PERSON_ADDRESS", new System.Tuple<string, int>("MASTER.ABM", 0) },
                {"CNC_ACTIVE__CONTRACT_ITEM", new System.Tuple<string, int>("ACTIVE.CNC", 1) },
                {"JCM_MASTER__EXTRA", new System.Tuple<string, int>("MASTER.JCM", 0) },
                {"JCM_MASTER__JOB", new System.Tuple<string, int>("MASTER.JCM", 0) },
                {"JCM_MASTER__CATEGORY", new System.Tuple<string, int>("MASTER.JCM", 0) },
                {"JCM_MASTER__COST_CODE", new System.Tuple<string, int>("MASTER.JCM", 0) },
                {"PJD_DOCUMENT__RFI", new System.Tuple<string, int>("DOCUMENT.PJD", 0) },
                {"PJD_DOCUMENT__RFI_CUSTOM_FIELDS", new System.Tuple<string, int>("DOCUMENT.PJD", 0) },
                {"PJD_DOCUMENT__ADDON", new System.Tuple<string, int>("DOCUMENT.PJD", 0) },
                {"PJD_DOCUMENT__CHANGE_REQUEST_DETAIL", new System.Tuple<string, int>("DOCUMENT.PJD", 0) },
                {"PJD_DOCUMENT__CHANGE_REQUEST", new System.Tuple<string, int>("DOCUMENT.PJD", 0) },
                {"PJD_DOCUMENT__CHANGE_REQUEST_TOTAL", new System.Tuple<string, int>("DOCUMENT.PJD", 0) },
                {"PJD_DOCUMENT__CHANGE_ORDER", new System.Tuple<string, int>("DOCUMENT.PJD", 0) },
                {"PJD_DOCUMENT__COMMITMENT_CO_DETAIL", new System.Tuple<string, int>("DOCUMENT.PJD", 0) },
                {"PJD_DOCUMENT__COMMITMENT_CO", new System.Tuple<string, int>("DOCUMENT.PJD", 0) },
                {"PJD_DOCUMENT__DRAWING", new System.Tuple<string, int>("DOCUMENT.PJD", 0) },
                {"PJF_FIELDREPORTS__WORK_ACTIVITIES", new System.Tuple<string, int>("FIELDREPORTS.PJF", 0) },
                {"PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS", new System.Tuple<string, int>("FIELDREPORTS.PJF", 0) },
                {"PJF_FIELDREPORTS__EQUIPMENT", new System.Tuple<string, int>("FIELDREPORTS.PJF", 0) },
                {"PJF_FIELDREPORTS__EVENT", new System.Tuple<string, int>("FIELDREPORTS.PJF", 0) },
                {"PJF_FIELDREPORTS__EXTRA", new System.Tuple<string, int>("FIELDREPORTS.PJF", 0) },
                {"PJF_FIELDREPORTS__FIELD_REPORT", new System.Tuple<string, int>("FIELDREPORTS.PJF", 0) },
                {"PJF_FIELDREPORTS__JOURNAL_ENTRY", new System.Tuple<string, int>("FIELDREPORTS.PJF", 0) },
                {"PJF_FIELDREPORTS__LABOR", new System.Tuple<string, int>("FIELDREPORTS.PJF", 0) },
                {"PJF_FIELDREPORTS__MATERIAL", new System.Tuple<string, int>("FIELDREPORTS.PJF", 0) },
                {"PJF_FIELDREPORTS__PAYROLL_TIME", new System.Tuple<string, int>("FIELDREPORTS.PJF", 0) },
                {"PJF_FIELDREPORTS__SUBCONTRACTOR_HRS_WORKED", new System.Tuple<string, int>("FIELDREPORTS.PJF", 0) },
                {"PJF_FIELDREPORTS__SUBCONTRACTOR", new System.Tuple<string, int>("FIELDREPORTS.PJF", 0) },
                {"PJF_FIELDREPORTS__VISITOR", new System.Tuple<string, int>("FIELDREPORTS.PJF", 0) },
           };
    }
}
