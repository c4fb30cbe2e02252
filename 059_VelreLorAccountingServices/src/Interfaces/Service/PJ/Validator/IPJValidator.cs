using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{

    /// <summary>
    /// Interface for a base validator with methods that are expected to be part of the lifetime 
    /// of any validator including adds, updates and gets
    /// </summary>
    public interface IPJValidator<in TEntity, in TKey>
    {

        /// <summary>
        /// Every method returns messages, so an empty sequence means the check passed.
        /// </summary>
        IEnumerable<string> ValidateAdd(TEntity entity);
        IEnumerable<string> ValidateGet(TKey key);
        IEnumerable<string> ValidateUpdate(TEntity entity);

    }

}
