/*
 * Pairs an employee string with an unsigned 16-bit payroll year.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PREmpAllocatedHoursKey
    {
        public string Employee { get; set; }
        public ushort PayrollYear { get; set; }
    }

}
