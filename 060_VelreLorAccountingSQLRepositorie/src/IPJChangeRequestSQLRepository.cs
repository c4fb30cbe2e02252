using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;
using System.Collections.Generic;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Interface for querying the PJD_DOCUMENT__CHANGE_REQUEST, PJD_DOCUMENT__CHANGE_REQUEST_VIEW,
    /// PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW and PJV_VIEW_DETAILS_VIEW tables in the SUDA DB.
    /// </summary>
    public interface IPJChangeRequestSQLRepository
    {
        /// <summary>
        /// Gets the change requests.
        /// </summary>
        /// <param name="selectProperties">The select properties.</param>
        /// <returns>PJD_DOCUMENT__CHANGE_REQUEST_Thin</returns>
        PJD_DOCUMENT__CHANGE_REQUEST_Thin.EnhancedList GetChangeRequests(PJChangeRequestListDTO selectProperties);

        /// <summary>
        /// Gets the un-approved active change request count.
        /// </summary>
        /// <param name="job">The job.</param>
        /// <returns>The total un-approved count</returns>
        long GetUnapprovedCount(string job);

        /// <summary>
        /// Determines whether the specified change request page already exists.
        /// </summary>
        /// <param name="crIndex">Index of the cr.</param>
        /// <returns>
        ///   <c>true</c> if a change request page with the same change request Index already exists; otherwise, <c>false</c>.
        /// </returns>
        bool Exists(double crIndex);

        /// <summary>
        /// Gets the contact records by document index.
        /// </summary>
        /// <param name="documentIndex">Index of the document.</param>
        /// <returns>PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW</returns>
        IEnumerable<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> GetContactRecordsByID(double documentIndex);

        /// <summary>
        /// Checks if job exist.
        /// </summary>
        /// <param name="jobIndex">Index of the job.</param>
        /// <returns>Boolean</returns>
        bool CheckIfJobExist(double jobIndex);

        /// <summary>
        /// Gets the last change request .
        /// </summary>
        /// <param name="jobIndex">Index of the job. </param>
        /// <returns>PJD_DOCUMENT__CHANGE_REQUEST_Thin</returns>
        PJD_DOCUMENT__CHANGE_REQUEST_Thin GetLastChangeRequest(double jobIndex);

        /// <summary>
        /// Checks if number exists.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Boolean</returns>
        bool CheckIfNumberExist(PJChangeRequestExistingNumberDTO request);

        /// <summary>
        /// Gets all price cost estimate views for the change request.
        /// </summary>
        /// <returns>A reader only collection of PJVViewDetailsView objects.</returns>
        IReadOnlyCollection<PJVViewDetailsView> GetAllPriceCostEstimateViews();
    }
}
