/*
 * Transmittal-item repository contract adding a lookup of items by the transmittal's double index.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface IPJTransmittalItemRepository : IRepository<PJTransmittalItem, PJTransmittalItemKey>
    {
        IEnumerable<PJTransmittalItem> GetByIndex(double transmittalIndex);
    }
}
