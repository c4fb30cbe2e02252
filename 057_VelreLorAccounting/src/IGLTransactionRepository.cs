/*
 * Exposes a single count of GL transactions as an int.
 */
using VelreLor.Accounting.Domain;

namespace VelreLor.Accounting
{
    public interface IGLTransactionRepository
    {
        int GetTransactionCount();
    }
}
