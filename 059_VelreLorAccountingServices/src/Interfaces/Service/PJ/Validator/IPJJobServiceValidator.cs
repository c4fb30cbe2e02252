/*
 * Extends the base add, get and update checks for jobs with a key existence check that also
 * returns strings.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJJobServiceValidator : IPJValidator<PJJob, PJJobKey>
    {
        IEnumerable<string> Exists(PJJobKey key);
    }
}
