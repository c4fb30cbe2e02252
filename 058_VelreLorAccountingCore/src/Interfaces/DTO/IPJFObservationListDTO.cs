/*
 * List request shape that combines sorting and paging with a numeric frid value.
 */
namespace VelreLor.AccountingCore.Interfaces.DTO
{
    public interface IPJFObservationListDTO : IListSortable, IListPageable
    {
        double frid { get; set; }
    }
}
