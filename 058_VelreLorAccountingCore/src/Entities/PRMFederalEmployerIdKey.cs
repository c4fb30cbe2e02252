/*
 * Holds the single settable Federal string as a key value.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PRMFederalEmployerIdKey
    {
        public string Federal { get; set; }
    }
}
