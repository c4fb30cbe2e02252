/*
 * Carries one union row for time entry, with its description, mailing address and contact details,
 * all held as strings.
 */
namespace VelreLor.AccountingCore.DTO
{
    public class TimeEntryUnionResponseDTO
    {
        public string Address_1 { get; set; }

        public string Address_2 { get; set; }

        public string City { get; set; }

        public string Contact_FAX_Number { get; set; }

        public string Contact_Name { get; set; }

        public string Contact_Phone_Number { get; set; }

        public string State { get; set; }

        public string Union_Description { get; set; }

        public string Union_ID { get; set; }

        public string Zip_Code { get; set; }
    }
}
