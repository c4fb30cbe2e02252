/*
 * Declares a void check of payroll time entries against a period; only the begin date is nullable.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJFRSendToPayrollServiceValidator
    {
        void ValidateSendToPayroll(IEnumerable<PJFRPayrollTimeFull> entitiesToSend,
            DateTime? periodBeginDate, DateTime periodEndDate);
    }
}
