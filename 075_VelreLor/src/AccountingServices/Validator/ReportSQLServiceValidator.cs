/*
 * Checks report requests before they reach the repository. Most methods throw ValidationException
 * on the first problem, while ValidateGet collects every message and returns them. Save checks for
 * required fields, length limits and an attachment id. List validation limits the view mode to
 * four values. Delete compares the caller's row version with the stored report's and throws
 * ConcurrencyException when they differ. Only the delete check reads from the repository supplied
 * to the constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingSQLRepositories.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// Report SQL validator
    /// </summary>
    public class ReportSQLServiceValidator : IReportSQLServiceValidator
    {
        /// <summary>
        /// Used only by ValidateDelete to load the stored report; the constructor requires it to be
        /// non-null.
        /// </summary>
        private readonly IReportSQLRepository _reportSqlRepository;

        /// <summary>
        /// Constructor
        /// </summary>
        public ReportSQLServiceValidator(IReportSQLRepository reportSqlRepository)
        {
            if (reportSqlRepository == null) throw new ArgumentNullException(nameof(reportSqlRepository));
            _reportSqlRepository = reportSqlRepository;
        }

        /// <summary>
        /// Validate for Report save
        /// </summary>
        public void ValidateSave(ReportDefinition request)
        {
            // Checks run in order and the first failure throws, so a 51-character name is reported
            // even when AttachmentId is also missing.
            if (request == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "ReportDefinition"));
            }
            // A name that is empty or only whitespace counts as missing.
            if (string.IsNullOrWhiteSpace(request.Name))
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "Name"));
            }
            // A name of exactly 50 characters passes; 51 fails.
            if (request.Name.Length > 50)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, "Report name should not exceed 50 characters."));
            }
            // A null Description passes, because ?. yields null and comparing null with 500 is
            // false; 500 characters pass and 501 fail. Instructions below follows the same rule.
            if (request.Description?.Length > 500)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, "File name should not exceed 500 characters."));
            }
            if (request.Instructions?.Length > 500)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, "Instructions should not exceed 500 characters."));
            }
            // Checked last, so length errors are reported before a missing attachment.
            if (!request.AttachmentId.HasValue)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "AttachmentId"));
            }
        }

        /// <summary>
        /// Validation for get Report list
        /// </summary>
        public IEnumerable<string> ValidateGet(ReportListDTO request)
        {
            // This method never throws; an empty list returned to the caller means the request is
            // valid.
            var messages = new List<string>();

            if (request == null) messages.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "RFIListDTO"));
            else
            {
                // Zero is allowed for Skip and Take; only negatives are reported. Every failing
                // check adds its own message.
                if (request.Skip < 0) messages.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Skip"));
                if (request.Take < 0) messages.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Take"));
                // Any SortDirection value outside the two named members, such as one cast from an
                // integer, is reported.
                if (request.SortDirection != SortDirection.Ascending && request.SortDirection != SortDirection.Descending) messages.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Sort Direction"));
            }

            return messages;
        }

        /// <summary>
        /// Validate for report delete 
        /// </summary>
        public void ValidateDelete(ReportDeleteDTO dto)
        {
            if (dto == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "ReportDeleteDTO"));
            }
            if (dto.Id == Guid.Empty)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "Id"));
            }
            // RowVersion is needed for the concurrency comparison further down.
            if (dto.RowVersion == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "RowVersion"));
            }
            // The repository lookup happens only after the checks on the request itself pass.
            var serverReport = _reportSqlRepository.GetReportById(dto.Id);
            if (serverReport == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, "This report has already been deleted or cannot be found."));
            }
            // StructuralEqualityComparer compares the two row versions element by element rather
            // than by reference, so a copy sent by the client matches when its contents equal the
            // stored value.
            if (!StructuralComparisons.StructuralEqualityComparer.Equals(dto.RowVersion, serverReport.RowVersion))
            {
                throw new ConcurrencyException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.ConcurrencyGeneric, "Report"));
            }
        }

        /// <summary>
        /// Validate for report list dto
        /// </summary>
        public void ValidateGetReportList(ReportListDTO request)
        {
            if (request == null)
            {
                throw new ValidationException(
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "ReportListDTO"));
            }

            // ToUpperInvariant makes the match case-insensitive, so "grouped" passes. A null
            // ViewMode makes every comparison null != "...", which is true, so it is rejected.
            if (request.ViewMode?.ToUpperInvariant() != "GROUPED" &&
                request.ViewMode?.ToUpperInvariant() != "ALLREPORTS" &&
                request.ViewMode?.ToUpperInvariant() != "UNASSIGNED" &&
                request.ViewMode?.ToUpperInvariant() != "FAVORITES")
            {
                throw new ValidationException(
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "View Mode"));
            }
        }

        /// <summary>
        /// Validate for report get by Id
        /// </summary>
        public void ValidateGetById(Guid id)
        {
            // Guid.Empty is treated as a missing id and reported as null.
            if (id == Guid.Empty)
            {
                throw new ValidationException(
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "_Id"));
            }
        }
    }
}
