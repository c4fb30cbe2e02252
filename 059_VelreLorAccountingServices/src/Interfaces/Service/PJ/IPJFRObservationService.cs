/*
 * Generic base for the observation services. TEntity is what lists and saves return, TEntitySave
 * is what Save takes, and removal works through a delete DTO or a list of indexes.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    public interface IPJFRObservationService<TEntity, TEntitySave>
    {
        PJFObservationList<TEntity> GetListByFieldReport(PJFObservationListDTO observationListDTO);

        void Remove(PJFObservationDeleteDTO observationDeleteDTO);
        void RemoveList(IEnumerable<double> indexList, bool deletingFieldReport);

        TEntity Save(TEntitySave fullEntity);
        TEntity Save(TEntitySave fullEntity, bool isNewObservation);        
    }

}
