/*
 * Collects messages for a drawing log list request instead of throwing, so a request with negative
 * skip, negative take and an unknown sort direction returns all three messages.
 */
using System.Collections.Generic;
using System.Globalization;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// Checks a drawing log list request: it is given, and its paging and sort direction are valid.
    /// </summary>
    public class PJDrawingLogSQLServiceValidator : IPJDrawingLogSQLServiceValidator
    {
        public IEnumerable<string> ValidateGetList(DrawingLogListDTO request)
        {
            var errors = new List<string>();
            // A null request returns one message at once, before any property is read.
            if (request == null)
            {
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(DrawingLogListDTO)));
                return errors;
            }
            if (request.Skip < 0)
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Skip"));
            if (request.Take < 0)
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Take"));
            // Values cast from integers outside the two named directions are rejected here too.
            if (request.SortDirection != SortDirection.Ascending && request.SortDirection != SortDirection.Descending)
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Sort Direction"));
            return errors;
        }
    }
}
