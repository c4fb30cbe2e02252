using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// GetSections needs only section_type set on the partial key, and it returns the sections
    /// ordered by sort_order.
    /// </summary>
    public interface ICtlSectionsRepository : IEnhancedRepository<CtlSections, CtlSectionsKey>
    {
        /// <summary>
        /// Gets tab customization names
        /// </summary>
        /// <param name="key">The partial key. Only the section_type is required.</param>
        /// <returns>A list of Control Sections, sorted by sort_order</returns>
        IEnumerable<CtlSections> GetSections(CtlSectionsKey key);
    }
}
