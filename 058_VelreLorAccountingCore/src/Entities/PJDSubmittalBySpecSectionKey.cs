/*
 * Holds the job index and spec section pair that PJDSubmittalBySpecSection.PrimaryKey builds and
 * reads back.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PJDSubmittalBySpecSectionKey
    {
        public double JobIndex { get; set; }
        public string SpecSection { get; set; }
    }
}
