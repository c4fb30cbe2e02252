/*
 * Converts job-cost extras into time-entry extras response DTOs. Location and identity fields are
 * copied, and the short status code is turned into text by the injected status helper.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Properties;
using System;

namespace VelreLor.TimeEntryServices.Helper
{
    /// <summary>
    /// Convert Model to TimeEntryExtrasResponseDTO
    /// </summary>
    public class JCMExtrasLookUpDataMapper : LookUpDataMapperBase<JCMExtra, TimeEntryExtrasResponseDTO>, IJCMExtrasLookUpDataMapper
    {
        private readonly IJCMStatusHelper _statusHelper;
        public JCMExtrasLookUpDataMapper(IJCMStatusHelper statusHelper)
        {
            _statusHelper = statusHelper;
        }

        protected override TimeEntryExtrasResponseDTO Map(JCMExtra extra)
        {
            if (extra == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            // With the status helper, status 2 yields "In Progress". Any value other than 1, 2 or
            // 3 throws and stops the enclosing MapToList.
            return new TimeEntryExtrasResponseDTO
            {
                City = extra.City,
                Description = extra.Description,
                Extra = extra.Extra,
                Job = extra.Job,
                State = extra.State,
                Status = _statusHelper.Convert(extra.Status),
                ZIP_Code = extra.ZIPCode
            };
        }
    }
}
