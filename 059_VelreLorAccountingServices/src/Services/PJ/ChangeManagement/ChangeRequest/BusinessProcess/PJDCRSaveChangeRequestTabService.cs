/*
 * Saves edits from the change request tab onto a change request that is already stored.
 * SaveChangeRequestTab checks the DTO, loads the stored record by its index, and then works inside
 * one transaction. There it copies the number, the descriptive fields, the status and the
 * change-order-request site contacts onto the record, writes it and commits. A data conflict
 * raised during the save becomes a ConcurrencyException whose message names the number the caller
 * sent. The method returns the index the DTO arrived with, not a value read back from storage.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator;
using VelreLor.AccountingServices.Properties;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Globalization;
using System.Linq;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    public class PJDCRSaveChangeRequestTabService : PJDCRChangeRequestServiceBase, IPJDCRSaveChangeRequestTabService
    {
        private readonly IPJDocumentContactRepository _pjDocumentContactRepository;
        private readonly IPJChangeRequestRepository _pjChangeRequestRepository;
        private readonly IPJSectionedNumberService _pjSectionedNumberService;
        private readonly IPervasiveTransactionFactory _pervasiveTransactionFactory;
        private readonly IPJDCRSaveChangeRequestTabServiceValidator _pjdcrSaveChangeRequestTabServiceValidator;
        private readonly IPJDCRChangeRequestContactService _pjdcrChangeRequestContactService;
        private readonly ICustomDescriptionService _customDescriptionService;

        /// <summary>
        /// Every dependency is required, and a null one throws ArgumentNullException naming that
        /// parameter. A bad registration therefore fails when the service is built, not partway
        /// through a save.
        /// </summary>
        public PJDCRSaveChangeRequestTabService(IPJChangeRequestRepository pJChangeRequestRepository,
                                                          IPJSectionedNumberService pJSectionedNumberService,
                                                          IPervasiveTransactionFactory pervasiveTransactionFactory,
                                                          IPJDocumentContactRepository pJDocumentContactRepository,
                                                          IPJDCRSaveChangeRequestTabServiceValidator pJDCRSaveChangeRequestTabServiceValidator,
                                                          IPJDCRChangeRequestContactService pJDCRChangeRequestContactService,
                                                          ICustomDescriptionService customDescriptionService)
        {
            _pjChangeRequestRepository = pJChangeRequestRepository ?? throw new ArgumentNullException(nameof(pJChangeRequestRepository));
            _pjSectionedNumberService = pJSectionedNumberService ?? throw new ArgumentNullException(nameof(pJSectionedNumberService));
            _pervasiveTransactionFactory = pervasiveTransactionFactory ?? throw new ArgumentNullException(nameof(pervasiveTransactionFactory));
            _pjDocumentContactRepository = pJDocumentContactRepository ?? throw new ArgumentNullException(nameof(pJDocumentContactRepository));
            _pjdcrSaveChangeRequestTabServiceValidator = pJDCRSaveChangeRequestTabServiceValidator ?? throw new ArgumentNullException(nameof(pJDCRSaveChangeRequestTabServiceValidator));
            _pjdcrChangeRequestContactService = pJDCRChangeRequestContactService ?? throw new ArgumentNullException(nameof(pJDCRChangeRequestContactService));
            _customDescriptionService = customDescriptionService ?? throw new ArgumentNullException(nameof(customDescriptionService));
        }

        /// <summary>
        /// Saves the change request tab of an existing PJDCRChangeRequest.
        /// </summary>
        /// <returns>The index of the saved change request.</returns>
        public double SaveChangeRequestTab(PJDBaseChangeRequestDTO changeRequestToSave)
        {
            // The null check runs first so the validator is never handed a null DTO.
            NullGuard(changeRequestToSave, nameof(changeRequestToSave));
            _pjdcrSaveChangeRequestTabServiceValidator.Validate(changeRequestToSave);

            // Captured before the try block so that both catch handlers can put it in the
            // concurrency message.
            var crNumberBeforeSave = changeRequestToSave.ChangeRequestNumber;
            // Nothing later reassigns this, so the caller gets back the same index it sent.
            var returnValue = changeRequestToSave.ChangeRequestIndex;

            try
            {
                var key = new PJChangeRequestKey
                {
                    Change_Request_Index = changeRequestToSave.ChangeRequestIndex
                };

                // The stored record is loaded before the transaction is opened. No null check
                // follows, so what happens for an unknown index depends on the repository.
                var savedChangeRequest = _pjChangeRequestRepository.Get(key);

                // Commit is the last statement in this block. An exception from any earlier step
                // leaves the block without Commit being called.
                using (var transaction = _pervasiveTransactionFactory.CreateTransaction())
                {
                    // Only touches the number and its sort key when the number actually differs;
                    // see UpdateNumber.
                    UpdateNumber(changeRequestToSave, savedChangeRequest);

                    savedChangeRequest.Description = changeRequestToSave.Description;
                    savedChangeRequest.Date = changeRequestToSave.Date;
                    savedChangeRequest.Source_Type = changeRequestToSave.Source;
                    savedChangeRequest.Source_Type_Number = changeRequestToSave.SourceNumber;
                    savedChangeRequest.Schedule_Impact = changeRequestToSave.ScheduleImpact;
                    savedChangeRequest.Scope = changeRequestToSave.Scope;
                    // The timestamp is taken from the DTO as the caller holds it, not generated
                    // here.
                    savedChangeRequest.DateTimeStamp = changeRequestToSave.DateTimeStamp;

                    UpdateChangeRequestStatus(savedChangeRequest, changeRequestToSave.Status);

                    // Only contacts whose document type is ChangeRequest and whose display
                    // sequence is ChangeOrderRequestSite are kept. This one list is shared by the
                    // three contact updates below.
                    var documentContacts = _pjDocumentContactRepository.GetContactsByChangeRequest
                        (savedChangeRequest.Change_Request_Index).Where
                        (c => c.Document_Type == PJDocumentContactDocumentTypesEnum.ChangeRequest && c.Display_Sequence == PJDisplayContactSequenceEnum.ChangeOrderRequestSite).ToList();

                    // Updates the To contact, then the Reply-To contact, then the CC contacts, all
                    // against the same filtered list.
                    _pjdcrChangeRequestContactService.UpdateContact(documentContacts, changeRequestToSave, savedChangeRequest, PJDisplayContactNumberEnum.ToContact);
                    _pjdcrChangeRequestContactService.UpdateContact(documentContacts, changeRequestToSave, savedChangeRequest, PJDisplayContactNumberEnum.ReplyToContact);
                    _pjdcrChangeRequestContactService.UpdateCcContacts(documentContacts, changeRequestToSave, savedChangeRequest);
                    // The record is written only after the number, fields, status and contacts are
                    // all set on it.
                    _pjChangeRequestRepository.Update(savedChangeRequest);
                    transaction.Commit();
                }
            }
            catch (TSMarshalDataException exception)
            {
                // Only the data-conflict error code is turned into a ConcurrencyException.
                // ReportConcurrencyError always throws, so the rethrow below is reached only for
                // other error codes, which keep their original stack.
                if (exception.GetErrorCode().Equals(tsErrorCodes.eDataConflictOccurred))
                {
                    ReportConcurrencyError(crNumberBeforeSave);
                }

                throw;
            }
            catch (DataConflictWithObjectException)
            {
                // ReportConcurrencyError throws here as well, so this handler never falls through
                // to the return.
                ReportConcurrencyError(crNumberBeforeSave);
            }

            return returnValue;
        }

        private void UpdateNumber(PJDBaseChangeRequestDTO changeRequestToSave, PJChangeRequest savedChangeOrderRequest)
        {
            // If the stored number is "001.1" and the DTO has "001.2", both Number and
            // Number_Sort_Key are replaced. If the numbers are equal, the stored sort key is left
            // untouched.
            if (!savedChangeOrderRequest.Number.Equals(changeRequestToSave.ChangeRequestNumber))
            {
                savedChangeOrderRequest.Number = changeRequestToSave.ChangeRequestNumber;
                // The sort key comes from the sectioned number service, so that ordering follows
                // that service's rules for the new number.
                savedChangeOrderRequest.Number_Sort_Key = _pjSectionedNumberService.SortKey(changeRequestToSave.ChangeRequestNumber);
            }
        }

        /// <summary>
        /// Throws ArgumentNullException carrying the given parameter name; non-null values pass
        /// through unchanged.
        /// </summary>
        private static void NullGuard(object parameter, string name)
        {
            if (parameter is null)
            {
                throw new ArgumentNullException(name);
            }
        }

        private void ReportConcurrencyError(string crNumber)
        {
            // The number is formatted with the invariant culture, and then custom descriptions are
            // applied to the finished message.
            var validationMessage = string.Format(CultureInfo.InvariantCulture, ValidationMessages.CRConcurrencyError, crNumber).ApplyCustomDescriptions(_customDescriptionService);
            // Always throws, so callers of this method never continue past the call.
            throw new ConcurrencyException(validationMessage);
        }
    }
}
