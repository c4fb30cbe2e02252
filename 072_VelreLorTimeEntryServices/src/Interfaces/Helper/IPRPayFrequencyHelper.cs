/*
 * Declares turning an integer pay frequency into a byte pay period count.
 */
namespace VelreLor.TimeEntryServices.Interfaces.Helper
{
    public interface IPRPayFrequencyHelper
    {
        byte CalculatePayPeriod(int payFrequency);
    }
}
