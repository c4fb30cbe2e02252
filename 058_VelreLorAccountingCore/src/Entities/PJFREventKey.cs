/*
 * Holds the single value that identifies an event.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PJFREventKey
    {
        public double Event_Index { get; set; }
    }
}
