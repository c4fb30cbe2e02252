/*
 * Pairs a submittal index with a byte revision sequence, limited to 0 through 255, as a two-part
 * key.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PJDSubmittalSBMRevisionKey
    {
        public double SubmittalIndex { get; set; }
        public byte RevisionSequence { get; set; }
    }
}
