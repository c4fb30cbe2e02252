/*
 * Carries one employee row for time entry, including default job, cost code and equipment, pay,
 * union and work-state settings.
 */
namespace VelreLor.AccountingCore.DTO
{
    public class TimeEntryEmployeeResponseDTO
    {
        public string Certified_Class { get; set; }

        public string Department { get; set; }

        public string Employee { get; set; }

        public string Employee_Name { get; set; }

        public string Equipment { get; set; }

        public string EQ_Cost_Code { get; set; }

        public string JC_Cost_Code { get; set; }

        public string Job { get; set; }

        public string Pay_Group { get; set; }

        public string Pay_ID { get; set; }

        /// <summary>
        /// Rehire and termination dates are nullable, so an employee with no such date carries
        /// null.
        /// </summary>
        public System.DateTime? Rehire_Date { get; set; }

        public string Resident_State { get; set; }

        public bool? SM_Employee { get; set; }

        public System.DateTime? Termination_Date { get; set; }

        public string Union_Class { get; set; }

        public string Union_ID { get; set; }

        public string Union_Local { get; set; }

        /// <summary>
        /// Nullable flag, so an unset choice between employee and work state reads as null rather
        /// than false.
        /// </summary>
        public bool? Use_Employee_Work_State { get; set; }

        public string WC_Code { get; set; }

        public string Workers_Comp_State { get; set; }

        public string Work_State { get; set; }

        public string Zip_Code { get; set; }
    }
}
