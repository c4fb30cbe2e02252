using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Interface for querying the PJD_DOCUMENT__DRAWING table in the SUDA DB.
    /// </summary>
    public interface IPJDrawingLogSQLRepository
    {
        /// <summary>
        /// Gets the by drawing index / drawing log index.
        /// </summary>
        /// <param name="selectProperties">The select properties.</param>
        /// <returns>PJD_DOCUMENT__DRAWING_Thin</returns>
        PJD_DOCUMENT__DRAWING_Thin.EnhancedList GetList(DrawingLogListDTO selectProperties);
    }
}
