using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Service for Drawing Log views.
    /// </summary>
    public interface IPJDrawingLogSQLService
    {
         /// <summary>
         /// Drawing log list, with columns chosen by the request.
         /// </summary>
         PJD_DOCUMENT__DRAWING_Thin.EnhancedList GetList(DrawingLogListDTO selectProperties);
    }
}
