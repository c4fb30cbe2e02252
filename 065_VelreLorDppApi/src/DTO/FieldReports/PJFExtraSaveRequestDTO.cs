using VelreLor.AccountingCore;
using VelreLor.DppApi.DTO.MetaData;
using System;

/* PascalCase is used here because this is a Data Transfer Object (DTO)
   and best practice is to break from the C# coding standard since consumers can be using different languages.
   Reference: https://github.com/Microsoft/api-guidelines/blob/master/Guidelines.md#rule-7-data-types-to-be-used-in-all-http-caused-by-values
   */
namespace VelreLor.DppApi.DTO.FieldReports
{
    /// <summary>
    /// Extra work line on a field report. Index maps to Extra_Index and follows the base new/update
    /// rules.
    /// </summary>
    public class PJFExtraSaveRequestDTO : PJSaveRequestDTO
    {
        [PervasiveName("FR_XWC_UD_Dt")]
        [PervasiveIdentifier("EXCUST2")]
        public DateTime? CustomDate { get; set; }

        [PervasiveName("FR_XWC_UD_Num")]
        [PervasiveIdentifier("EXCUST4")]
        public double CustomNumber { get; set; }

        [PervasiveName("FR_XWC_UD_Txt")]
        [PervasiveIdentifier("EXCUST1")]
        public string CustomText { get; set; }

        [PervasiveName("Description")]
        public string Description { get; set; }

        /// <summary>
        /// ExtraType is limited to the named PJ accepted-value list.
        /// </summary>
        [CustomListValues("PJ", "PJConstants.PJFExtraConstants.ExtraType")]
        [PervasiveName("Extra_Type")]
        public string ExtraType { get; set; }

        [PervasiveName("Identification_Number")]
        public string IdentificationNumber { get; set; }

        [PervasiveName("Extra_Index")]
        public override long Index { get; set; }

        [PervasiveName("FR_XWC_UD_Chk")]
        [PervasiveIdentifier("EXCUST3")]
        public bool IsCustomChecked { get; set; }

        public string Notes { get; set; }

        [PervasiveName(PervasiveNameAttribute.CONTACT_ID)]
        public string Subcontractor { get; set; }
    }
}
