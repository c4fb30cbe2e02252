/*
 * Declares one call that returns Item indicators for a tenant id passed as a string, not a Guid.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Models;

namespace MelsaLor.Logic.Contracts
{
    /// @ignore
    public interface ISystemNotification
    {
        List<Item> GetSystemIndicator(string tenantId);
    }
}
