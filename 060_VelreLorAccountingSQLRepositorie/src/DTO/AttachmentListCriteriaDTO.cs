/*
 * Same row id and table pairing as the count criteria, plus Skip and Take integers that default to
 * zero.
 */
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories.DTO
{
    public class AttachmentListCriteriaDTO
    {
        public string RowId { get; set; }
        public TableEnumeration Table { get; set; }
        public int Skip { get; set; }
        public int Take { get; set; }
    }
}
