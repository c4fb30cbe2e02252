/*
 * Pairs an integer status Id with its text description.
 */
#pragma warning disable 1591

namespace VelreLor.AccountingCore.DTO
{
    public partial class PJChangeRequestStatusDTO 
    {
        public int Id { get; set; }
        public string Description { get; set; }
    }
}
#pragma warning restore 1591
