/*
 * Marks one query source by id as selected or new, with PhysicalChange held as an integer.
 */
using System;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class ReportSelectedQuerySource
    {
        public Guid QuerySourceId { get; set; }

        public bool IsNew { get; set; }
        public int PhysicalChange { get; set; }
        public bool Selected { get; set; }
    }
}
