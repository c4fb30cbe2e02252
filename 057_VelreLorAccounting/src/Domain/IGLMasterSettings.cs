/*
 * Declares a single settings flag, UsingControlAccountTypes, read and written through one
 * property.
 */
using VelreLor.AccountingCore;

namespace VelreLor.Accounting.Domain
{
    public interface IGLMasterSettings
    {
        bool UsingControlAccountTypes { get; set; }
    }
}
