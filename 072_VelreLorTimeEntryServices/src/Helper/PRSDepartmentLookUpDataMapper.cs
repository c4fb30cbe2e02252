/*
 * Maps a department entity to the two-field department response used by time-entry lookups,
 * copying the code and name unchanged.
 */
namespace VelreLor.TimeEntryServices.Helper
{
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.TimeEntryServices.Interfaces.Helper;
    using System;
    using VelreLor.AccountingCore.Properties;

    /// <summary>
    /// Department Lookup DataMapper
    /// </summary>
    public class PRSDepartmentLookUpDataMapper : LookUpDataMapperBase<PRSDepartment, TimeEntryDepartmentResponseDTO>, IPRSDepartmentLookUpDataMapper
    {
        /// <summary>
        /// Maps the entity to the response obj
        /// </summary>
        /// <param name="department">Department entity</param>
        /// <returns>The mapped Department</returns>
        protected override TimeEntryDepartmentResponseDTO Map(PRSDepartment department)
        {
            // Null input throws rather than yielding an empty department.
            if (department == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            // No trimming or formatting is applied, so the values reach the response exactly as
            // stored on the entity.
            return new TimeEntryDepartmentResponseDTO
            {
                Department = department.Department,
                Department_Name = department.Department_Name
            };
        }
    }
}
