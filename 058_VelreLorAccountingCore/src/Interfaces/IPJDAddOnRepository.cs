/*
 * Extends the enhanced add-on repository with a prefill list for a job and the add-on list for a
 * change request. It also removes add-ons in bulk per change request, either all of them or only
 * the listed add-on indexes.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IPJDAddOnRepository extends IEnhancedRepository for use with PJDAddOn object
    /// </summary>
    public interface IPJDAddOnRepository : IEnhancedRepository<PJDAddOn, PJDAddOnKey>
    {
        IEnumerable<PJDAddOn> GetPrefillList(double jobIndex);

        IEnumerable<PJDAddOn> GetAddOnList(double changeRequestIndex);

        IList<PJDAddOn> RemoveMany(double changeRequestIndex);

        void RemoveMany(double changeRequestIndex, IEnumerable<double> addOnIndexes);
    }
}
