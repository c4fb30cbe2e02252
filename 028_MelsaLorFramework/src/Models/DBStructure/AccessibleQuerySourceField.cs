using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.DBStructure
{
    public class AccessibleQuerySourceField
    {
        public Guid FieldId { get; set; }
        public Guid CategoryId { get; set; }
        public string UniqueName { get; set; }
        public bool Visible { get; set; }
        public bool IsAccessible { get; set; }
        public List<Guid> RequiredCategories { get; set; } = new List<Guid>();
    }
}
