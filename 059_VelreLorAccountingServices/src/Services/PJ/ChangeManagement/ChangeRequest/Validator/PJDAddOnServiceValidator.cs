/*
 * Validates requests to save or delete a change request's add-on grid lines before anything is
 * written. Both validation methods load the records they name through the two repositories. They
 * throw when the add-on index or type is out of range, a record is missing, or a stored
 * DateTimeStamp differs from the one the client sent, which is how saves made since the client's
 * read are caught. A delete finds its change request through the add-on itself. A save checks the
 * change request first and then, for an existing add-on, that the add-on belongs to that change
 * request.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator;
using VelreLor.AccountingServices.Properties;
using System;
using System.Globalization;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.Validator
{
    /// <summary>
    /// Checks add-on grid line saves and deletes: the change request and add-on exist, and neither was saved since
    /// the client read them.
    /// </summary>
    public class PJDAddOnServiceValidator : IPJDAddOnServiceValidator
    {
        private readonly IPJChangeRequestRepository _pjChangeRequestRepository;
        private readonly IPJDAddOnRepository _pjdAddOnRepository;
        private readonly ICustomDescriptionService _customDescriptionService;

        public PJDAddOnServiceValidator(IPJChangeRequestRepository pjChangeRequestRepository, IPJDAddOnRepository pjdAddOnRepository,
            ICustomDescriptionService customDescriptionService)
        {
            _pjChangeRequestRepository = pjChangeRequestRepository ?? throw new ArgumentNullException(nameof(pjChangeRequestRepository));
            _pjdAddOnRepository = pjdAddOnRepository ?? throw new ArgumentNullException(nameof(pjdAddOnRepository));
            _customDescriptionService = customDescriptionService ?? throw new ArgumentNullException(nameof(customDescriptionService));
        }

        /// <summary>
        /// Returns the change request that owns the add-on. It is found through the add-on's own
        /// Change_Request_Index, and only the request's ChangeRequestDateTimeStamp is compared
        /// against it.
        /// </summary>
        public PJChangeRequest ValidateDeleteAddOnGridLineRequest(PJCRDeleteAddOnDTO request)
        {
            if (request == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(request)));
            }
            // The add-on is checked first because its record supplies the change request index
            // used next.
            var addOn = GetAddOn(request.AddOnIndex, request.AddOnDateTimeStamp);
            return GetChangeRequest(addOn.Change_Request_Index, request.ChangeRequestDateTimeStamp);
        }

        public void ValidateSaveAddOnGridLineRequest(PJDCRAddOnGridLineDTO request)
        {
            if (request == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(request)));
            }
            // Type must lie between the Percentage and SubTotal values of ChangeRequestAddOnType
            // inclusive, compared as shorts. A value outside that range throws before any
            // repository read.
            if (request.Type < (short)ChangeRequestAddOnType.Percentage || request.Type > (short)ChangeRequestAddOnType.SubTotal)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidGeneric, "Add-on Type"));
            }
            // The return value is discarded; the call is made only for its existence and timestamp
            // checks, which throw on failure.
            GetChangeRequest(request.Change_Request_Index, request.CR_DateTimeStamp);
            // Zero marks a new add-on line.
            if (request.Addon_Index != 0)
            {
                var addOn = GetAddOn(request.Addon_Index, request.AddOn_DateTimeStamp);
                // Stops a line from being saved under one change request while the add-on it names
                // belongs to another.
                if (addOn.Change_Request_Index != request.Change_Request_Index)
                {
                    throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidGeneric, "Add-on Index"));
                }
            }
        }

        public string UserFacingErrorMessage(string message)
        {
            return message.ApplyCustomDescriptions(_customDescriptionService);
        }

        private PJDAddOn GetAddOn(double addOnIndex, DateTime dateTimeStamp)
        {
            // Rejects zero, negatives and fractions below one before the lookup.
            if (addOnIndex < 1)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidGeneric, "Add-on Index"));
            }
            var addOn = _pjdAddOnRepository.Get(new PJDAddOnKey { Addon_Index = addOnIndex });
            if (addOn == null)
            {
                throw new ItemNotFoundException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExist, "Add-on " + addOnIndex.ToString(CultureInfo.InvariantCulture)));
            }
            // An exact DateTime comparison: any difference, even of one tick, counts as a
            // concurrent save.
            if (addOn.DateTimeStamp != dateTimeStamp)
            {
                throw new ConcurrencyException(ValidationMessages.AddOnConcurrencyError);
            }
            return addOn;
        }

        private PJChangeRequest GetChangeRequest(double changeRequestIndex, DateTime dateTimeStamp)
        {
            var changeRequest = _pjChangeRequestRepository.Get(new PJChangeRequestKey { Change_Request_Index = changeRequestIndex });
            if (changeRequest == null)
            {
                // A missing change request raises ValidationException, unlike a missing add-on,
                // which raises ItemNotFoundException. Its text also goes through
                // UserFacingErrorMessage.
                throw new ValidationException(UserFacingErrorMessage(string.Format(CultureInfo.InvariantCulture, ValidationMessages.ChangeRequestNotFound, changeRequestIndex)));
            }
            if (changeRequest.DateTimeStamp != dateTimeStamp)
            {
                // Names the change request by Number, or by its index when Number is null or
                // empty; for example, index 42 with no Number puts 42 in the message.
                throw new ConcurrencyException(UserFacingErrorMessage(string.Format(CultureInfo.InvariantCulture, ValidationMessages.CRConcurrencyError,
                    string.IsNullOrEmpty(changeRequest.Number) ? changeRequest.Change_Request_Index.ToString(CultureInfo.InvariantCulture) : changeRequest.Number)));
            }
            return changeRequest;
        }
    }
}
