/*
 * Turns a generic delete request into the DTO for deleting a field-report observation, passing the
 * index as ObservationIndex and the timestamp as FieldReportDateTimeStamp, and returns null for a
 * null request.
 */
using System;

namespace VelreLor.DppApi.DTO.Mappers
{
    using AccountingCore.DTO;

    public static class PJExtensions
    {
        public static PJFObservationDeleteDTO ToPJFObservationDeleteDTO(this PJDeleteRequestDTO pjDeleteRequestDto)
        {
            if (pjDeleteRequestDto == null)
            {
                return null;
            }

            return new PJFObservationDeleteDTO()
            {
                ObservationIndex = pjDeleteRequestDto.Index,
                FieldReportDateTimeStamp = pjDeleteRequestDto.DateTimeStamp,
            };
        }
    }
}
