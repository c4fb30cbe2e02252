using System;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    /// <summary>
    /// Makes the payroll interface transaction of a field report's payroll time entry.
    /// </summary>
    public interface IPJFRSendToPayrollMapper
    {
        PRTransaction ToPRTransaction(PJFRPayrollTimeFull entity, DateTime? periodBeginDate, DateTime periodEndDate);
    }
}
