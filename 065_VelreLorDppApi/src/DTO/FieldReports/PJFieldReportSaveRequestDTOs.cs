/*
 * Request and response shapes for saving field-report observations and for a send-to-payroll call.
 * Most save types derive from PJSaveRequestDTO and override its Index so that each type can put
 * its own PervasiveName on that key. Column names are attached with PervasiveName, and the custom
 * slots also carry PervasiveIdentifier. Across the types, identifiers ending in 1 mark CustomText,
 * 2 CustomDate, 3 IsCustomChecked and 4 CustomNumber. Unlike the get responses, CustomDate here is
 * a nullable DateTime, so callers send a typed date rather than text.
 */
using VelreLor.AccountingCore;
using VelreLor.DppApi.DTO.MetaData;
using VelreLor.DppApi.DTO.Validators;
using System;
using System.Collections.Generic;

namespace VelreLor.DppApi.DTO.FieldReports
{
    /// <summary>
    /// A journal entry to save. It has the same custom-slot pattern as the other save types, with
    /// the prefix JCUST.
    /// </summary>
    public class PJFJournalEntrySaveRequestDTO : PJSaveRequestDTO
    {
        /// <summary>
        /// Every property that has a column name carries it in PervasiveName, so renaming the C#
        /// property does not change that string.
        /// </summary>
        [PervasiveName("Journal_Cat")] public string Category { get; set; }
        [PervasiveName("FR_JRN_UD_Dt"), PervasiveIdentifier(pervasiveIdentifier: "JCUST2")] public DateTime? CustomDate { get; set; }
        [PervasiveName("FR_JRN_UD_Num"), PervasiveIdentifier(pervasiveIdentifier: "JCUST4")] public double CustomNumber { get; set; }
        [PervasiveName("FR_JRN_UD_Txt"), PervasiveIdentifier(pervasiveIdentifier: "JCUST1")] public string CustomText { get; set; }
        [PervasiveName("Journal_Entry_Description")] public string Description { get; set; }
        /// <summary>
        /// Overriding Index lets this type give the inherited key its own name,
        /// Journal_Entry_Index. Each sibling does the same with a different name.
        /// </summary>
        [PervasiveName("Journal_Entry_Index")] public override long Index { get; set; }
        [PervasiveName("FR_JRN_UD_Chk"), PervasiveIdentifier(pervasiveIdentifier: "JCUST3")] public bool IsCustomChecked { get; set; }
        /// <summary>
        /// Notes has no attribute in any of the save types here, so it carries no Pervasive name,
        /// unlike its neighbours.
        /// </summary>
        public string Notes { get; set; }
        [PervasiveName("Time")] public string Time { get; set; }
    }

    /// <summary>
    /// A labour line. Both hour counts are doubles defaulting to 0, and this type puts no bound on
    /// them.
    /// </summary>
    public class PJFLaborSaveRequestDTO : PJSaveRequestDTO
    {
        [PervasiveName("FR_LBR_UD_Dt"), PervasiveIdentifier(pervasiveIdentifier: "LCUST2")] public DateTime? CustomDate { get; set; }
        [PervasiveName("FR_LBR_UD_Num"), PervasiveIdentifier(pervasiveIdentifier: "LCUST4")] public double CustomNumber { get; set; }
        [PervasiveName("FR_LBR_UD_Txt"), PervasiveIdentifier(pervasiveIdentifier: "LCUST1")] public string CustomText { get; set; }
        /// <summary>
        /// Employee is stored under Contact_ID, a name that several properties share across these
        /// types.
        /// </summary>
        [PervasiveName("Contact_ID")] public string Employee { get; set; }
        [PervasiveName("Labor_Index")] public override long Index { get; set; }
        [PervasiveName("FR_LBR_UD_Chk"), PervasiveIdentifier(pervasiveIdentifier: "LCUST3")] public bool IsCustomChecked { get; set; }
        public string Notes { get; set; }
        [PervasiveName("Overtime_Hours_Worked")] public double OvertimeHoursWorked { get; set; }
        [PervasiveName("Regular_Hours_Worked")] public double RegularHoursWorked { get; set; }
    }

    /// <summary>
    /// A material delivery to save. The quantity and its unit are separate fields, as in the get
    /// response.
    /// </summary>
    public class PJFMaterialSaveRequestDTO : PJSaveRequestDTO
    {
        [PervasiveName("FR_MAT_UD_Dt"), PervasiveIdentifier(pervasiveIdentifier: "MTCUST2")] public DateTime? CustomDate { get; set; }
        [PervasiveName("FR_MAT_UD_Num"), PervasiveIdentifier(pervasiveIdentifier: "MTCUST4")] public double CustomNumber { get; set; }
        [PervasiveName("FR_MAT_UD_Txt"), PervasiveIdentifier(pervasiveIdentifier: "MTCUST1")] public string CustomText { get; set; }
        [PervasiveName("Description")] public string Description { get; set; }
        /// <summary>
        /// FreightCompany, PurchasedFrom and ReceivedBy all carry the same name, Contact_ID. Only
        /// the C# property name tells the three values apart.
        /// </summary>
        [PervasiveName("Contact_ID")] public string FreightCompany { get; set; }
        [PervasiveName("Material_Index")] public override long Index { get; set; }
        [PervasiveName("FR_MAT_UD_Chk"), PervasiveIdentifier(pervasiveIdentifier: "MTCUST3")] public bool IsCustomChecked { get; set; }
        public string Notes { get; set; }
        [PervasiveName("Contact_ID")] public string PurchasedFrom { get; set; }
        [PervasiveName("Purchase_Order")] public string PurchaseOrder { get; set; }
        [PervasiveName("Quantity")] public double Quantity { get; set; }
        [PervasiveName("Quantity_UOM")] public string QuantityUnitOfMeasure { get; set; }
        [PervasiveName("Contact_ID")] public string ReceivedBy { get; set; }
        [PervasiveName("Received_Time")] public string ReceivedTime { get; set; }
        [PervasiveName("Ticket_Number")] public string TicketNumber { get; set; }
    }

    /// <summary>
    /// A payroll-time line. It uses PR_Employee_ID for the employee rather than the Contact_ID name
    /// used by labour.
    /// </summary>
    public class PJFPayrollTimeSaveRequestDTO : PJSaveRequestDTO
    {
        [PervasiveName("App_of_Origin_Batch")] public string AppOfOriginBatch { get; set; }
        [PervasiveName("Cost_Code")] public string CostCode { get; set; }
        [PervasiveName("FR_PRT_UD_Dt"), PervasiveIdentifier(pervasiveIdentifier: "PRCUST2")] public DateTime? CustomDate { get; set; }
        [PervasiveName("FR_PRT_UD_Num"), PervasiveIdentifier(pervasiveIdentifier: "PRCUST4")] public double CustomNumber { get; set; }
        [PervasiveName("FR_PRT_UD_Txt"), PervasiveIdentifier(pervasiveIdentifier: "PRCUST1")] public string CustomText { get; set; }
        /// <summary>
        /// Payroll_Date is nullable, so an omitted date reaches later code as null.
        /// </summary>
        [PervasiveName("Payroll_Date")] public DateTime? Date { get; set; }
        [PervasiveName("PR_Employee_ID")] public string Employee { get; set; }
        [PervasiveName("Extra")] public string Extra { get; set; }
        [PervasiveName("Payroll_Index")] public override long Index { get; set; }
        [PervasiveName("FR_PRT_UD_Chk"), PervasiveIdentifier(pervasiveIdentifier: "PRCUST3")] public bool IsCustomChecked { get; set; }
        public string Notes { get; set; }
        [PervasiveName("Payroll_Pay_ID")] public string PayId { get; set; }
        [PervasiveName("Units_of_Work")] public double UnitsOfWork { get; set; }
    }

    /// <summary>
    /// Input for sending one field report's time to payroll over a period. It does not derive from
    /// PJSaveRequestDTO and has no Index.
    /// </summary>
    public class PJFSendToPayrollRequestDTO
    {
        /// <summary>
        /// FieldReportIndex is a long and PeriodEndDate is a DateTime, both non-nullable. An absent
        /// value therefore holds 0 or DateTime.MinValue rather than null, whatever the
        /// ValueRequired attribute then checks.
        /// </summary>
        [ValueRequired] public long FieldReportIndex { get; set; }
        /// <summary>
        /// PeriodBeginDate is the only optional field. It is nullable and carries no ValueRequired
        /// attribute.
        /// </summary>
        public DateTime? PeriodBeginDate { get; set; }
        [ValueRequired] public DateTime PeriodEndDate { get; set; }
    }

    /// <summary>
    /// One classification row under a subcontractor entry. The save request and the subcontractor
    /// get response both use this same type.
    /// </summary>
    public class PJFSubcontractorHoursWorkedDTO
    {
        [PervasiveName("FR_Sub_Class")] public string Classification { get; set; }
        /// <summary>
        /// HeadCount is a ushort, so it can only hold 0 to 65535 and can never be negative.
        /// </summary>
        [PervasiveName("Head_Count")] public ushort HeadCount { get; set; }
        [PervasiveName("Hours_Worked")] public double HoursWorked { get; set; }
        [PervasiveName("Sub_Hrs_Wrkd_Index")] public long SubcontractorHoursWorkedIndex { get; set; }
    }

    /// <summary>
    /// The reply row for a saved hours-worked entry. It returns only the classification and its
    /// index, so a caller can match each index to the row it sent.
    /// </summary>
    public class PJFSubcontractorHoursWorkedResponseDTO
    {
        public string Classification { get; set; }
        public long SubcontractorHoursWorkedIndex { get; set; }
    }

    /// <summary>
    /// A subcontractor entry with its nested hours-worked rows. The nested rows sit in HoursWorked,
    /// which has no name attribute of its own.
    /// </summary>
    public class PJFSubcontractorSaveRequestDTO : PJSaveRequestDTO
    {
        [PervasiveName("FR_SUB_UD_Dt"), PervasiveIdentifier(pervasiveIdentifier: "SCUST2")] public DateTime? CustomDate { get; set; }
        [PervasiveName("FR_SUB_UD_Num"), PervasiveIdentifier(pervasiveIdentifier: "SCUST4")] public double CustomNumber { get; set; }
        [PervasiveName("FR_SUB_UD_Txt"), PervasiveIdentifier(pervasiveIdentifier: "SCUST1")] public string CustomText { get; set; }
        /// <summary>
        /// HoursWorked is an IEnumerable, so it may be null or lazily produced. Anything that
        /// enumerates it more than once may run the source more than once.
        /// </summary>
        public IEnumerable<PJFSubcontractorHoursWorkedDTO> HoursWorked { get; set; }
        [PervasiveName("Subcontractor_Index")] public override long Index { get; set; }
        [PervasiveName("FR_SUB_UD_Chk"), PervasiveIdentifier(pervasiveIdentifier: "SCUST3")] public bool IsCustomChecked { get; set; }
        public string Notes { get; set; }
        [PervasiveName("Contact_ID")] public string SubcontractorContact { get; set; }
        [PervasiveName("Trade")] public string Trade { get; set; }
    }

    /// <summary>
    /// Wraps the hours-worked replies for one saved subcontractor entry.
    /// </summary>
    public class PJFSubcontractorSaveResponseRelationshipDTO
    {
        public IEnumerable<PJFSubcontractorHoursWorkedResponseDTO> SubcontractorHoursWorked { get; set; }
    }

    /// <summary>
    /// A visitor entry. Three of its properties store contacts.
    /// </summary>
    public class PJFVisitorSaveRequestDTO : PJSaveRequestDTO
    {
        [PervasiveName("Arrival_Time")] public string ArrivalTime { get; set; }
        [PervasiveName("FR_VST_UD_Dt"), PervasiveIdentifier(pervasiveIdentifier: "VSCUST2")] public DateTime? CustomDate { get; set; }
        [PervasiveName("FR_VST_UD_Num"), PervasiveIdentifier(pervasiveIdentifier: "VSCUST4")] public double CustomNumber { get; set; }
        [PervasiveName("FR_VST_UD_Txt"), PervasiveIdentifier(pervasiveIdentifier: "VSCUST1")] public string CustomText { get; set; }
        [PervasiveName("Departure_Time")] public string DepartureTime { get; set; }
        [PervasiveName("Visitor_Index")] public override long Index { get; set; }
        [PervasiveName("Contact_ID")] public string InternalFollowUp { get; set; }
        [PervasiveName("FR_VST_UD_Chk"), PervasiveIdentifier(pervasiveIdentifier: "VSCUST3")] public bool IsCustomChecked { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// InternalFollowUp, PersonVisited and VisitingCompany all carry the name Contact_ID, as
        /// the material contacts do.
        /// </summary>
        [PervasiveName("Contact_ID")] public string PersonVisited { get; set; }
        [PervasiveName("Contact_ID")] public string VisitingCompany { get; set; }
        [PervasiveName("Visitor_Names")] public string Visitors { get; set; }
    }

    /// <summary>
    /// A weather and site-conditions entry. It is the only save type whose Index and ground
    /// conditions also carry a PervasiveIdentifier (WTID and WTGDCDN), on top of the usual four
    /// custom slots.
    /// </summary>
    public class PJFWeatherSiteConditionsSaveRequestDTO : PJSaveRequestDTO
    {
        [PervasiveName("FR_WSC_UD_Dt"), PervasiveIdentifier(pervasiveIdentifier: "WTCUST2")] public DateTime? CustomDate { get; set; }
        [PervasiveName("FR_WSC_UD_Num"), PervasiveIdentifier(pervasiveIdentifier: "WTCUST4")] public double CustomNumber { get; set; }
        [PervasiveName("FR_WSC_UD_Txt"), PervasiveIdentifier(pervasiveIdentifier: "WTCUST1")] public string CustomText { get; set; }
        [PervasiveName("From_Time")] public string FromTime { get; set; }
        [PervasiveName("FR_Ground_Cond"), PervasiveIdentifier(pervasiveIdentifier: "WTGDCDN")] public string GroundConditions { get; set; }
        [PervasiveName("FR_Humidity")] public string Humidity { get; set; }
        /// <summary>
        /// Here the overridden key carries both a name and an identifier, unlike the Index
        /// overrides in the other types.
        /// </summary>
        [PervasiveName("FR_Weather_Index"), PervasiveIdentifier(pervasiveIdentifier: "WTID")] public override long Index { get; set; }
        [PervasiveName("FR_WSC_UD_Chk"), PervasiveIdentifier(pervasiveIdentifier: "WTCUST3")] public bool IsCustomChecked { get; set; }
        public string Notes { get; set; }
        [PervasiveName("Precipitation")] public double Precipitation { get; set; }
        [PervasiveName("Precipitation_UOM")] public string PrecipitationUnitOfMeasure { get; set; }
        [PervasiveName("FR_Sky")] public string Sky { get; set; }
        [PervasiveName("Temperature")] public double Temperature { get; set; }
        [PervasiveName("Temperature_UOM")] public string TemperatureUnitOfMeasure { get; set; }
        [PervasiveName("To_Time")] public string ToTime { get; set; }
        [PervasiveName("FR_Weather")] public string Weather { get; set; }
        [PervasiveName("FR_Wind")] public string Wind { get; set; }
    }

    /// <summary>
    /// The reply to saving an observation: two timestamps and a weather-conditions index. Its
    /// WeatherSiteConditionsIndex is declared as int.
    /// </summary>
    public class PJFObservationSaveResponseDTO
    {
        public DateTime DateTimeStamp { get; set; }
        public DateTime FieldReportDateTimeStamp { get; set; }
        public int WeatherSiteConditionsIndex { get; set; }
    }

    /// <summary>
    /// A work-activity entry, with optional start and end dates and progress figures.
    /// </summary>
    public class PJFWorkActivitiesSaveRequestDTO : PJSaveRequestDTO
    {
        [PervasiveName("Category")] public string Category { get; set; }
        [PervasiveName("Cost_Code")] public string CostCode { get; set; }
        [PervasiveName("FR_WAP_UD_Dt"), PervasiveIdentifier(pervasiveIdentifier: "WRCUST2")] public DateTime? CustomDate { get; set; }
        [PervasiveName("FR_WAP_UD_Num"), PervasiveIdentifier(pervasiveIdentifier: "WRCUST4")] public double CustomNumber { get; set; }
        [PervasiveName("FR_WAP_UD_Txt"), PervasiveIdentifier(pervasiveIdentifier: "WRCUST1")] public string CustomText { get; set; }
        [PervasiveName("Description")] public string Description { get; set; }
        [PervasiveName("End_Date")] public DateTime? EndDate { get; set; }
        [PervasiveName("Extra")] public string Extra { get; set; }
        [PervasiveName("Wrk_Activity_Index")] public override long Index { get; set; }
        [PervasiveName("FR_WAP_UD_Chk"), PervasiveIdentifier(pervasiveIdentifier: "WRCUST3")] public bool IsCustomChecked { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// PercentComplete is a plain double with no range check in this type, so a value such as
        /// 150 or -5 is held as given.
        /// </summary>
        [PervasiveName("Percent_Complete")] public double PercentComplete { get; set; }
        [PervasiveName("Production_Units_in_Place")] public double ProductionUnitsInPlace { get; set; }
        [PervasiveName("Contact_ID")] public string ResponsibleCompany { get; set; }
        /// <summary>
        /// StartDate and EndDate are both nullable, and nothing here requires StartDate to come on
        /// or before EndDate.
        /// </summary>
        [PervasiveName("Start_Date")] public DateTime? StartDate { get; set; }
    }
}
