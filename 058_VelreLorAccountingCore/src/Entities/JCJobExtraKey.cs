/*
 * Pairs a job string with an extra string, both freely settable.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class JCJobExtraKey
    {
        public string Job { get; set; }
        public string Extra { get; set; }

        public JCJobExtraKey()
        {
        }
    }
}
