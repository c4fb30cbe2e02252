using System.Collections.Generic;

using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// INamedFilesRepository 
    /// <remarks>
    /// This custom Repository handles getting a list of named file based on a Description
    /// </remarks>
    /// </summary>
    public interface INamedFilesRepository
    {
        /// <summary>
        /// Returns a list of all named filed based on the Description
        /// </summary>
        IEnumerable<NamedFileReturnDTO> GetList(TimeEntryNamedFileDTO dto);
    }
}
