/*
 * Declares a void entry date check given nullable period dates, job and employee.
 */
using System;

namespace VelreLor.AccountingServices.PR.Interfaces
{
    public interface IPRDateValidator
    {
        void ValidateDate(DateTime? entryDate, DateTime? periodEndDate, DateTime? periodBeginDate, string job, string employee);
    }
}
