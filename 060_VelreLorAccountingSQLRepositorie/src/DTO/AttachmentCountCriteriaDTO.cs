/*
 * Pairs a row id string with a TableEnumeration value, both plain settable properties.
 */
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories.DTO
{
    public class AttachmentCountCriteriaDTO
    {
        public string RowId { get; set; }
        public TableEnumeration Table { get; set; }
    }
}
