/*
 * Returns the new commitment change order index, which defaults to zero, along with any errors as
 * one string.
 */
#pragma warning disable 1591

namespace VelreLor.AccountingCore.DTO
{
    public class PJDCommitmentChangeOrderCreateFromCommitmentResponseDTO
    {
        public double CommitmentCOIndex { get; set; }
        public string Errors { get; set; }
    }
}
#pragma warning restore 1591
