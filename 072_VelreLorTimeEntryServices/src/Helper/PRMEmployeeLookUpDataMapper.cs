/*
 * Copies an employee entity into the employee response returned by time-entry lookups. The mapping
 * override is reached through the lookup mapper base class and holds no injected state. Unlike the
 * job mapper, it applies no code conversion: every listed field, including the rehire and
 * termination dates, passes through unchanged.
 */
namespace VelreLor.TimeEntryServices.Helper
{
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.TimeEntryServices.Interfaces.Helper;
    using System;
    using VelreLor.AccountingCore.Properties;

    /// <summary>
    /// Employee LookUp DataMapper
    /// </summary>
    public class PRMEmployeeLookUpDataMapper : LookUpDataMapperBase<PRMEmployee, TimeEntryEmployeeResponseDTO>, IPRMEmployeeLookUpDataMapper
    {
        /// <summary>
        /// Maps the entity to the response obj
        /// </summary>
        /// <param name="employee">The entity being mapped</param>
        /// <returns>The mapped employee</returns>
        protected override TimeEntryEmployeeResponseDTO Map(PRMEmployee employee)
        {
            // Null input fails immediately with ArgumentNullException instead of producing an
            // empty response.
            if (employee == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            // Only the fields listed here reach the response, and any other employee column is
            // dropped. A new response field must therefore be added both to the DTO and to this
            // initializer.
            return new TimeEntryEmployeeResponseDTO
            {
                Certified_Class = employee.Certified_Class,
                Department = employee.Department,
                Employee = employee.Employee,
                Employee_Name = employee.Employee_Name,
                Equipment = employee.Equipment,
                EQ_Cost_Code = employee.EQ_Cost_Code,
                JC_Cost_Code = employee.JC_Cost_Code,
                Job = employee.Job,
                Pay_Group = employee.Pay_Group,
                Pay_ID = employee.Pay_ID,
                Rehire_Date = employee.Rehire_Date,
                Resident_State = employee.Resident_State,
                SM_Employee = employee.SM_Employee,
                Termination_Date = employee.Termination_Date,
                Union_Class = employee.Union_Class,
                Union_ID = employee.Union_ID,
                Union_Local = employee.Union_Local,
                Use_Employee_Work_State = employee.Use_Employee_Work_State,
                WC_Code = employee.WC_Code,
                Workers_Comp_State = employee.Workers_Comp_State,
                Work_State = employee.Work_State,
                Zip_Code = employee.Zip_Code
            };
        }
    }
}
