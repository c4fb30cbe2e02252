using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.Service.PJ;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    /// A payroll time entry becomes one time transaction for its employee and pay ID on the field report's job, dated
    /// on the entry's date or else the period's end; payroll's prefill fills in rates and the rest.
    /// </summary>
    public class PJFRSendToPayrollMapper : IPJFRSendToPayrollMapper
    {
        public PRTransaction ToPRTransaction(PJFRPayrollTimeFull entity, DateTime? periodBeginDate, DateTime periodEndDate)
        {
            var time = entity.PayrollTime;
            return new PRTransaction
            {
                Employee = time.PR_Employee_ID,
                PayID = time.Payroll_Pay_ID,
                Units = time.Units_of_Work,
                Date = time.Payroll_Date ?? periodEndDate,
                Job = entity.FieldReportParentContext?.Job,
                Extra = time.Extra,
                CostCode = time.Cost_Code,
                Category = time.Category,
                PeriodBeginDate = periodBeginDate,
                PeriodEndDate = periodEndDate
            };
        }
    }
}
