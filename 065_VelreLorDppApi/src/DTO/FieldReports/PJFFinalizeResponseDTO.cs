/*
 * Finalize result carrying the record Index plus PostError and JournalPath strings.
 */
namespace VelreLor.DppApi.DTO.FieldReports
{
    public class PJFFinalizeResponseDTO
    {
        public long Index { get; set; }
        public string PostError { get; set; }
        public string JournalPath { get; set; }
    }
}
