/*
 * Declares extra checks for existence, tracking of extras for a job and saving, plus
 * IJCValidator's concurrency check.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.JC.Validator
{
    public interface IJCExtraServiceValidator : IJCValidator<JCMExtra, JCMExtraKey>
    {
        IEnumerable<string> Exists(string job, string extra);

        string ValidateTrackingExtras(string job);

        void ValidateSave(JCMExtraKey key);
    }
}
