/*
 * Converts field report data in both directions between accounting entities and API DTOs, with no
 * state shared between calls. The two read methods take the same wrapper, reject it when it or its
 * inner FieldReport is missing, and copy the same set of values into a summary or a full response
 * type. The save method goes the other way: it turns a request into a save wrapper, making a
 * contact key only when a PreparedBy ID is present.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.DppApi.DTO.FieldReports;
using VelreLor.DppApi.DTO.FieldReports.GetResponse;

namespace VelreLor.DppApi.DTO.Mappers
{
    public static class PJFFieldReportMapperExtensions
    {
        /// <summary>
        /// Converts <see cref="PJFRFieldReportFull"/> into GetResponse Dto <see cref="PJFFieldReportGetResponseDTO"/>.
        /// </summary>
        /// <param name="fieldReportFull">Entity to convert.</param>
        /// <returns>GetResponse DTO.</returns>
        public static PJFFieldReportGetResponseDTO ToFieldReportGet(this PJFRFieldReportFull fieldReportFull)
        {
            // The null-conditional check covers both a null wrapper and a wrapper whose
            // FieldReport is null, so either case ends here.
            if (fieldReportFull?.FieldReport == null)
            {
                // Callers get null rather than an exception and must check for it before using the
                // DTO.
                return null;
            }

            // PreparedBy is null when the wrapper has no PreparedBy contact, but PJDocumentContact
            // is dereferenced without a check, so it must be set whenever PreparedBy is.
            return new PJFFieldReportGetResponseDTO()
            {
                Date = fieldReportFull.FieldReport.Date,
                DateTimeStamp = fieldReportFull.FieldReport.DateTimeStamp,
                Description = fieldReportFull.FieldReport.Description,
                FieldReportIndex = (long) fieldReportFull.FieldReport.Field_Report_Index,
                FieldReportType = fieldReportFull.FieldReport.FR_Type,
                IsFinalized = fieldReportFull.FieldReport.Finalized,
                JcJob = fieldReportFull.FieldReport.Job,
                Number = fieldReportFull.FieldReport.Number,
                PreparedBy = fieldReportFull.PreparedBy?.PJDocumentContact.Contact_ID
            };
        }

        /// <summary>
        /// Converts SaveRequest Dto <see cref="PJFFieldReportSaveRequestDTO"/> into entity <see cref="PJFRFieldReportSave"/>.
        /// </summary>
        /// <param name="fieldReportSaveRequestDto">DTO to convert.</param>
        /// <returns>Save entity.</returns>
        public static PJFRFieldReportSave ToFieldReportSave(this PJFFieldReportSaveRequestDTO fieldReportSaveRequestDto)
        {
            // A null request yields a null save entity rather than an empty one.
            if (fieldReportSaveRequestDto == null)
            {
                return null;
            }

            // A blank or whitespace-only PreparedBy, such as "  ", becomes a null contact instead
            // of a key with an empty ID. The index and DateTimeStamp are copied unchanged from the
            // request. IsFinalized is not set from the request here.
            return new PJFRFieldReportSave()
            {
                PreparedBy = string.IsNullOrWhiteSpace(fieldReportSaveRequestDto.PreparedBy)
                    ? null
                    : new ABContactKey
                    {
                        Contact_ID = fieldReportSaveRequestDto.PreparedBy
                    },
                FieldReport = new PJFRFieldReport
                {
                    Job = fieldReportSaveRequestDto.JcJob,
                    Description = fieldReportSaveRequestDto.Description,
                    Date = fieldReportSaveRequestDto.Date,
                    FR_Type = fieldReportSaveRequestDto.FieldReportType,
                    Number = fieldReportSaveRequestDto.Number,
                    Field_Report_Index = fieldReportSaveRequestDto.FieldReportIndex,
                    DateTimeStamp = fieldReportSaveRequestDto.DateTimeStamp
                },
            };
        }

        /// <summary>
        /// Converts <see cref="PJFRFieldReportFull"/> into GetResponse Dto <see cref="PJFFieldReportGetResponseFullDTO"/>.
        /// </summary>
        /// <param name="fieldReportFull">Entity to convert.</param>
        /// <returns>GetResponse DTO.</returns>
        public static PJFFieldReportGetResponseFullDTO ToFieldReportGetFull(this PJFRFieldReportFull fieldReportFull)
        {
            // Uses the same null rule as ToFieldReportGet, so both read paths accept and reject
            // the same inputs.
            if (fieldReportFull?.FieldReport == null)
            {
                return null;
            }

            // Assigns exactly the values ToFieldReportGet assigns; any other property on the full
            // DTO keeps its default from this method.
            return new PJFFieldReportGetResponseFullDTO
            {
                Date = fieldReportFull.FieldReport.Date,
                DateTimeStamp = fieldReportFull.FieldReport.DateTimeStamp,
                Description = fieldReportFull.FieldReport.Description,
                FieldReportIndex = (long) fieldReportFull.FieldReport.Field_Report_Index,
                FieldReportType = fieldReportFull.FieldReport.FR_Type,
                IsFinalized = fieldReportFull.FieldReport.Finalized,
                JcJob = fieldReportFull.FieldReport.Job,
                Number = fieldReportFull.FieldReport.Number,
                PreparedBy = fieldReportFull.PreparedBy?.PJDocumentContact.Contact_ID,
            };
        }
    }
}
