/*
 * Wraps a transmittal's double index in a key object with one field.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PJTransmittalKey
    {
        public double TransmittalIndex { get; set; }
    }
}
