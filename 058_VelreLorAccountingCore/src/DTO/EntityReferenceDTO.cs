using System;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Names one record (its table and identifier) that a report or attachment refers to.
    /// </summary>
    public class EntityReferenceDTO
    {
        public string EntityTable { get; set; }

        public string EntityId { get; set; }

        public Guid? ReportId { get; set; }
    }
}
