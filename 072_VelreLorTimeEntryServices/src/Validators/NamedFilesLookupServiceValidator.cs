/*
 * Checks a named file lookup request, logging each failure through DppApiEventSource under this
 * class and method name before throwing, so the event log carries the same message as the
 * exception.
 */
using System;

using VelreLor.AccountingCore.DTO;

using VelreLor.TimeEntryServices.Interfaces.Validators;
using VelreLor.TimeEntryServices.Logging;

using Resources = VelreLor.AccountingCore.Properties.ValidationMessages;

namespace VelreLor.TimeEntryServices.Validators
{
    public class NamedFilesLookupServiceValidator : INamedFilesLookupServiceValidator
    {
        public void ValidateList(TimeEntryNamedFileDTO dto)
        {
            if (dto == null)
            {
                DppApiEventSource.Log.Error("NamedFilesLookupServiceValidator", "ValidateList", Resources.PassedArgumentNull);
                throw new ArgumentNullException(Resources.PassedArgumentNull);
            }

            if (string.IsNullOrEmpty(dto.FileExtension))
            {
                DppApiEventSource.Log.Error("NamedFilesLookupServiceValidator", "ValidateList", Resources.FileExtensionCannotBeEmpty);
                // An empty extension is reported as ArgumentNullException, the same type as a null
                // request.
                throw new ArgumentNullException(Resources.FileExtensionCannotBeEmpty);
            }
        }
    }
}
