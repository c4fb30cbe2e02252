/*
 * Stand-alone contract for employee allocated hours, not derived from the shared repository bases.
 * It reads by composite key, all rows, or by employee and year, and creates, deletes or updates
 * single rows.
 */
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// The repository for <see cref="PREmpAllocatedHours"/>
    /// </summary>
    public interface IPREmpAllocatedHoursRepository 
    {
        PREmpAllocatedHours Get(PREmpAllocatedHoursKey key);

        IEnumerable<PREmpAllocatedHours> GetAllAllocatedHours();

        IEnumerable<PREmpAllocatedHours> GetAllocatedHours(string employee, int year);

        bool Create(PREmpAllocatedHours entity);

        bool Delete(PREmpAllocatedHoursKey key);

        bool Update(PREmpAllocatedHours entity);
    }
}
