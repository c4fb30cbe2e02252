/*
 * Carries one union class with its description, keyed by union ID and local.
 */
namespace VelreLor.AccountingCore.DTO
{
    public class TimeEntryUnionClassResponseDTO
    {
        public string Union_Class { get; set; }

        public string Union_Class_Description { get; set; }

        public string Union_ID { get; set; }

        public string Union_Local { get; set; }
    }
}
