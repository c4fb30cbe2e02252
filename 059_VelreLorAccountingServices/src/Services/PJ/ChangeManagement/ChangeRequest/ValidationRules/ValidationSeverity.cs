/*
 * Defines three severity levels; by default Critical is 0, Error 1 and Warning 2.
 */
namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.ValidationRules
{
    public enum ValidationSeverity
    {
        Critical,
        Error,
        Warning
    }
}
