/*
 * Supplies most of the partial PJConstants class: strings and integers for field-report logging,
 * change request values, document contacts, field-report and project-management tables, and the
 * RFI tables. Most PJF classes pair a PervasiveTableName with a nested LoggingConstants class that
 * holds a readable table name, a second table-name string and, in most cases, field labels.
 * Integer groups number record types and row sort-order keys for each table. The one piece of
 * executable code is GetTaskDescriptionFromEnum, which turns a LogTask value into one of the two
 * task strings.
 */
namespace VelreLor.AccountingCore.Constants
{
    public static partial class PJConstants
    {
        /// <summary>
        /// This is a static field, not a const, so its value is read at run time and an assignment
        /// anywhere changes it for every caller; the ushort type caps it at 65535, and 16000 fits.
        /// </summary>
        public static ushort NotesMaxLengthTemp = 16000;

        public static class FieldReportLoggingConstants
        {
            /// <summary>
            /// These two strings are the only non-null results GetTaskDescriptionFromEnum can
            /// return.
            /// </summary>
            public const string LogDeleteTask = "Delete Field Report";
            public const string LogSaveTask = "Save Field Report";
            /// <summary>
            /// Takes five arguments, {0} through {4}: string.Format with "Saved", "Labor", "A", "B"
            /// and "FR1" gives "Saved Labor on A at B for Field Report FR1". string.Format throws
            /// FormatException when given fewer than five arguments and ignores any extras.
            /// </summary>
            public const string LogTitleMessageFormat = "{0} {1} on {2} at {3} for Field Report {4}"; //Verb DetailType DateTimeOp User Job FrName    
            /// <summary>
            /// Uses the same five-slot layout as LogTitleMessageFormat and differs only in ending
            /// with "for Subcontractor {4}".
            /// </summary>
            public const string LogTitleMessageFormatForSubcontractorHoursWorked = "{0} {1} on {2} at {3} for Subcontractor {4}"; //Verb DetailType DateTimeOp User Scn
            /// <summary>
            /// With no explicit values, SaveChangeForFinalizedFieldReport is 0 and
            /// DeleteFinalizedFieldReport is 1, so default(LogTask) is the save task.
            /// </summary>
            public enum LogTask { SaveChangeForFinalizedFieldReport, DeleteFinalizedFieldReport };

            /// <summary>
            /// A switch maps each LogTask member to its task string:
            /// SaveChangeForFinalizedFieldReport gives LogSaveTask and DeleteFinalizedFieldReport
            /// gives LogDeleteTask. A new enum member needs a matching case here, or it drops
            /// through to null.
            /// </summary>
            public static string GetTaskDescriptionFromEnum(LogTask logTask)
            {
                switch (logTask)
                {
                    case LogTask.SaveChangeForFinalizedFieldReport:
                        return LogSaveTask;

                    case LogTask.DeleteFinalizedFieldReport:
                        return LogDeleteTask;
                }
                // Reached only for values outside the two named members, such as (LogTask)5, so
                // callers must handle a null description.
                return null;
            }
        }

        #region Constants for PJChangeRequest and PJChangeRequestDetail (DCR)
        public static class PJDChangeRequestConstants
        {
            /// <summary>
            /// Add-on kinds. Amount and Subtotal have the same text as in DetailItemType, while
            /// Percentage exists only here.
            /// </summary>
            public static class AddOnConstants
            {
                public const string Percentage = "Percentage";
                public const string Amount = "Amount";
                public const string Subtotal = "Subtotal";
            }

            public static class ChangeRequestPricingMethods
            {
                /// <summary>
                /// Both pricing-method values are bracketed codes, so comparisons must use these
                /// exact strings.
                /// </summary>
                public const string LumpSum = "[673F]";
                public const string TimeMaterial = "[672F]";
            }

            /// <summary>
            /// Nine statuses. Most are plain words, but Potential, Submitted and VerbalOK are
            /// bracketed codes, and a string comparison must match each literal exactly, including
            /// case and punctuation.
            /// </summary>
            public static class ChangeRequestStatus
            {
                public const string NotIssued = "Not issued";
                public const string Potential = "[536F]";
                public const string Submitted = "[537F]";
                public const string VerbalOK = "[538F]";
                public const string Approved = "Approved";
                public const string Approved_Released = "Approved/Released";
                /// <summary>
                /// The text is abbreviated and differs from Approved_Released by more than the word
                /// "Not", so build it only from this constant.
                /// </summary>
                public const string Approved_Not_Released = "Apprvd./Not released";
                public const string Denied = "Denied";
                public const string Voided = "Voided";
            }

            /// <summary>
            /// Detail item types reuse the Amount and Subtotal strings of AddOnConstants; because
            /// the values are equal, a string comparison cannot tell which class a value came from.
            /// </summary>
            public static class DetailItemType
            {
                public const string Amount = "Amount";
                public const string Subtotal = "Subtotal";
            }

        }
        #endregion

        #region PJD or PJ Document Constants

        public static class PJDocumentConstants
        {
            /// <summary>
            /// Every outer PervasiveTableName in this file that has a LoggingConstants counterpart
            /// puts a double underscore after the prefix, while the LoggingConstants version uses a
            /// single one, so the two strings are never equal and cannot be swapped.
            /// </summary>
            public const string PervasiveTableName = "PJD_DOCUMENT__DOCUMENT_CONTACT";
            /// <summary>
            /// The matching record numbers in PJDRecordNumber are PJ_RFI_CustomFields (5) and
            /// PJ_Transmittal_CustomFields (3).
            /// </summary>
            public const string RFI_CustomFields_KeyField = "RCID";
            public const string Transmittal_CustomFields_KeyField = "TCID";
            public const int PJDocumentContactDisplaySequenceDefaultValue = 1;

            public static class LoggingConstants
            {
                public const string HumanReadableTableName = "PJDocumentContact";
                public const string PervasiveTableName = "PJD_DOCUMENT_DOCUMENT_CONTACT";
            }

            /// <summary>
            /// Contact usage codes run from 1 to 26 with no gaps or repeats. Because they are
            /// const, the numbers are copied into calling code at compile time, so changing one
            /// means rebuilding every assembly that uses it.
            /// </summary>
            public static class PJDocumentContactContactUsage
            {
                public const int To = 1;
                public const int Cc = 2;
                public const int From = 3;
                public const int ReceivedFrom = 4;
                public const int Returned = 5;
                public const int Answered = 6;
                public const int Forwarded = 7;
                public const int Held = 8;
                public const int Attendee = 9;
                public const int Responsible = 10;
                public const int PreparedBy = 11;
                public const int Designer = 12;
                public const int InitiatedBy = 13;
                public const int ProceedApprovalBy = 14;
                public const int Misc = 15; //"Other"
                public const int Vendor = 16;
                public const int RentingParty = 17;
                public const int Employee = 18;
                public const int PartyInvolved = 19;
                public const int Subcontractor = 20;
                public const int ReceivedBy = 21;
                public const int FreightCompany = 22;
                public const int PurchasedFrom = 23;
                public const int VisitingCompany = 24;
                public const int PersonVisited = 25;
                public const int InternalFollowUp = 26;
            }

            /// <summary>
            /// Document type codes run from 1 to 22 without gaps, and the field-report entries fill
            /// 14 through 22.
            /// </summary>
            public static class PJDocumentContactDocumentType
            {
                public const int RFI = 1;
                public const int Submittals = 2;
                public const int Transmittals = 3;
                public const int MeetingMinutes = 4;
                public const int MeetingMinutesItem = 5;
                public const int MeetingMinutesAttendee = 6;
                public const int DrawingLog = 7;
                public const int Correspondence = 8;
                public const int ChangeEvent = 9;
                public const int ChangeEventDetail = 10;
                public const int ChangeOrder = 11;
                public const int CCO = 12;
                public const int CCODetail = 13;
                public const int FieldReport = 14;
                public const int FieldReportEquipment = 15;
                public const int FieldReportEvent = 16;
                public const int FieldReportExtra = 17;
                public const int FieldReportLabor = 18;
                public const int FieldReportMaterial = 19;
                public const int FieldReportSubcontractor = 20;
                public const int FieldReportVisitor = 21;
                public const int FieldReportWorkActivities = 22;
            }

            public static class PJKeyFactoryNames
            {
                public const string PJ_Document = "PJ Document";
                public const string PJ_Job = "PJ Job";
                public const string PJ_PricingView = "PJ PricingView";
            }
        }

        #endregion

        #region PJF or PJ Field Reports Constants
        /// <summary>
        /// Each PJF class in this file that has a PervasiveTableName pairs it with a
        /// LoggingConstants class holding a readable table name, the single-underscore table name
        /// and, in most, one or more field labels.
        /// </summary>
        public static class PJFEquipmentConstants
        {
            public const string PervasiveTableName = "PJF_FIELDREPORTS__EQUIPMENT";

            public static class OwnershipType
            {
                public const string Owned = "Owned";
                public const string Rented = "Rented";
            }

            public static class LoggingConstants
            {
                public const string HumanReadableTableName = "FieldReportEquipment";
                public const string PervasiveTableName = "PJF_FIELDREPORTS_EQUIPMENT";
                public const string RentingPartyFieldLabel = "Renting Party";
            }
        }

        public static class PJFEventConstants
        {
            public const string PervasiveTableName = "PJF_FIELDREPORTS__EVENT";
            public const string ObservationName = "Event";

            public static class LoggingConstants
            {
                public const string HumanReadableTableName = "FieldReportEvent";
                public const string PervasiveTableName = "PJF_FIELDREPORTS_EVENT";
                public const string EmployeeLabel = "Employee";
                public const string PartyInvolvedLabel = "Party Involved";
            }
        }

        public static class PJFExtraConstants
        {
            public const string PervasiveTableName = "PJF_FIELDREPORTS__EXTRA";

            /// <summary>
            /// These values contain spaces ("Work Order", "Change Order"), so they do not match the
            /// run-together words in HumanReadableTableName below.
            /// </summary>
            public static class ExtraType
            {
                public const string Extra = "Extra";
                public const string WorkOrder = "Work Order";
                public const string ChangeRequest = "Change Request";
                public const string ChangeOrder = "Change Order";
            }
            
            public static class LoggingConstants
            {
                public const string HumanReadableTableName = "FieldReportExtraWorkOrderChangeOrder";
                public const string PervasiveTableName = "PJF_FIELDREPORTS_EXTRA";
                public const string SubcontractorFieldLabel = "Subcontractor";
            }
        }

        public static class PJFFieldReportConstants
        {
            public const string PervasiveTableName = "PJF_FIELDREPORTS__FIELD_REPORT";

            public static class LoggingConstants
            {
                public const string PreparedByFieldLabel = "Prepared By";
                public const string HumanReadableTableName = "FieldReport";
                public const string PervasiveTableName = "PJF_FIELDREPORTS_FIELD_REPORT";
            }
        }

        public static class PJFJournalEntryConstants
        {
            public const string PervasiveTableName = "PJF_FIELDREPORTS__JOURNAL_ENTRY";

            public static class LoggingConstants
            {
                public const string HumanReadableTableName = "FieldReportJournalEntry";
                public const string PervasiveTableName = "PJF_FIELDREPORTS_JOURNAL_ENTRY";
            }
        }

        public static class PJFLaborConstants
        {
            public const string PervasiveTableName = "PJF_FIELDREPORTS__LABOR";

            public static class LoggingConstants
            {
                public const string HumanReadableTableName = "FieldReportLabor";
                public const string PervasiveTableName = "PJF_FIELDREPORTS_LABOR";
                public const string EmployeeFieldLabel = "Employee";
            }
        }

        public static class PJFMaterialConstants
        {
            public const string PervasiveTableName = "PJF_FIELDREPORTS__MATERIAL";

            public static class LoggingConstants
            {
                public const string HumanReadableTableName = "FieldReportMaterial";
                public const string PervasiveTableName = "PJF_FIELDREPORTS_MATERIAL";
                public const string ReceivedByLabel = "Received By";
                public const string PurchasedFromLabel = "Purchased From";
                public const string FreightCompanyLabel = "Freight Company";
            }
        }

        public static class PJFPayrollTimeConstants
        {
            public const string PervasiveTableName = "PJF_FIELDREPORTS__PAYROLL_TIME";

            public static class LoggingConstants
            {
                public const string HumanReadableTableName = "FieldReportPayrollTime";
                public const string PervasiveTableName = "PJF_FIELDREPORTS_PAYROLL_TIME";
                public const string EmployeeFieldLabel = "Employee";
            }
        }

        /// <summary>
        /// Record-type numbers run from 1 to 13 with no gaps or repeats.
        /// </summary>
        public static class PJFRecordNumber
        {
            public const int FIELD_REPORT = 1;
            public const int EQUIPMENT = 2;
            public const int EVENT = 3;
            public const int EXTRA = 4;
            public const int JOURNAL_ENTRY = 5;
            public const int LABOR = 6;
            public const int MATERIAL = 7;
            public const int SUBCONTRACTOR = 8;
            public const int SUBCONTRACTOR_HOURS_WORKED = 9;
            public const int VISITOR = 10;
            public const int WEATHER_SITE_CONDITIONS = 11;
            public const int WORK_ACTIVITIES = 12;
            public const int PAYROLL_TIME = 13;
        }

        /// <summary>
        /// Across the nested classes, each value from 1 to 31 is used exactly once, except 28,
        /// which VisitorId and FieldReportId_VisitorId both hold. PrimaryKey 0 is declared once for
        /// all of them.
        /// </summary>
        public static class PJFRecordRowSortOrderKeys
        {
            public const int PrimaryKey = 0;

            public static class FieldReportTable
            {
                public const int Job_Date_Type_Number = 1;
                public const int Date = 2;
                public const int Type = 3;
                public const int Number = 4;
                public const int Job = 5;
                public const int CreatedDate_CreatedTime = 17;
                public const int Date_Job_FieldReportId = 19;
            }

            /// <summary>
            /// Every child table except SubcontractorHoursWorked has a FieldReportId key (6 to 16,
            /// or 18) and a composite key (20 to 31) that adds the row's own id; Equipment, for
            /// example, has 6 and 20.
            /// </summary>
            public static class EquipmentTable
            {
                public const int FieldReportId = 6;
                public const int FieldReportId_EquipmentId = 20;
            }

            public static class EventTable
            {
                public const int FieldReportId = 7;
                public const int FieldReportId_EventId = 21;
            }

            public static class ExtraTable
            {
                public const int FieldReportId = 8;
                public const int FieldReportId_ExtraId = 22;
            }

            public static class JournalEntryTable
            {
                public const int FieldReportId = 9;
                public const int FieldReportId_JournalEntryId = 23;
            }

            public static class LaborTable
            {
                public const int FieldReportId = 10;
                public const int FieldReportId_LaborId = 24;
            }

            public static class MaterialTable
            {
                public const int FieldReportId = 11;
                public const int FieldReportId_MaterialId = 25;
            }

            /// <summary>
            /// PayrollTimesTable takes 18 and 31, outside the contiguous runs used by the other
            /// child tables.
            /// </summary>
            public static class PayrollTimesTable
            {
                public const int FieldReportId = 18;
                public const int FieldReportId_PayrollId = 31;
            }

            public static class SubcontractorTable
            {
                public const int FieldReportId = 12;
                public const int FieldReportId_SubcontractorId = 26;
            }

            /// <summary>
            /// These keys start from SubcontractorId rather than FieldReportId; this is the only
            /// child table here keyed that way.
            /// </summary>
            public static class SubcontractorHoursWorkedTable
            {
                public const int SubcontractorId = 13;
                public const int SubcontractorId_SubcontractorHoursWorkedId = 27;
            }

            public static class VisitorTable
            {
                public const int FieldReportId = 14;
                /// <summary>
                /// VisitorId and FieldReportId_VisitorId both equal 28, so either name selects the
                /// same key.
                /// </summary>
                public const int VisitorId = 28;
                public const int FieldReportId_VisitorId = 28;
            }

            public static class WeatherSiteConditionTable
            {
                public const int FieldReportId = 15;
                public const int FieldReportId_WeatherId = 29;
            }

            public static class WorkActivitiesTable
            {
                public const int FieldReportId = 16;
                public const int FieldReportId_WorkActivitiesId = 30;
            }

        }

        public static class PJFSubcontractorConstants
        {
            public const string PervasiveTableName = "PJF_FIELDREPORTS__SUBCONTRACTOR";

            public static class LoggingConstants
            {
                public const string HumanReadableTableName = "FieldReportSubcontractor";
                public const string PervasiveTableName = "PJF_FIELDREPORTS_SUBCONTRACTOR";
                public const string SubcontractorFieldLabel = "Subcontractor";
            }
        }

        public static class PJFSubcontractorHoursWorkedConstants
        {
            public const string PervasiveTableName = "PJF_FIELDREPORTS__SUBCONTRACTOR_HRS_WORKED";

            public static class LoggingConstants
            {
                public const string HumanReadableTableName = "FieldReportSubcontractorHoursWorked";
                public const string PervasiveTableName = "PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED";
            }
        }

        public static class PJFVisitorConstants
        {
            public const string PervasiveTableName = "PJF_FIELDREPORTS__VISITOR";

            public static class LoggingConstants
            {
                public const string HumanReadableTableName = "FieldReportVisitor";
                public const string PervasiveTableName = "PJF_FIELDREPORTS_VISITOR";
                public const string InternalFollowUpContactLabel = "Internal Follow-up Contact";
                public const string PersonVisitedLabel = "Person Visited";
                public const string VisitingCompanyLabel = "Visiting Company";
            }
        }

        public static class PJFWeatherSiteConditionsConstants
        {
            /// <summary>
            /// This table name has an FR_ segment that no other field-report table name in this
            /// file has.
            /// </summary>
            public const string PervasiveTableName = "PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS";

            public static class LoggingConstants
            {
                public const string HumanReadableTableName = "FieldReportWeatherSiteCondition";
                public const string PervasiveTableName = "PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS";
            }
        }

        public static class PJFWorkActivitiesConstants
        {
            public const string PervasiveTableName = "PJF_FIELDREPORTS__WORK_ACTIVITIES";

            public static class LoggingConstants
            {
                public const string HumanReadableTableName = "FieldReportWorkActivitiesAndProgress";
                public const string PervasiveTableName = "PJF_FIELDREPORTS_WORK_ACTIVITIES";
            }
        }
        #endregion

        #region PJM or PJ Management Constants

        /// <summary>
        /// Header numbers are separate from PJMRecordNumber, so the value 1 stands for SETTINGS
        /// here but JOB there.
        /// </summary>
        public static class PJMHeaderNumber
        {
            public const int SETTINGS = 1; //Settings_PJMHeader
            public const int PROCESSING_CONTROLS = 2; //Processing Controls_PJMHeader
        }

        /// <summary>
        /// Project-management record numbers run from 1 to 7 without gaps.
        /// </summary>
        public static class PJMRecordNumber
        {
            public const int JOB = 1;
            public const int JOB_CONTACT_LIST = 2;
            public const int JOB_CUSTOM_FIELDS = 3;
            public const int SPECIFICATIONS_SECTION = 4;
            public const int KEY_FACTORY = 5;
            public const int JOB_SPECIFICATION_SECTION = 6;
            public const int PROGRAM_LOCK = 7;
        }

        /// <summary>
        /// The job and job contact list keys use each value from 1 to 7 once, with PrimaryKey 0,
        /// and the contact-list keys 3 to 5 sit between the job keys.
        /// </summary>
        public static class PJMRecordRowSortOrderKeys
        {
            public const int PrimaryKey = 0;

            public static class JobTable
            {
                public const int Job = 1;
                public const int JobDescription = 2;
                public const int JobName = 6;
                public const int JobUsePJChangeManagement = 7;
            }

            public static class JobContactListTable
            {
                public const int ByJobAndContact = 3;
                public const int ByContactAndJob = 4;
                public const int ByJobAndRole = 5;
            }
        }

        #endregion

        //Rfi is actually in PJD or Project Management however, Pervaisve keeps it in PJD_DOCUMENT or Document Management.
        //In our Project I am moving it to PJD or Project Management.
        #region PJDRFI (BSRFISummaryViewModel Related)

        public static class PJRFIConstants
        {
            public const string PervasiveTableName = "PJD_DOCUMENT__RFI";
        }

        public static class PJRFICustomFieldsConstants
        {
            public const string PervasiveTableName = "PJD_DOCUMENT__RFI_CUSTOM_FIELDS";
        }

        #endregion 
    }
}
