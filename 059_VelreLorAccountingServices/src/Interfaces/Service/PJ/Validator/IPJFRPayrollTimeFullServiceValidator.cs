/*
 * Narrows the generic observation checks to payroll time, adding a save overload with an
 * isPrefillPrevious flag and a frid-based finalize check returning strings.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJFRPayrollTimeFullServiceValidator : IPJFRObservationServiceValidator<PJFRPayrollTime, PJFRPayrollTimeKey, PJFRPayrollTimeFull>
    {
        void ValidateSave(PJFRPayrollTimeFull fullEntity, bool isPrefillPrevious);
        IEnumerable<string> ValidToFinalize(double frid);
    }
}
