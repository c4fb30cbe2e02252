/*
 * Observation service for work activities that saves from PJFRWorkActivitiesSave. It adds lookup
 * by key or by index.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    public interface IPJFRWorkActivitiesFullService : IPJFRObservationService<PJFRWorkActivitiesFull, PJFRWorkActivitiesSave>
    {
        PJFRWorkActivitiesFull Get(PJFRWorkActivitiesKey key);
        PJFRWorkActivitiesFull GetByWorkActivitiesIndex(double waid);
        /// <summary>
        /// A third Save, next to the two inherited ones, that also takes the posting service
        /// factory.
        /// </summary>
        PJFRWorkActivitiesFull Save(PJFRWorkActivitiesSave fullEntity, IJCPostingServiceFactory jcPostingServiceFactory);
    }
}
