/*
 * Declares a generic contract over an entity, its key and its save type. It covers an existence
 * lookup returning the entity, get, list, remove and save checks, and property names to skip when
 * unchanged.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJFRObservationServiceValidator<TEntity, TEntityKey, TEntitySave>
    {
        TEntity Exists(TEntityKey key, bool minimumCheck = false);
        void ValidateGet(TEntityKey key);
        void ValidateGetList(PJFObservationListDTO observationListDTO);
        void ValidateRemove(PJFObservationDeleteDTO observationDeleteDTO);
        IReadOnlyCollection<string> PropertiesToNotValidateWhenUnchanged();
        void ValidateSave(TEntitySave fullEntity);
        /// <summary>
        /// Takes the save form together with the stored entity, the type Exists returns.
        /// </summary>
        void ValidateSaveForDpp(TEntitySave fullEntity, TEntity dbEntity);
    }
}
