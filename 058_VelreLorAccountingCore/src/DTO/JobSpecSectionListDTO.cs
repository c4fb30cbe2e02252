using VelreLor.AccountingCore.Interfaces.DTO;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Request for a page of the spec sections of a job.
    /// </summary>
    public class JobSpecSectionListDTO : IListPageable
    {
        public int? JobIndex { get; set; }

        public int Skip { get; set; }

        public int Take { get; set; }
    }
}
