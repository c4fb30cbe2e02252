/*
 * Declares the change request queries: a filtered list, an unapproved count per job, a check on
 * whether a number is taken, an existence test, document contacts, add-on lines and price/cost
 * estimate views. Document and change request indexes are passed as double.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess
{
    public interface IPJChangeRequestSQLService
    {
        PJD_DOCUMENT__CHANGE_REQUEST_Thin.EnhancedList GetChangeRequests(
            PJChangeRequestListDTO selectProperties);
        long GetUnapprovedCount(string job);
        PJChangeRequestExistingNumberOutputDTO CheckIfNumberExist(PJChangeRequestExistingNumberDTO request);
        bool Exists(double crIndex);
        IEnumerable<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> GetContactRecordsByID(double documentIndex);
        PJD_DOCUMENT__ADDON_ChangeRequestListView.EnhancedList
            GetChangeRequestAddOns(PJCRPriceCostEstimateListDTO selectProperties);

        /// <summary>
        /// Takes no filter, unlike the two list queries above, which each take a DTO of select
        /// properties.
        /// </summary>
        IEnumerable<PriceCostEstimateViewDTO> GetAllPriceCostEstimateViews();
    }
}
