/*
 * Request body for saving one event line on a field report, built on PJSaveRequestDTO the same way
 * as the other line save requests. Properties map to stored columns through PervasiveName, and the
 * four custom fields also carry a PervasiveIdentifier.
 */
using VelreLor.AccountingCore;
using VelreLor.DppApi.DTO.MetaData;
using System;

/* PascalCase is used here because this is a Data Transfer Object (DTO)
   and best practice is to break from the C# coding standard since consumers can be using different languages.
   Reference: https://github.com/Microsoft/api-guidelines/blob/master/Guidelines.md#rule-7-data-types-to-be-used-in-all-http-caused-by-values
   */
namespace VelreLor.DppApi.DTO.FieldReports
{
    public class PJFEventSaveRequestDTO : PJSaveRequestDTO
    {
        [PervasiveName("FR_EVT_UD_Dt")]
        [PervasiveIdentifier("EVCUST2")]
        public DateTime? CustomDate { get; set; }

        [PervasiveName("FR_EVT_UD_Num")]
        [PervasiveIdentifier("EVCUST4")]
        public double CustomNumber { get; set; }

        [PervasiveName("FR_EVT_UD_Txt")]
        [PervasiveIdentifier("EVCUST1")]
        public string CustomText { get; set; }

        /// <summary>
        /// Employee and PartyInvolved both map to the same Contact_ID name, so the name alone does
        /// not tell the two contacts apart.
        /// </summary>
        [PervasiveName(PervasiveNameAttribute.CONTACT_ID)]
        public string Employee { get; set; }

        [PervasiveName("Equipment")]
        public string Equipment { get; set; }

        [PervasiveName("Equipment_Description")]
        public string EquipmentDescription { get; set; }

        [PervasiveName("FR_Event_Type")]
        public string EventType { get; set; }

        /// <summary>
        /// FromTime and ToTime are plain strings, and no time format is checked here.
        /// </summary>
        [PervasiveName("From_Time")]
        public string FromTime { get; set; }

        /// <summary>
        /// Maps the abstract base Index to the Event_Index column.
        /// </summary>
        [PervasiveName("Event_Index")]
        public override long Index { get; set; }

        [PervasiveName("FR_EVT_UD_Chk")]
        [PervasiveIdentifier("EVCUST3")]
        public bool IsCustomChecked { get; set; }

        public string Notes { get; set; }

        [PervasiveName(PervasiveNameAttribute.CONTACT_ID)]
        public string PartyInvolved { get; set; }

        [PervasiveName("To_Time")]
        public string ToTime { get; set; }
    }
}
