/*
 * Count repository for payroll-time rows, adding a field-length lookup by property name.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface IPJFRPayrollTimeCountRepository : IObservationCountRepository
    {
        ushort GetFieldLength<PJFRPayrollTimeCount>(string propertyName);
    }
}
