using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    /// <summary>
    /// Reads and saves one change order of the project change management.
    /// </summary>
    public interface IPJDChangeOrderFullService
    {
        PJDChangeOrderItemDTO GetByCOIndex(double coIndex);

        /// <summary>
        /// Adds (index 0) or updates the change order and returns its index.
        /// </summary>
        double Save(PJDChangeOrderSaveDTO dto);
    }
}
