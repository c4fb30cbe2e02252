using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Interface for querying the PJD_DOCUMENT__ADDON_ChangeRequestListView table in the SUDA DB.
    /// </summary>
    public interface IPJDAddOnSQLRepository
    {
        /// <summary>
        /// Gets the change request add ons.
        /// </summary>
        /// <param name="selectProperties">The select properties.</param>
        /// <returns>PJD_DOCUMENT__ADDON_ChangeRequestListView</returns>
        PJD_DOCUMENT__ADDON_ChangeRequestListView.EnhancedList GetChangeRequestAddOns(PJCRPriceCostEstimateListDTO selectProperties);
    }
}
