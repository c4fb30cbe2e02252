/*
 * Builds the list of change request status choices from the field definition of the Status field.
 * Each item text has the custom descriptions applied, and the item's number becomes its Id.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    /// <summary>
    /// The change request statuses as the company's data dictionary names them (the item texts of the Status field
    /// of DOCUMENT.PJD's change request record), with the company's custom descriptions applied.
    /// </summary>
    public class PJDCRChangeRequestAuxiliaryService : IPJDCRChangeRequestAuxiliaryService
    {
        private const string StatusProperty = "Status";

        private readonly IPJChangeRequestRepository _changeRequestRepository;
        private readonly ICustomDescriptionService _customDescriptionService;

        public PJDCRChangeRequestAuxiliaryService(IPJChangeRequestRepository changeRequestRepository, ICustomDescriptionService customDescriptionService)
        {
            _changeRequestRepository = changeRequestRepository ?? throw new ArgumentNullException("changeRequestRepository");
            _customDescriptionService = customDescriptionService ?? throw new ArgumentNullException("customDescriptionService");
        }

        public IList<PJChangeRequestStatusDTO> GetStatusValues()
        {
            var statuses = new List<PJChangeRequestStatusDTO>();
            var fieldDef = _changeRequestRepository.GetFieldDef(StatusProperty);
            // Items are numbered from 1 to NumItems. When there is no field definition, the loop
            // does not run and the list is empty.
            for (int i = 1; fieldDef != null && i <= fieldDef.NumItems; i++)
            {
                var item = _changeRequestRepository.GetItemAlpha(StatusProperty, i);
                // A missing item is skipped without renumbering, so Ids can have gaps: with
                // NumItems 3 and no item 2, the Ids are 1 and 3.
                if (item == null) continue;
                statuses.Add(new PJChangeRequestStatusDTO { Id = i, Description = item.Value.ApplyCustomDescriptions(_customDescriptionService) });
            }
            return statuses;
        }
    }
}
