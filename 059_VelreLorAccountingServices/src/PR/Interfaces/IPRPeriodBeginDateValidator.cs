/*
 * Declares a void check of a nullable period begin date.
 */
using System;

namespace VelreLor.AccountingServices.PR.Interfaces
{
    public interface IPRPeriodBeginDateValidator
    {
        void ValidatePeriodBeginDate(DateTime? periodBeginDate);
    }
}
