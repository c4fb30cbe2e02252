/*
 * Declares a void check of a nullable period end date.
 */
using System;

namespace VelreLor.AccountingServices.PR.Interfaces
{
    public interface IPRPeriodEndDateValidator
    {
        void ValidatePeriodEndDate(DateTime? periodEndDate);
    }
}
