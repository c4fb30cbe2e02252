using System;
using MelsaLor.Core;
using MelsaLor.Framework.Constants;

namespace MelsaLor.Logic
{
    /// <summary>
    /// Keeps the report designer's function lists in step with the user-defined field functions.
    /// </summary>
    internal class CustomFunctionGetorLogicalDesigner
    {
        /// <summary>
        /// Drops the tenant's cached field-property function list, which holds the user-defined
        /// functions, so it is built again from the functions read now.
        /// </summary>
        public void RefreshFunctionsForFieldProperty(Guid? tenantId)
        {
            AppCache.Instance.RemoveFunctionsByAllDataTypes(ReportFunctionMode.FieldProperty, tenantId);
        }
    }
}
