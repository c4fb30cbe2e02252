using System;

namespace MelsaLor.Framework.Interfaces
{
    /// <summary>
    /// The tenant a repository call works for.
    /// </summary>
    public interface ILiteTenantConfigurationAccessor
    {
        Guid? TenantId { get; }
    }
}
