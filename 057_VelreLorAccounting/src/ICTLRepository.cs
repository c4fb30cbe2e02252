/*
 * Exposes one query that returns a sequence of IControlFileLocations entries.
 */
using VelreLor.Accounting.Domain;
using System.Collections.Generic;

namespace VelreLor.Accounting
{
    public interface ICTLRepository
    {
        IEnumerable<IControlFileLocations> GetFileLocations();
    }
}
