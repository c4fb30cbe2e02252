/*
 * Operation result carrying a LicenseStatus, declared as a public field.
 */
using MelsaLor.Framework.Models;

namespace MelsaLor.API.Results
{
    public class LicenseStatusResult : OperationResult
    {
        public LicenseStatus LicenseStatus;
    }
}
