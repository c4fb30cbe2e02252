/*
 * Paging window for list requests, given as a count to skip and a count to take.
 */
using System;

namespace VelreLor.AccountingCore.Interfaces.DTO
{
    public interface IListPageable
    {
        Int32 Skip { get; set; }
        Int32 Take { get; set; }
    }
}
