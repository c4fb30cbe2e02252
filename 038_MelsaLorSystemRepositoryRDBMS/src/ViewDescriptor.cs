using System;
using System.Collections.Generic;
using MelsaLor.Framework.Models;

namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// A view offered as a query source: its id, category and name, and its fields. Dynamic views
    /// are stored as this object in JSON in their DynamicView configuration.
    /// </summary>
    public class ViewDescriptor
    {
        public Guid Id { get; set; }
        public string Category { get; set; }
        public string Name { get; set; }
        public List<QuerySourceField> Fields { get; set; }
    }
}
