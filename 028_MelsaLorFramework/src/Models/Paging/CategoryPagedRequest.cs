/*
 * Adds an AvailableCategoryType value to the base paging request.
 */
using System;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;

namespace MelsaLor.Framework.Models.Paging
{
    public class CategoryPagedRequest : PagedRequest
    {
        public AvailableCategoryType Type { get; set; }

    }
}
