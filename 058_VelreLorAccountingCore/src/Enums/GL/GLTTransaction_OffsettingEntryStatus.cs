/*
 * Offsetting-entry states 1 to 6; NotOffsettingEntry is 1, so zero matches no state.
 */
namespace VelreLor.AccountingCore.Enums.GL
{
    public enum GLTTransaction_OffsettingEntryStatus
    {
        NotOffsettingEntry = 1,
        UngeneratedOriginal = 2,
        GeneratedOriginal = 3,
        UngeneratedOffset = 4,
        GeneratedOffset = 5,
        GeneratedBalancing = 6
    }
}
