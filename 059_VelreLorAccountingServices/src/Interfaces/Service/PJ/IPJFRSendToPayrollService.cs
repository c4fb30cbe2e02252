/*
 * Contract for sending a field report's payroll time for a period, where the begin date may be
 * null. It also has a separate PreTransaction step.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    public interface IPJFRSendToPayrollService
    {
        IEnumerable<PJFRPayrollTimeFull> SendToPayroll(double fieldReportIndex, DateTime? periodBeginDate, DateTime periodEndDate);
        void PreTransaction();
    }
}
