/*
 * Request body for creating or updating a field report header, where IsNewFieldReport switches
 * which fields the validators demand.
 */
using VelreLor.AccountingCore;
using VelreLor.DppApi.DTO.MetaData;
using VelreLor.DppApi.DTO.Validators;
using System;

namespace VelreLor.DppApi.DTO.FieldReports
{
    public class PJFFieldReportSaveRequestDTO
    {
        [ValueRequired]
        [PervasiveName("Date")]
        public DateTime Date { get; set; }

        /// <summary>
        /// For an existing report, DateTimeStamp and FieldReportIndex must be non-default. For a
        /// new report they must be left default, for example FieldReportIndex 0.
        /// </summary>
        [ValueNotAllowedIf("IsNewFieldReport")]
        [ValueRequiredIfNot("IsNewFieldReport")]
        public DateTime DateTimeStamp { get; set; }

        [PervasiveName("Description")]
        public string Description { get; set; }

        [ValueNotAllowedIf("IsNewFieldReport")]
        [ValueRequiredIfNot("IsNewFieldReport")]
        [PervasiveName("Field_Report_Index")]
        public long FieldReportIndex { get; set; }

        [ValueRequired]
        [PervasiveName("FR_Type")]
        [PervasiveIdentifier("FRTYPE")]
        public string FieldReportType { get; set; }

        public bool IsNewFieldReport { get; set; }

        [PervasiveName("Number")]
        public string Number { get; set; }

        /// <summary>
        /// A new report must name its job, while edits may leave JcJob empty.
        /// </summary>
        [ValueRequiredIf("IsNewFieldReport")]
        [PervasiveName("Job")]
        public string JcJob { get; set; }

        [PervasiveName(PervasiveNameAttribute.CONTACT_ID)]
        public string PreparedBy { get; set; }
    }
}
