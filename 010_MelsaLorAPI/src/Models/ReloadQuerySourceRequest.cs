/*
 * Paged request naming one query source by identifier and carrying the parameter fields posted for
 * it; paging members come from PagedRequest.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Paging;

namespace MelsaLor.API.Models
{
    public class ReloadQuerySourceRequest : PagedRequest
    {
        public ReloadQuerySourceRequest()
        {
        }

        public Guid QuerySourceId { get; set; }
        public List<QuerySourceField> PostedParameters { get; set; }
    }
}
