/*
 * Plain data-transfer shapes for reading a field report back out: a header type, a full type that
 * adds one array per observation kind, and ten observation types. Every observation type derives
 * from the abstract PJFObservationGetResponse, so each row carries the same three linking fields
 * as well as its own columns. None of the types has logic. Each value sits in an auto-property,
 * and a property that is never set keeps its C# default: null for strings and arrays, 0 for
 * doubles, false for bools. Custom dates and most times are plain strings here, so callers get
 * whatever text was stored rather than a parsed value.
 */
using System;

namespace VelreLor.DppApi.DTO.FieldReports.GetResponse
{
    /// <summary>
    /// An equipment row. Hours and Reading are doubles, so an unset value reads as 0 and looks the
    /// same as a real zero reading.
    /// </summary>
    public class PJFEquipmentGetResponseDTO : PJFObservationGetResponse
    {
        public double ActiveHours { get; set; }
        public string CustomDate { get; set; }
        public double CustomNumber { get; set; }
        public string CustomText { get; set; }
        public string Description { get; set; }
        public string Equipment { get; set; }
        public double IdleHours { get; set; }
        public bool IsCustomChecked { get; set; }
        public string Notes { get; set; }
        public string OwnershipOrRental { get; set; }
        public double Reading { get; set; }
        public string ReadingUnitOfMeasure { get; set; }
        public string RentingParty { get; set; }
    }

    /// <summary>
    /// An event row. FromTime and ToTime are strings, so nothing here checks that the start comes
    /// before the end.
    /// </summary>
    public class PJFEventGetResponseDTO : PJFObservationGetResponse
    {
        public string CustomDate { get; set; }
        public double CustomNumber { get; set; }
        public string CustomText { get; set; }
        public string Employee { get; set; }
        public string Equipment { get; set; }
        public string EquipmentDescription { get; set; }
        public string EventType { get; set; }
        public string FromTime { get; set; }
        public bool IsCustomChecked { get; set; }
        public string Notes { get; set; }
        public string PartyInvolved { get; set; }
        public string ToTime { get; set; }
    }

    /// <summary>
    /// An extra row. It has the same four custom slots as the other observation types (text, date,
    /// checkbox, number) plus its own descriptive fields.
    /// </summary>
    public class PJFExtraGetResponseDTO : PJFObservationGetResponse
    {
        public string CustomDate { get; set; }
        public double CustomNumber { get; set; }
        public string CustomText { get; set; }
        public string Description { get; set; }
        public string ExtraType { get; set; }
        public string IdentificationNumber { get; set; }
        public bool IsCustomChecked { get; set; }
        public string Notes { get; set; }
        public string Subcontractor { get; set; }
    }

    /// <summary>
    /// The report header without any observations. Date and DateTimeStamp are non-nullable DateTime
    /// values, so an unset one reads as DateTime.MinValue rather than null.
    /// </summary>
    public class PJFFieldReportGetResponseDTO
    {
        public DateTime Date { get; set; }
        public DateTime DateTimeStamp { get; set; }
        public string Description { get; set; }
        public long FieldReportIndex { get; set; }
        public string FieldReportType { get; set; }
        public bool IsFinalized { get; set; }
        public string Number { get; set; }
        public string JcJob { get; set; }
        public string PreparedBy { get; set; }
    }

    /// <summary>
    /// The header plus one array per observation kind. It inherits every header property, so a full
    /// report can be used wherever the header type is expected. An array left unset is null, not
    /// empty, so callers should check for null before looping.
    /// </summary>
    public class PJFFieldReportGetResponseFullDTO : PJFFieldReportGetResponseDTO
    {
        public PJFEquipmentGetResponseDTO[] Equipment { get; set; }
        public PJFEventGetResponseDTO[] Event { get; set; }
        public PJFExtraGetResponseDTO[] Extra { get; set; }
        public PJFJournalEntryGetResponseDTO[] JournalEntry { get; set; }
        public PJFLaborGetResponseDTO[] Labor { get; set; }
        public PJFMaterialGetResponseDTO[] Material { get; set; }
        public PJFPayrollTimeGetResponseDTO[] PayrollTime { get; set; }
        public PJFSubcontractorGetResponseDTO[] Subcontractor { get; set; }
        public PJFVisitorGetResponseDTO[] Visitor { get; set; }
        public PJFWeatherSiteConditionsGetResponseDTO[] WeatherSiteConditions { get; set; }
        public PJFWorkActivitiesGetResponseDTO[] WorkActivities { get; set; }
    }

    public class PJFJournalEntryGetResponseDTO : PJFObservationGetResponse
    {
        public string Category { get; set; }
        public string CustomDate { get; set; }
        public double CustomNumber { get; set; }
        public string CustomText { get; set; }
        public string Description { get; set; }
        public bool IsCustomChecked { get; set; }
        public string Notes { get; set; }
        public string Time { get; set; }
    }

    public class PJFLaborGetResponseDTO : PJFObservationGetResponse
    {
        public string CustomDate { get; set; }
        public double CustomNumber { get; set; }
        public string CustomText { get; set; }
        public string Employee { get; set; }
        public bool IsCustomChecked { get; set; }
        public string Notes { get; set; }
        public double OvertimeHoursWorked { get; set; }
        public double RegularHoursWorked { get; set; }
    }

    public class PJFMaterialGetResponseDTO : PJFObservationGetResponse
    {
        public string CustomDate { get; set; }
        public double CustomNumber { get; set; }
        public string CustomText { get; set; }
        public string Description { get; set; }
        public string FreightCompany { get; set; }
        public bool IsCustomChecked { get; set; }
        public string Notes { get; set; }
        public string PurchasedFrom { get; set; }
        public string PurchaseOrder { get; set; }
        public double Quantity { get; set; }
        public string QuantityUnitOfMeasure { get; set; }
        public string ReceivedBy { get; set; }
        public string ReceivedTime { get; set; }
        public string TicketNumber { get; set; }
    }

    /// <summary>
    /// Abstract base shared by all ten observation types, so none of them can be created on its
    /// own. Index names the row itself. FieldReportIndex and FieldReportDateTimeStamp use the same
    /// names as the header's FieldReportIndex and DateTimeStamp.
    /// </summary>
    public abstract class PJFObservationGetResponse
    {
        public DateTime FieldReportDateTimeStamp { get; set; }
        public long FieldReportIndex { get; set; }
        public long Index { get; set; }
    }

    /// <summary>
    /// A payroll-time row. Unlike the header, its Date is nullable, so a missing payroll date stays
    /// null instead of becoming DateTime.MinValue.
    /// </summary>
    public class PJFPayrollTimeGetResponseDTO : PJFObservationGetResponse
    {
        public string AppOfOriginBatch { get; set; }
        public string CostCode { get; set; }
        public string CustomDate { get; set; }
        public double CustomNumber { get; set; }
        public string CustomText { get; set; }
        public DateTime? Date { get; set; }
        public string Employee { get; set; }
        public string Extra { get; set; }
        public bool IsCustomChecked { get; set; }
        public string Notes { get; set; }
        public string PayId { get; set; }
        public double UnitsOfWork { get; set; }
    }

    public class PJFSubcontractorGetResponseDTO : PJFObservationGetResponse
    {
        public string CustomDate { get; set; }
        public double CustomNumber { get; set; }
        public string CustomText { get; set; }
        /// <summary>
        /// PJFSubcontractorHoursWorkedDTO is declared in the parent namespace
        /// VelreLor.DppApi.DTO.FieldReports. C# resolves it from this nested namespace without a
        /// using directive, so this response reuses the same type, attributes included, that the
        /// save request takes.
        /// </summary>
        public System.Collections.Generic.IEnumerable<PJFSubcontractorHoursWorkedDTO> HoursWorked { get; set; }
        public bool IsCustomChecked { get; set; }
        public string Notes { get; set; }
        public string SubcontractorContact { get; set; }
        public string Trade { get; set; }
    }

    /// <summary>
    /// A visitor row. ArrivalTime and DepartureTime are strings, as the other times in this file
    /// are.
    /// </summary>
    public class PJFVisitorGetResponseDTO : PJFObservationGetResponse
    {
        public string ArrivalTime { get; set; }
        public string CustomDate { get; set; }
        public double CustomNumber { get; set; }
        public string CustomText { get; set; }
        public string DepartureTime { get; set; }
        public string InternalFollowUp { get; set; }
        public bool IsCustomChecked { get; set; }
        public string Notes { get; set; }
        public string PersonVisited { get; set; }
        public string VisitingCompany { get; set; }
        public string Visitors { get; set; }
    }

    /// <summary>
    /// A weather and site-conditions row. Each numeric reading sits beside a separate unit string:
    /// Temperature with TemperatureUnitOfMeasure, and Precipitation with
    /// PrecipitationUnitOfMeasure. The number alone does not say which unit it is in.
    /// </summary>
    public class PJFWeatherSiteConditionsGetResponseDTO : PJFObservationGetResponse
    {
        public string CustomDate { get; set; }
        public double CustomNumber { get; set; }
        public string CustomText { get; set; }
        public string FromTime { get; set; }
        public string GroundConditions { get; set; }
        public string Humidity { get; set; }
        public bool IsCustomChecked { get; set; }
        public string Notes { get; set; }
        public double Precipitation { get; set; }
        public string PrecipitationUnitOfMeasure { get; set; }
        public string Sky { get; set; }
        public double Temperature { get; set; }
        public string TemperatureUnitOfMeasure { get; set; }
        public string ToTime { get; set; }
        public string Weather { get; set; }
        public string Wind { get; set; }
    }
}
