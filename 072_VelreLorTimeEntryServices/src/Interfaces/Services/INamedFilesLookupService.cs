/*
 * Declares a lookup that returns a sequence of named file results for a TimeEntryNamedFileDTO.
 */
using VelreLor.AccountingCore.DTO;
using System.Collections.Generic;

namespace VelreLor.TimeEntryServices.Interfaces.Services
{
    public interface INamedFilesLookupService
    {
        IEnumerable<TimeEntryNamedFileReturnDTO> GetList(TimeEntryNamedFileDTO dto);
    }
}
