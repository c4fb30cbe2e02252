using MelsaLor.Framework.Models.ImportManagement.External;
using System.Collections.Generic;

namespace MelsaLor.Logic.Contracts.External
{
    /// <summary>
    /// Entry point for importing settings from outside the system. Returns one response per
    /// imported item rather than a single flag, so partial success can be reported.
    /// </summary>
    public interface IExternalImportManagementLogic
    {
        /// <summary>
        /// Imports the specified external setting entity.
        /// </summary>
        /// <param name="externalImportRequest">The external setting entity.</param>
        /// <returns></returns>
        List<ExternalImportResponse> Import(ExternalImportRequest externalImportRequest);
    }
}
