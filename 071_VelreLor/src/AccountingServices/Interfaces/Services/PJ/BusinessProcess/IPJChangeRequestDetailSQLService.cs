using System.Linq;
using VelreLor.AccountingCore.DTO;
using Sage.SQL;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess
{
    /// <summary>
    /// Change request details come in lump-sum and time-and-materials views. Both are keyed by the
    /// CRH_index record id and the job.
    /// </summary>
    public interface IPJChangeRequestDetailSQLService
    {
        /// <summary>
        /// Gets a list of Change Request Details, using values from Extended Properties.
        /// </summary>
        /// <param name="selectProperties">Gets the recordId(CRH_index) and Job(Job)</param>
        /// <returns></returns>
        PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.EnhancedList GetChangeRequestDetailLumpSumView(PJCRPriceCostEstimateListDTO selectProperties);

        /// <summary>
        /// Gets a list of Change Request Details, using values from Extended Properties.
        /// </summary>
        /// <param name="selectProperties">Gets the recordId(CRH_index) and Job(Job)</param>
        /// <returns></returns>
        PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.EnhancedList GetChangeRequestDetailTimeAndMaterialsView(PJCRPriceCostEstimateListDTO selectProperties);



        /// <summary>
        /// General search returning the detail list wrapper.
        /// </summary>
        PJChangeRequestDetailReturnDTO GetChangeRequestDetailList(PJChangeRequestDetailSearchDTO dto);
    }
}
