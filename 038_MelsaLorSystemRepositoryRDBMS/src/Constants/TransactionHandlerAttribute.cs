using System;

namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Marks a member that runs inside the transaction its caller hands in.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class TransactionHandlerAttribute : Attribute
    {
    }
}
