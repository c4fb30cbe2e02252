using System;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Sends a field report's payroll time to payroll for a period; the begin date may be left out.
    /// </summary>
    public class PJFRSendToPayrollDTO
    {
        public double FieldReportIndex { get; set; }

        public DateTime? PeriodBeginDate { get; set; }

        public DateTime PeriodEndDate { get; set; }
    }
}
