/*
 * One contact on a job, with its ID, name and type string.
 */
namespace VelreLor.DppApi.DTO.Lookup
{
    public class JobContactDTO
    {
        public string ContactId { get; set; }
        public string ContactName { get; set; }
        public string Type { get; set; }
    }
}
