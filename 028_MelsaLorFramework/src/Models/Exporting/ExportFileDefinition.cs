using System;

namespace MelsaLor.Framework.Models.Exporting
{
    /// <summary>
    /// What an external import request names an exported report or dashboard file by: its name,
    /// text and stored file id, whether it is global, its category and organization unit.
    /// </summary>
    public class ExportFileDefinition
    {
        public string Name { get; set; }
        public string Definition { get; set; }
        public string FileId { get; set; }
        public bool IsGlobal { get; set; }
        public string Category { get; set; }
        public Guid? OrganizationUnitId { get; set; }
        public string OrganizationUnitName { get; set; }
        public string OrganizationUnitFullPath { get; set; }
    }
}
