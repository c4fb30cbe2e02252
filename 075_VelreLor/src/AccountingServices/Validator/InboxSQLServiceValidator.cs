/*
 * Checks inbox requests before the inbox SQL service acts on them, throwing ValidationException
 * with a formatted message for the first rule that fails. The methods keep no state and do not
 * depend on one another. ValidateSaveInboxItemRequest checks only the shape of an incoming item.
 * ValidateSaveInboxItem compares that item with the stored row and throws ConcurrencyException
 * when the stored copy has changed since it was read.
 */
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Logging;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingSQLRepositories.DTO;
using Sage.GeneratedORM.Common;
using System;
using System.Collections;
using System.Globalization;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// Inbox SQL Service Validator
    /// </summary>
    public class InboxSQLServiceValidator : IInboxSQLServiceValidator
    {
        /// <summary>
        /// Validate delete inbox item request
        /// </summary>
        /// <param name="id"></param>
        public void ValidateDeleteInboxItemRequest(Guid id)
        {
            // Only the empty Guid is rejected; whether an item with this id exists is not checked
            // here.
            if (id == Guid.Empty)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Inbox item id"));
            }
        }

        /// <summary>
        /// Validate Delete Inbox Item Status
        /// </summary>
        /// <param name="status"></param>
        /// <exception cref="ValidationException"></exception>
        public void ValidateDeleteInboxItemStatus(string status)
        {
            // A null or empty status skips parsing entirely and counts as valid.
            if (!string.IsNullOrEmpty(status))
            {
                try
                {
                    // Enum.Parse is case-sensitive here and its result is discarded; only whether
                    // it throws matters, and whitespace-only text also fails.
                    System.Enum.Parse(typeof(InboxItemStatus), status);
                }
                catch (Exception)
                {
                    // The caught exception is dropped, so callers see only the generic delete
                    // message and not the parse detail.
                    throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, ValidationMessages.InvalidInboxItemDelete));
                }
            }
        }

        /// <summary>
        /// Validate inbox List Request
        /// </summary>
        /// <param name="request"></param>
        /// <exception cref="ValidationException"></exception>
        public void ValidateGetInboxListRequest(InboxListSearchDTO request)
        {
            // Checks run in order and stop at the first failure, so a request with both a bad view
            // mode and a negative Skip reports only the view mode.
            if (request == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(InboxListSearchDTO)));
            }
            if (string.IsNullOrEmpty(request.ViewMode))
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "View Mode"));
            }
            // The comparison is case-insensitive through ToUpperInvariant, so "today" or
            // "Last7Days" pass, while "LAST 7 DAYS" with spaces fails.
            if (request.ViewMode?.ToUpperInvariant() != "ALL"
                && request.ViewMode?.ToUpperInvariant() != "TODAY"
                && request.ViewMode?.ToUpperInvariant() != "LAST7DAYS"
                && request.ViewMode?.ToUpperInvariant() != "LAST30DAYS")
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "View Mode"));
            }
            // Zero is allowed for both Skip and Take; only negative values fail.
            if (request.Skip < 0)
            {
                throw new ValidationException(string.Format(
                    CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Skip"));
            }
            if (request.Take < 0)
            {
                throw new ValidationException(string.Format(
                    CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Take"));
            }
            // Only the two named directions pass; any other value of the type is rejected.
            if (request.SortDirection != AccountingCore.DTO.SortDirection.Ascending && request.SortDirection != AccountingCore.DTO.SortDirection.Descending)
            {
                throw new ValidationException(string.Format(
                    CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Sort Direction"));
            }
        }

        /// <summary>
        /// Validate save inbox item request
        /// </summary>
        /// <param name="inboxItemDTO"></param>
        public void ValidateSaveInboxItemRequest(InboxItemDTO inboxItemDTO)
        {
            if (inboxItemDTO == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(InboxItemDTO)));
            }
            // Name must be non-empty, but a name made only of spaces passes this check.
            if (string.IsNullOrEmpty(inboxItemDTO.Name))
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "Name"));
            }
            // A 50-character name passes and a 51-character name fails.
            if (inboxItemDTO.Name.Length > 50)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Name should not exceed 50 characters."));
            }
            // Description is optional; when present, up to 1000 characters are allowed.
            if (!string.IsNullOrEmpty(inboxItemDTO.Description) && inboxItemDTO.Description.Length > 1000)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Description should not exceed 1000 characters."));
            }
            // Status is turned into text and parsed back as InboxItemStatus; the parsed value is
            // unused and only success matters.
            if(!Enum.TryParse(inboxItemDTO.Status.ToString(), out InboxItemStatus inboxItemStatus))
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Status"));
            }
        }

        /// <summary>
        /// Validate Save Inbox Item
        /// </summary>
        /// <param name="inboxItemDTO"></param>
        /// <param name="originalInboxItem"></param>
        public void ValidateSaveInboxItem(InboxItemDTO inboxItemDTO, InboxItem originalInboxItem)
        {
            // When there is no stored item, nothing is compared. StructuralEqualityComparer
            // compares the two row versions element by element, so separately fetched arrays with
            // the same bytes count as equal.
            if (originalInboxItem != null && !StructuralComparisons.StructuralEqualityComparer.Equals(inboxItemDTO.RowVersion, originalInboxItem._RowVersion))
            {
                // The mismatch is logged before the exception is thrown, and both messages use the
                // invariant culture, unlike the validation messages above.
                ReportingEventSource.Log.Error(nameof(InboxSQLServiceValidator), nameof(ValidateSaveInboxItem), string.Format(CultureInfo.InvariantCulture, ValidationMessages.RowVersionDiffered, inboxItemDTO?.RowVersion, originalInboxItem?._RowVersion));
                throw new ConcurrencyException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.ConcurrencyGeneric, nameof(InboxItem)));
            }
        }
    }
}
