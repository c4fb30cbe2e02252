namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.ValidationRules
{
    /// <summary>
    /// Class to wrap <see cref="ValidationRule"/> output within.
    /// Also it allows multiple status representation.
    /// </summary>
    public class ValidationResult
    {
        /// <summary>
        /// Gets or sets the severity (success, failure, warning) of executed rule.
        /// </summary>
        public ValidationSeverity Severity { get; set; }

        /// <summary>
        /// Gets or sets the message corresponding to rule status.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Shorthand used by the rules. A passing rule returns null rather than a success result.
        /// </summary>
        public static ValidationResult Error(string message) => new ValidationResult { Severity = ValidationSeverity.Error, Message = message };
    }
}
