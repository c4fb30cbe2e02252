/*
 * Sort settings for list requests: a direction and the name of the field to order by.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces.DTO
{
    public interface IListSortable
    {
        
        SortDirection SortDirection {get; set; }
        string SortField {get;set;}
    }
}
