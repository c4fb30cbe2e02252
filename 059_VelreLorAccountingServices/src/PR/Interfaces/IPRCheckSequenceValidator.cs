/*
 * Declares a void check of an int check sequence.
 */
namespace VelreLor.AccountingServices.PR.Interfaces
{
    public interface IPRCheckSequenceValidator
    {
        void ValidateCheckSequence(int checkSequence);
    }
}
