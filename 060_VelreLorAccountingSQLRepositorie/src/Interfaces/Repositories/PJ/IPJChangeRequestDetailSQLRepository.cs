/*
 * Reads change request detail data: the lump-sum and time-and-materials views take the same
 * PJCRPriceCostEstimateListDTO filter, while the general detail list takes a search DTO.
 */
using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;
using static Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories.PJ
{
    /// <summary>
    /// Data access layer for Change Request Summary Page
    /// </summary>
    public interface IPJChangeRequestDetailSQLRepository
    {
        PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.EnhancedList GetChangeRequestDetailLumpSumView(PJCRPriceCostEstimateListDTO selectProperties);

        PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.EnhancedList GetChangeRequestDetailTimeAndMaterialsView(PJCRPriceCostEstimateListDTO selectProperties);

        /// <summary>
        /// The unqualified EnhancedList is the nested type of
        /// PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW, brought in by the using static directive.
        /// </summary>
        EnhancedList GetChangeRequestDetailList(PJChangeRequestDetailSearchDTO dto);
    }
}
