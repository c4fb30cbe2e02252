/*
 * Key object that names a commitment by its single Commitment string.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class JCMCommitmentKey
    {
        public string Commitment { get; set; }
    }
}
