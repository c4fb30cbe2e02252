/*
 * Request body for saving one equipment line on a field report, adding equipment fields to the
 * shared save fields and validation of PJSaveRequestDTO. Each mapped property names its stored
 * column through PervasiveName. The four custom fields also carry a PervasiveIdentifier, and
 * OwnershipOrRental points at an accepted value list in the PJ module.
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
    public class PJFEquipmentSaveRequestDTO : PJSaveRequestDTO
    {
        [PervasiveName("Active_Hours")]
        public double ActiveHours { get; set; }

        [PervasiveName("FR_EQP_UD_Dt")]
        [PervasiveIdentifier("EQCUST2")]
        public DateTime? CustomDate { get; set; }

        [PervasiveName("FR_EQP_UD_Num")]
        [PervasiveIdentifier("EQCUST4")]
        public double CustomNumber { get; set; }

        [PervasiveName("FR_EQP_UD_Txt")]
        [PervasiveIdentifier("EQCUST1")]
        public string CustomText { get; set; }

        [PervasiveName("Description")]
        public string Description { get; set; }

        [PervasiveName("Equipment")]
        public string Equipment { get; set; }

        [PervasiveName("Idle_Hours")]
        public double IdleHours { get; set; }

        /// <summary>
        /// Overrides the abstract base Index so it can be mapped to the Equipment_Index column.
        /// </summary>
        [PervasiveName("Equipment_Index")]
        public override long Index { get; set; }

        [PervasiveName("FR_EQP_UD_Chk")]
        [PervasiveIdentifier("EQCUST3")]
        public bool IsCustomChecked { get; set; }

        /// <summary>
        /// Notes carries no PervasiveName, unlike every other property here.
        /// </summary>
        public string Notes { get; set; }

        [CustomListValues("PJ", "PJConstants.PJFEquipmentConstants.OwnershipType")]
        [PervasiveName("Ownership_or_Rental")]
        public string OwnershipOrRental { get; set; }

        [PervasiveName("Reading")]
        public double Reading { get; set; }

        [PervasiveName("Reading_Unit_Of_Measure")]
        public string ReadingUnitOfMeasure { get; set; }

        /// <summary>
        /// The renting party is mapped through the shared Contact_ID name used for contact fields.
        /// </summary>
        [PervasiveName(PervasiveNameAttribute.CONTACT_ID)]
        public string RentingParty { get; set; }
    }
}
