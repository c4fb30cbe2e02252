using System;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// DTO for the UserFavoriteReport API service.
    /// </summary>
    public class UserFavoriteReportDTO
    {
        /// <summary>
        /// Nullable; a request with no ReportId leaves it null, not Guid.Empty.
        /// </summary>
        public Guid? ReportId { get; set; }
        public bool IsFavorite { get; set; }
    }
}
