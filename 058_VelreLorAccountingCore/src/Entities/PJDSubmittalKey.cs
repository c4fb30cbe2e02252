/*
 * Wraps the single index that PJDSubmittal.PrimaryKey copies out on each read and back on each
 * write.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PJDSubmittalKey
    {
        public double SubmittalIndex { get; set; }
    }
}
