/*
 * Holds one error key plus a list of per-property validation results; both start null, because the
 * empty constructor sets nothing.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Exceptions
{
    public class ExternalMetadataValidation
    {
        public ExternalMetadataValidation()
        {
        }
        private string errorKey;
        public string ErrorKey { get { return errorKey; } set { errorKey = value; } }
        private List<PropertyValidation> validationErrors;
        public List<PropertyValidation> ValidationErrors { get { return validationErrors; } set { validationErrors = value; } }
    }
}
