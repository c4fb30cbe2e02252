/*
 * Contract for JC posting of work activities. It turns one activity, with its current percent
 * complete, production units in place, field report and batch DTO, into a JCPostStatus.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Constants;
 
namespace VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess
{
    public interface IPJFRWorkActivitiesTransactionService
    {
        JCPostStatus ProcessWorkActivitiesForJCPost(PJFRWorkActivities saveEntity,
            double currentPercentComplete, double currentProductionUnitsInPlace, PJFRFieldReport fieldReport, 
            IJCPostingServiceFactory jcPostingServiceFactory, JCBatchDataDTO batch);
        /// <summary>
        /// Posts a whole JCBatch and returns a response DTO. Like the call above, it uses the
        /// factory the caller passes in.
        /// </summary>
        JCPostResponseDTO PostBatch(JCBatch jctBatch, IJCPostingServiceFactory jcPostingServiceFactory);
    }
}
