using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models
{
    /// <summary>
    /// A query source field with whether the current user may see it, cached per tenant and user.
    /// </summary>
    public class AccessibleQuerySourceField
    {
        public Guid FieldId { get; set; }

        public Guid CategoryId { get; set; }

        public string FieldUniqueName { get; set; }

        public bool Visible { get; set; }

        public bool IsAccessible { get; set; }

        public List<Guid> RequiredCategories { get; set; } = new List<Guid>();
    }
}
