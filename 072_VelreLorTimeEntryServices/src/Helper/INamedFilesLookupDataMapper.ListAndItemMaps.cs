/*
 * Declares mapping of NamedFileReturnDTO values to TimeEntryNamedFileReturnDTO, either one item at
 * a time or a whole sequence.
 */
using VelreLor.AccountingCore.DTO;
using System.Collections.Generic;

namespace VelreLor.TimeEntryServices.Helper
{
    public interface INamedFilesLookupDataMapper
    {
        IEnumerable<TimeEntryNamedFileReturnDTO> MapToList(IEnumerable<NamedFileReturnDTO> list);
        TimeEntryNamedFileReturnDTO Map(NamedFileReturnDTO dto);
    }
}
