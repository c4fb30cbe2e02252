/*
 * Wraps a PJFREvent with its employee and involved-party contacts; Entity returns the Event
 * property and has no setter of its own.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PJFREventFull : PJFRObservationBase<PJFREvent, PJFREventKey>
    {
        public PJContact Employee { get; set; }
        public PJFREvent Event { get; set; }
        public PJContact PartyInvolved { get; set; }
        
        public override PJFREvent Entity { get => Event; }
    }
    
}
