using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.ImportManagement.External;

namespace MelsaLor.Logic.ImportManagement.External
{
    public partial class ExternalImportManagementLogic
    {
        /// <summary>
        /// The checks on the request's file entries for a tenant's import (no global files); true
        /// when they add no error.
        /// </summary>
        private bool ValidateFile(ExternalImportRequest r, ExternalAPIError error)
        {
            if (!r.TenantId.HasValue)
            {
                return true;
            }
            var count = error.Details.Count;
            r.ValidateValidImportObjectWhenHaveTenant(error);
            return error.Details.Count == count;
        }
    }
}
