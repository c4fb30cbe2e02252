using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.TimeEntryServices.Helper
{
    /// <summary>
    /// To convert lookup data to NamedFileReturnDTO
    /// </summary>
    public interface INamedFilesLookupDataMapper
    {
        /// <summary>
        /// Converts a list of NamedFileReturnDTO to a list of TimeEntryNamedFileReturnDTO
        /// </summary>
        /// <param name="list"> list of NamedFileReturnDTO</param>
        /// <returns>Converted list of TimeEntryNamedFileReturnDTO</returns>
        IEnumerable<TimeEntryNamedFileReturnDTO> MapToList(IEnumerable<NamedFileReturnDTO> list);
    }
}
