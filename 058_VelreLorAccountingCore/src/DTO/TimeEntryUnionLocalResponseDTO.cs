/*
 * Carries one union local row for time entry, with address, contact details and an effective date
 * range.
 */
using System;

namespace VelreLor.AccountingCore.DTO
{
    public class TimeEntryUnionLocalResponseDTO
    {
        public string Address_1 { get; set; }

        public string Address_2 { get; set; }

        public string City { get; set; }

        public string Contact_FAX_Number { get; set; }

        public string Contact_Name { get; set; }

        public string Contact_Phone_Number { get; set; }

        /// <summary>
        /// Both range dates are nullable, so a local may have an open start or end.
        /// </summary>
        public DateTime? Effective_Date { get; set; }

        public DateTime? Good_Thru_Date { get; set; }

        public string State { get; set; }

        public string Union_ID { get; set; }

        public string Union_Local { get; set; }

        public string Union_Local_Description { get; set; }

        public string Zip_Code { get; set; }
    }
}
