using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Properties;
using System;
using System.Collections.Generic;

namespace VelreLor.TimeEntryServices.Helper
{
    /// <summary>
    /// To convert lookup data to NamedFileReturnDTO
    /// </summary>
    public class NamedFilesLookupDataMapper : INamedFilesLookupDataMapper
    {
        /// <summary>
        /// Converts a list of NamedFileReturnDTO to a list of TimeEntryNamedFileReturnDTO
        /// </summary>
        /// <param name="list"> list of NamedFileReturnDTO</param>
        /// <returns>Converted list of TimeEntryNamedFileReturnDTO</returns>
        public IEnumerable<TimeEntryNamedFileReturnDTO> MapToList(IEnumerable<NamedFileReturnDTO> list)
        {
            if (list == null)
            {
                // A null list throws, while an empty one gives an empty result.
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            var entityList = new List<TimeEntryNamedFileReturnDTO>();

            var enumerator = list.GetEnumerator();
            while (enumerator != null && enumerator.MoveNext())
            {
                // Each element goes through Map, so a null element throws.
                var dto = Map(enumerator.Current);
                entityList.Add(dto);
            }
            return entityList;
        }

        /// <summary>
        /// Converts NamedFileReturnDTO to TimeEntryNamedFileReturnDTO
        /// </summary>
        /// <param name="dto"> NamedFileReturnDTO to convert</param>
        /// <returns>Converted TimeEntryNamedFileReturnDTO</returns>
        public TimeEntryNamedFileReturnDTO Map(NamedFileReturnDTO dto)
        {
            if (dto == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            var entityDTO = new TimeEntryNamedFileReturnDTO
            {
                FileCode = (AccountingCore.Enums.FileCode)(int)dto.FileCode,
                FileName = dto.FileName,
                FileExtension = dto.FileExtension
            };
            return entityDTO;
        }
    }
}
